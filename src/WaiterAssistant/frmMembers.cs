/*
 * A client search dialog. The Get button sends the typed text as a SEARCH request over
 * Program.connection, and ParseSearchList fills the list box with the returned names, keeping each
 * matching id in idlist at the same index. Typing selects the first listed name that begins with
 * the text. OK copies the selected id and name into the owning frmPay form; Cancel only closes the
 * dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace WaiterAssistant
{
	/// <summary>
	/// Summary description for frmMembers.
	/// </summary>
	public class frmMembers : System.Windows.Forms.Form
	{
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TextBox edClient;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Button bGet;
        private System.Windows.Forms.ListBox lbClients;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Ids that run parallel to the lbClients items; null until a search returns results.
        /// </summary>
        private string[]	idlist;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.edClient = new System.Windows.Forms.TextBox();
            this.bGet = new System.Windows.Forms.Button();
            this.lbClients = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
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
            // edClient
            // 
            this.edClient.Location = new System.Drawing.Point(3, 33);
            this.edClient.Name = "edClient";
            this.edClient.Size = new System.Drawing.Size(178, 21);
            this.edClient.TabIndex = 7;
            this.edClient.TextChanged += new System.EventHandler(this.edClient_TextChanged);
            // 
            // bGet
            // 
            this.bGet.Location = new System.Drawing.Point(187, 33);
            this.bGet.Name = "bGet";
            this.bGet.Size = new System.Drawing.Size(50, 24);
            this.bGet.TabIndex = 8;
            this.bGet.Text = "Get";
            this.bGet.Click += new System.EventHandler(this.bGet_Click);
            // 
            // lbClients
            // 
            this.lbClients.Location = new System.Drawing.Point(3, 59);
            this.lbClients.Name = "lbClients";
            this.lbClients.Size = new System.Drawing.Size(233, 198);
            this.lbClients.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(232, 19);
            this.label1.Text = "Please enter the client\'s name";
            // 
            // frmMembers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96, 96);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbClients);
            this.Controls.Add(this.bGet);
            this.Controls.Add(this.edClient);
            this.Menu = this.mainMenu1;
            this.Name = "frmMembers";
            this.Text = "Search clients";
            this.ResumeLayout(false);

		}
		#endregion

        private System.ComponentModel.IContainer components = null;

		public frmMembers()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Collects characters from i up to the next ';' and leaves i just past it. For example,
		/// with "2;Ann;" and i=0 it returns "2" and i becomes 2. The text must contain a later ';'.
		/// </summary>
		private string ReadWord(string pl, ref int i)
		{	string	s = "";
			do
			{	s = s + pl[i];
				i++;} while(pl[i] != ';');
			i++;
			return s;
		}

        private void bGet_Click(object sender, EventArgs e)
        {
            // Rejects exactly "VAN", ignoring case and surrounding spaces.
            if (edClient.Text.ToUpper().Trim() == "VAN")
                MessageBox.Show("Please specify your search");
            else if (!Program.connection.Connected)
                MessageBox.Show("Connection failed", "Error");
            else if (edClient.Text != "")
            {
                ParseSearchList(Program.connection.Request("SEARCH " + Convert.ToChar(2) +
                               edClient.Text));
            }
        }

		public void ParseSearchList(string searchlist)
		{
			int i, j;
			// These replies mean no matches, so the previous list and ids are kept.
			if (searchlist == "0;" || searchlist == "0;0;")
				return;
			i=0;j=0;
			lbClients.Items.Clear();
			// The first field sizes idlist, then name;id pairs follow. For example,
			// "2;Ann;17;Bob;42;" lists Ann and Bob with ids 17 and 42.
			idlist = new string[Convert.ToInt32(ReadWord(searchlist, ref i))];
			while(i!=searchlist.Length)
			{	lbClients.Items.Add(ReadWord(searchlist, ref i));
				idlist[j] = ReadWord(searchlist, ref i);
				j++;
			}
			edClient.Focus();
		}


        private void edClient_TextChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lbClients.Items.Count; i++)
                if (String.Compare(lbClients.GetItemText(lbClients.Items[i]), 0,
                    edClient.Text, 0, edClient.Text.Length, true) == 0)
                {
                    lbClients.SelectedIndex = i;
                    edClient.Focus();
                    break;
                }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            if (idlist == null || lbClients.SelectedIndex < 0)
                return;
            (this.Owner as frmPay).edUserNum.Text = idlist[lbClients.SelectedIndex];
            (this.Owner as frmPay).lUserName.Text = lbClients.SelectedItem.ToString();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {
            // The owner's fields are left unchanged.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
	}
}
