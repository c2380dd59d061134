using System;
using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmTables : Form
	{
		public frmTables(string packet)
		{
		}

        public void bTablePlus_Click(object sender, EventArgs e)
        {
        }
	}
}
