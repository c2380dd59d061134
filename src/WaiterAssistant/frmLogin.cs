/*
 * Logs a waiter in: OK sends "LOGIN name password" over Program.connection, and an answer of
 * exactly "OK" hides this form and opens the point-of-sale chooser.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmLogin : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.Label lUser;
        private System.Windows.Forms.TextBox edUser;
        private System.Windows.Forms.Label lPassword;
        private System.Windows.Forms.TextBox edPassword;

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.lUser = new System.Windows.Forms.Label();
            this.edUser = new System.Windows.Forms.TextBox();
            this.lPassword = new System.Windows.Forms.Label();
            this.edPassword = new System.Windows.Forms.TextBox();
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
            // lUser
            // 
            this.lUser.Location = new System.Drawing.Point(3, 40);
            this.lUser.Name = "lUser";
            this.lUser.Size = new System.Drawing.Size(232, 19);
            this.lUser.Text = "Waiter";
            // 
            // edUser
            // 
            this.edUser.Location = new System.Drawing.Point(3, 62);
            this.edUser.Name = "edUser";
            this.edUser.Size = new System.Drawing.Size(232, 21);
            this.edUser.TabIndex = 1;
            // 
            // lPassword
            // 
            this.lPassword.Location = new System.Drawing.Point(3, 96);
            this.lPassword.Name = "lPassword";
            this.lPassword.Size = new System.Drawing.Size(232, 19);
            this.lPassword.Text = "Password";
            // 
            // edPassword
            // 
            this.edPassword.Location = new System.Drawing.Point(3, 118);
            this.edPassword.Name = "edPassword";
            this.edPassword.PasswordChar = '*';
            this.edPassword.Size = new System.Drawing.Size(232, 21);
            this.edPassword.TabIndex = 2;
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.lUser);
            this.Controls.Add(this.edUser);
            this.Controls.Add(this.lPassword);
            this.Controls.Add(this.edPassword);
            this.Menu = this.mainMenu1;
            this.Name = "frmLogin";
            this.Text = "Waiter Assistant";
            this.ResumeLayout(false);

		}
		#endregion

		public frmLogin()
		{
			InitializeComponent();
		}

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Empty fields are refused without sending anything. Any other answer than "OK" is a
            // failure, and Connected tells a lost link (Request gives "") from a refusal.
            if (edUser.Text == "" || edPassword.Text == "")
                MessageBox.Show("Please enter your name and password");
            else if (Program.connection.Request("LOGIN " + edUser.Text + " " + edPassword.Text) == "OK")
            {
                edPassword.Text = "";
                // Hidden, not closed, so it can be shown again after logout.
                Hide();
                new frmPOS().Show();
            }
            else if (!Program.connection.Connected)
                MessageBox.Show("Connection failed", "Error");
            else
                MessageBox.Show("Login denied", "Error");
        }
	}
}
