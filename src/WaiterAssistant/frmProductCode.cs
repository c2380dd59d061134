/*
 * Asks for a numeric product code. OK looks the code up in the shared product list and, if found,
 * adds one unit with its name and price to the owning frmMain, then closes. An unknown code shows
 * a message and leaves the dialog open.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ControlLibrary;

namespace WaiterAssistant
{
	public class frmProductCode : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Label lCode;
        private ControlLibrary.NumericTextBox edCode;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.lCode = new System.Windows.Forms.Label();
            this.edCode = new ControlLibrary.NumericTextBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "OK";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Cancel";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // lCode
            // 
            this.lCode.Location = new System.Drawing.Point(3, 11);
            this.lCode.Name = "lCode";
            this.lCode.Size = new System.Drawing.Size(232, 19);
            this.lCode.Text = "Please enter the product code";
            // 
            // edCode
            // 
            this.edCode.Location = new System.Drawing.Point(3, 33);
            this.edCode.Name = "edCode";
            this.edCode.Size = new System.Drawing.Size(232, 21);
            this.edCode.TabIndex = 1;
            // 
            // frmProductCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lCode);
            this.Controls.Add(this.edCode);
            this.Menu = this.mainMenu1;
            this.Name = "frmProductCode";
            this.Text = "Product code";
            this.ResumeLayout(false);

		}
		#endregion

		public frmProductCode()
		{
			InitializeComponent();
		}

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // The raw text is used, so leading zeros must match the stored code.
            ProductList.Product product = Program.productlist.GetProductByCode(edCode.Text);
            if (product == null)
            {
                MessageBox.Show("Unknown product code");
                return;
            }
            (this.Owner as frmMain).AddProduct(product.name, 1, product.price);
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
	}
}
