/*
 * Lists the points of sale from "POSLIST". OK sends "POS id" for the selection, parses the answer
 * into Program.productlist and swaps this form for the main order form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmPOS : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbPOS;
        private string[] idlist;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.lbPOS = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "OK";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 19);
            this.label1.Text = "Please choose the point of sale";
            // 
            // lbPOS
            // 
            this.lbPOS.Location = new System.Drawing.Point(3, 33);
            this.lbPOS.Name = "lbPOS";
            this.lbPOS.Size = new System.Drawing.Size(233, 224);
            this.lbPOS.TabIndex = 1;
            // 
            // frmPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbPOS);
            this.Menu = this.mainMenu1;
            this.Name = "frmPOS";
            this.Text = "Point of sale";
            this.ResumeLayout(false);

		}
		#endregion

		public frmPOS()
		{
			InitializeComponent();
            // Names fill lbPOS and ids fill idlist in the same order, so a list index picks its
            // id.
            idlist = Program.connection.RequestList("POSLIST", lbPOS, "{1}");
		}

        private void menuItem1_Click(object sender, EventArgs e)
        {
            if (lbPOS.SelectedIndex < 0)
                return;
            string list = Program.connection.Request("POS " + idlist[lbPOS.SelectedIndex]);
            // Request returns "" on failure, so the link is checked before that answer is parsed.
            if (!Program.connection.Connected)
            {
                MessageBox.Show("Connection failed", "Error");
                return;
            }
            Program.productlist.ParseProductList(list);
            new frmMain().Show();
            Close();
        }
	}
}
