/*
 * Payment dialog built from a total string. It shows the change as the received amount is typed.
 * OK stores the method index and member number in public fields and sets DialogResult to OK.
 * Cancel sets DialogResult to Cancel and leaves those fields unset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmPay : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Label lTotal;
        private System.Windows.Forms.Label lReceived;
        private System.Windows.Forms.TextBox edReceived;
        private System.Windows.Forms.Label lChange;
        private System.Windows.Forms.ComboBox cbMethod;
        public System.Windows.Forms.TextBox edUserNum;
        private System.Windows.Forms.Button bMembers;
        public System.Windows.Forms.Label lUserName;
        private decimal total;
        /// <summary>
        /// Index into cbMethod: 0 Cash, 1 Card, 2 Member's account.
        /// </summary>
        public int result;
        public decimal rcvd;
        public string membernum;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.lTotal = new System.Windows.Forms.Label();
            this.lReceived = new System.Windows.Forms.Label();
            this.edReceived = new System.Windows.Forms.TextBox();
            this.lChange = new System.Windows.Forms.Label();
            this.cbMethod = new System.Windows.Forms.ComboBox();
            this.edUserNum = new System.Windows.Forms.TextBox();
            this.bMembers = new System.Windows.Forms.Button();
            this.lUserName = new System.Windows.Forms.Label();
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
            // lTotal
            // 
            this.lTotal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lTotal.Location = new System.Drawing.Point(3, 8);
            this.lTotal.Name = "lTotal";
            this.lTotal.Size = new System.Drawing.Size(232, 22);
            // 
            // lReceived
            // 
            this.lReceived.Location = new System.Drawing.Point(3, 40);
            this.lReceived.Name = "lReceived";
            this.lReceived.Size = new System.Drawing.Size(80, 19);
            this.lReceived.Text = "Received";
            // 
            // edReceived
            // 
            this.edReceived.Location = new System.Drawing.Point(90, 37);
            this.edReceived.Name = "edReceived";
            this.edReceived.Size = new System.Drawing.Size(145, 21);
            this.edReceived.TabIndex = 1;
            this.edReceived.TextChanged += new System.EventHandler(this.edReceived_TextChanged);
            // 
            // lChange
            // 
            this.lChange.Location = new System.Drawing.Point(3, 66);
            this.lChange.Name = "lChange";
            this.lChange.Size = new System.Drawing.Size(232, 19);
            // 
            // cbMethod
            // 
            this.cbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMethod.Items.AddRange(new object[] { "Cash", "Card", "Member's account" });
            this.cbMethod.Location = new System.Drawing.Point(3, 94);
            this.cbMethod.Name = "cbMethod";
            this.cbMethod.Size = new System.Drawing.Size(232, 22);
            this.cbMethod.TabIndex = 2;
            // 
            // edUserNum
            // 
            this.edUserNum.Location = new System.Drawing.Point(3, 128);
            this.edUserNum.Name = "edUserNum";
            this.edUserNum.Size = new System.Drawing.Size(120, 21);
            this.edUserNum.TabIndex = 3;
            // 
            // bMembers
            // 
            this.bMembers.Location = new System.Drawing.Point(130, 128);
            this.bMembers.Name = "bMembers";
            this.bMembers.Size = new System.Drawing.Size(105, 24);
            this.bMembers.TabIndex = 4;
            this.bMembers.Text = "Members";
            this.bMembers.Click += new System.EventHandler(this.bMembers_Click);
            // 
            // lUserName
            // 
            this.lUserName.Location = new System.Drawing.Point(3, 156);
            this.lUserName.Name = "lUserName";
            this.lUserName.Size = new System.Drawing.Size(232, 19);
            // 
            // frmPay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lTotal);
            this.Controls.Add(this.lReceived);
            this.Controls.Add(this.edReceived);
            this.Controls.Add(this.lChange);
            this.Controls.Add(this.cbMethod);
            this.Controls.Add(this.edUserNum);
            this.Controls.Add(this.bMembers);
            this.Controls.Add(this.lUserName);
            this.Menu = this.mainMenu1;
            this.Name = "frmPay";
            this.Text = "Pay";
            this.ResumeLayout(false);

		}
		#endregion

		public frmPay(string total)
		{
			InitializeComponent();
            // NumberStyles.Any also accepts currency symbols and group separators under the
            // current culture. A string that still fails to parse throws here.
            this.total = decimal.Parse(total, System.Globalization.NumberStyles.Any);
            lTotal.Text = "Total " + total;
            // Preselects Cash, so result is never -1 after OK.
            cbMethod.SelectedIndex = 0;
		}

        private void edReceived_TextChanged(object sender, EventArgs e)
        {
            // On a failed parse TryParse sets rcvd to 0. With a total of 12.50 and an empty box,
            // the change shows -12.50 in currency format.
            decimal.TryParse(edReceived.Text, out rcvd);
            lChange.Text = "Change " + string.Format("{0:c}", rcvd - total);
        }

        private void bMembers_Click(object sender, EventArgs e)
        {
            frmMembers membersform = new frmMembers();
            membersform.Owner = this;
            membersform.ShowDialog();
            membersform.Dispose();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            result = cbMethod.SelectedIndex;
            // Copied even when the method is not a member's account.
            membernum = edUserNum.Text;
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
