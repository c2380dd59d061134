/*
 * Read-only list of orders, filled through the shared connection when the form is built and closed
 * by its single OK menu item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmOrders : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.ListBox lbOrders;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.lbOrders = new System.Windows.Forms.ListBox();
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
            // lbOrders
            // 
            this.lbOrders.Location = new System.Drawing.Point(3, 3);
            this.lbOrders.Name = "lbOrders";
            this.lbOrders.Size = new System.Drawing.Size(233, 254);
            this.lbOrders.TabIndex = 1;
            // 
            // frmOrders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lbOrders);
            this.Menu = this.mainMenu1;
            this.Name = "frmOrders";
            this.Text = "Orders";
            this.ResumeLayout(false);

		}
		#endregion

		public frmOrders()
		{
			InitializeComponent();
            // The list box and a two-placeholder format go to RequestList. Its return value is not
            // kept here.
            Program.connection.RequestList("ORDERS", lbOrders, "Order {0}: {1}");
		}

        private void menuItem1_Click(object sender, EventArgs e)
        {
            Close();
        }
	}
}
