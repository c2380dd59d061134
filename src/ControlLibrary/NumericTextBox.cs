/*
 * Text box that discards typed characters other than digits and control keys, and reads its text
 * as an int.
 */
using System;
using System.Windows.Forms;

namespace ControlLibrary
{
    // a TextBox that takes whole numbers only
    public class NumericTextBox : TextBox
    {
        public int Value
        {
            // Prefixing "0" turns empty text into 0.
            get { return Convert.ToInt32("0" + Text); }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
            base.OnKeyPress(e);
        }
    }
}
