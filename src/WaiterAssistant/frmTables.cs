/*
 * Table chooser that fills a list box from the shared connection and keeps the returned ids in a
 * parallel array. OK closes only when a row is selected. bTablePlus_Click sends the constructor's
 * packet to the selected table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmTables : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.ListBox lbTables;
        private string[] idlist;
        private string packet;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.lbTables = new System.Windows.Forms.ListBox();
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
            // lbTables
            // 
            this.lbTables.Location = new System.Drawing.Point(3, 3);
            this.lbTables.Name = "lbTables";
            this.lbTables.Size = new System.Drawing.Size(233, 254);
            this.lbTables.TabIndex = 1;
            // 
            // frmTables
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lbTables);
            this.Menu = this.mainMenu1;
            this.Name = "frmTables";
            this.Text = "Tables";
            this.ResumeLayout(false);

		}
		#endregion

		public frmTables(string packet)
		{
			InitializeComponent();
            this.packet = packet;
            // idlist[k] is used as the id of row k in lbTables.
            idlist = Program.connection.RequestList("TABLES", lbTables, "Table {0}: {1}");
		}

        public void bTablePlus_Click(object sender, EventArgs e)
        {
            // An empty packet sends nothing. Otherwise the request is "TABLE", the id, a space,
            // character code 2, then the packet.
            if (packet != "")
                Program.connection.Request("TABLE " + idlist[lbTables.SelectedIndex] + " " + Convert.ToChar(2) + packet);
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing and the dialog stays open.
            if (lbTables.SelectedIndex < 0)
                return;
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
