/*
 * Order-entry screen: it builds a sideways-scrolling row of product-type buttons and a vertically
 * scrolling two-column grid of product buttons from Program.productlist, and tapping a product
 * adds a row to lvOrder or increments an existing one. A single shared `total` row is removed
 * before any row edit and re-appended last by CalculateTotal, so whenever the list is non-empty
 * its last item is the total. Pay and Table+ turn every row except that last one into a
 * semicolon-separated packet; Pay sends it through Program.connection, and Table+ hands it to
 * frmTables. A thread-pool timer polls the connection every 10 seconds and overlays a red label on
 * loss, and Reconnect restarts the polling.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ControlLibrary;

namespace WaiterAssistant
{
public class frmMain : System.Windows.Forms.Form
{
	const string moneysymbol="€";
	
    /// <summary>
    /// Started in the constructor, stopped by CheckConnection on connection loss, restarted by
    /// menuItem5_Click and disposed in Dispose.
    /// </summary>
    public System.Threading.Timer timer;
	private TimerCallback timerdelegate;
	/// <summary>
	/// Stays null until CheckConnection first sees a lost connection; menuItem5_Click removes it
	/// again after a successful reconnect.
	/// </summary>
	public Label disconnected;
    public int buttonfontsize=7;
    /// <summary>
    /// True only when the primary screen is exactly 320 pixels tall; every button size, offset and
    /// scroll height is then doubled.
    /// </summary>
    public bool lqscreen=false;
    /// <summary>
    /// Reusable total row that CalculateTotal clears, refills and appends last. Callers must remove
    /// it before adding or editing rows, or it would be summed into its own amount.
    /// </summary>
    private ListViewItem total=new ListViewItem();
    private ContextMenu contextMenu1;
    private ColumnHeader chName;
    private ColumnHeader chQty;
    private ColumnHeader chPrice;
    private MainMenu mainMenu1;
    private MenuItem menuItem1;
    private MenuItem menuItem2;
    private MenuItem menuLogout;
    private MenuItem menuChangePOS;
    private Panel panel;
    private ToolBar toolBar;
    private ToolBarButton tbRemove;
    private ToolBarButton tbEdit;
    private ToolBarButton tbRemoveAll;
    private ImageList imageList;
    private MenuItem menuItem3;
    private VScrollBar vScrollBar;
    private MenuItem itemTables;
    private MenuItem itemOrders;
    private MenuItem menuItem4;
    private MenuItem itemPay;
    private MenuItem itemTableplus;
    public ListView lvOrder;	
    private Button bLeft;
    private Button bRight;
    private Panel panelTypes;
    private MenuItem menuItem5;
    private MenuItem menuItem6;
    private MenuItem menuItem7;
    private System.Collections.Generic.List<System.Windows.Forms.NumericUpDown> updowns = new System.Collections.Generic.List<System.Windows.Forms.NumericUpDown>();
    private System.ComponentModel.IContainer components = null;

	public frmMain()
	{
		InitializeComponent();
        Rectangle r = Screen.PrimaryScreen.Bounds;
        if (r.Height == 320)
            lqscreen = true;
        else
            lqscreen = false;
        if (lqscreen)
        {
            // With the designer values, SmallChange drops from 120 to 60 and LargeChange from 153
            // to 76 by integer division.
            vScrollBar.SmallChange = vScrollBar.SmallChange / 2;
            vScrollBar.LargeChange = vScrollBar.LargeChange / 2;            
        }
        timerdelegate = new TimerCallback(CheckConnection);
        // A due time of 0 runs the first check at once; later checks follow every 10000 ms.
        timer = new System.Threading.Timer(timerdelegate, null, 0, 10000);
        ControlBox = false;
        MinimizeBox = false;
    }
    // this is executed every 10 seconds, and checks if connection is lost
	private void CheckConnection(Object StateInfo)
	{			
		if (!Program.connection.Connected)
		{
			// Stopping the timer first keeps later ticks from stacking more labels while the link
			// stays down. The callback runs off the UI thread, so the label is created through
			// BeginInvoke.
			timer.Change(Timeout.Infinite,Timeout.Infinite);
			BeginInvoke((MethodInvoker)delegate {
			disconnected=new Label();
			disconnected.Text="Disconnected";
			disconnected.Font=new Font(FontFamily.GenericSansSerif,24,FontStyle.Bold);
			disconnected.ForeColor=Color.Red;
			disconnected.Size=new Size(120,180);
			disconnected.Location=new Point(20,40);
			Controls.Add(disconnected);
			disconnected.BringToFront();
			});
		}
	}
	private void CreateProductTypeButtons()
	{
        // Resets the sideways scroll, since the old offset may lie beyond the new, possibly
        // shorter, row.
        panelTypes.Left=0;
		panelTypes.Controls.Clear();
        // Makes one button per type position from 1 to the maximum. A position with no type gets
        // "***" and no Tag or click handler. The left offset of 19 (38) leaves room for bLeft.
        Button[] buttons = new Button[Program.productlist.GetMaxProductTypePosNo()];
        for (int i=0;i<Program.productlist.GetMaxProductTypePosNo();i++)
		{
            buttons[i]=new Button();
            if (!lqscreen)
                buttons[i].Size=new System.Drawing.Size(67,30);
            else
                buttons[i].Size = new System.Drawing.Size(134, 60);
            if (!lqscreen)
                 buttons[i].Location=new Point(i*67+19,0);
               else
                buttons[i].Location=new Point(i*134+38,0);
            ProductList.ProductType productype=Program.productlist.GetProductTypeByPosNo(i+1);
			if (productype!=null)
			{
			    buttons[i].Text=productype.name;
				buttons[i].Font=new Font("Times New Roman",buttonfontsize,FontStyle.Bold);
				buttons[i].BackColor=Color.FromArgb(productype.color);
				buttons[i].ForeColor=Color.FromArgb(productype.fontcolor);
				// ProductTypeButton_Click unboxes this Tag with an (int) cast, so it must stay a
				// boxed int.
				buttons[i].Tag=System.Convert.ToInt32(productype.type);
				buttons[i].Click+=new System.EventHandler(this.ProductTypeButton_Click);
            }
			else
			{
				buttons[i].Text="***" ;
			}					
			panelTypes.Controls.Add(buttons[i]);
            
		}
        // Example: 5 positions give 5*67+39 = 374 pixels, wider than the 240-pixel form, which is
        // why bLeft and bRight scroll the panel.
        if (!lqscreen)
            panelTypes.Width = Program.productlist.GetMaxProductTypePosNo() * 67 + 39;
        else
            panelTypes.Width = Program.productlist.GetMaxProductTypePosNo() * 134 + 78;
        // Fills the grid for GetMinProductTypePosNo first. The loop then rebuilds it for the
        // leftmost button that carries a type, in insertion order; if no button has a type, this
        // first grid stays.
        CreateButtons(Program.productlist.GetMinProductTypePosNo());
		for (int i=0;i<panelTypes.Controls.Count;i++)
		{
			if (panelTypes.Controls[i] is Button && panelTypes.Controls[i].Tag != null)
			{
				ProductTypeButton_Click(panelTypes.Controls[i] as Button,null);
                return;
			}
		}
	}
	
	/// <summary>
	/// Lays product buttons in two columns of half the panel width. Row r sits at y = (r+1)*30 (60
	/// on the large screen), so the first row starts below an empty band. Example: i = 3 is column
	/// 1, row 1, at y = 60.
	/// </summary>
	private void CreateButtons(int type)
	{
        panel.Top=0;
		panel.Controls.Clear();
		Button[] buttons=new Button[Program.productlist.GetMaxProductPosNo(type)];
		for (int i=0;i<Program.productlist.GetMaxProductPosNo(type);i++)
		{
			buttons[i]=new Button();
            if (!lqscreen)
                buttons[i].Size = new Size(panel.Width/2, 30);
            else
                buttons[i].Size = new Size(panel.Width / 2, 60);

            if (!lqscreen)
                buttons[i].Location = new Point((i % 2) * panel.Width / 2, ((i / 2) + 1) * 30);
            else
                buttons[i].Location = new Point((i % 2) * panel.Width / 2, ((i / 2) + 1) * 60);
            ProductList.Product product=Program.productlist.GetProductByPosNo(i+1,type);
			if (product!=null)
			{
				buttons[i].Text=product.name;
				buttons[i].Font=new Font("Times New Roman",buttonfontsize,FontStyle.Bold);
				buttons[i].BackColor=Color.FromArgb(product.color);
				buttons[i].ForeColor=Color.FromArgb(product.fontcolor);
				// Button_Click unboxes this with a (decimal) cast, so the price must stay a boxed
				// decimal.
				buttons[i].Tag=System.Convert.ToDecimal(product.price);
				buttons[i].Click+=new System.EventHandler(this.Button_Click);
                panel.Controls.Add(buttons[i]);
            }
            else
            {
                buttons[i].Text = "***";
                panel.Controls.Add(buttons[i]);
                buttons[i].Show();
            }
		}
        // n + n%2 rounds the slot count up to even, so n*15 equals rows*30, plus the 30-pixel top
        // band. Example: n = 5 gives 6*15+30 = 120; on the large screen, 6*30+60 = 240.
        if (!lqscreen)
            panel.Height = (Program.productlist.GetMaxProductPosNo(type) + Program.productlist.GetMaxProductPosNo(type) % 2) * 15 + 30; 
        else
		    panel.Height=(Program.productlist.GetMaxProductPosNo(type)+Program.productlist.GetMaxProductPosNo(type)%2)*30+60;
        // The maximum matches the panel height, so vScrollBar_ValueChanged can use Value directly
        // as a pixel offset.
        if (!lqscreen)
            vScrollBar.Maximum = (Program.productlist.GetMaxProductPosNo(type) + Program.productlist.GetMaxProductPosNo(type) % 2) * 15 + 30; 
		else
            vScrollBar.Maximum = (Program.productlist.GetMaxProductPosNo(type) + Program.productlist.GetMaxProductPosNo(type) % 2) * 30 + 60;
		vScrollBar.Value=0;
	}
	


	private void lb_LostFocus(Object sender, EventArgs e)
	{
		// Expects the sender to be a NumericTextBox whose Tag is a product button. That button
		// supplies the name and boxed decimal price, and the box's Value supplies the quantity.
		AddProduct(((sender as NumericTextBox).Tag as Button).Text,Convert.ToInt32((sender as NumericTextBox).Value),(decimal)(((sender as NumericTextBox).Tag as Button).Tag));
	}
	
	private void ProductTypeButton_Click(Object sender, EventArgs e)
	{
        CreateButtons((int)(sender as Button).Tag);
	}
	
	private void Button_Click(Object sender, EventArgs e)
	{
        AddProduct((sender as Button).Text, 1, (decimal)(sender as Button).Tag);
    }	

    /// <summary>
    /// Rows are merged by name. An existing row gets qty added and its line price recomputed as
    /// unit price times the new quantity. Example: "Tea" at qty 2, adding 1 at 1.50, becomes qty 3
    /// and 4.50. Prices are stored as current-culture currency text.
    /// </summary>
    public void AddProduct(string name, int qty, decimal price)
    {
        // There is no total row to remove from an empty list.
        if (lvOrder.Items.Count != 0)
            lvOrder.Items.Remove(total);


        for (int i = 0; i != lvOrder.Items.Count; i++)
        {
            if (lvOrder.Items[i].SubItems[0].Text == name)
            {
                lvOrder.Items[i].SubItems[1].Text = Convert.ToString(Convert.ToInt32(lvOrder.Items[i].SubItems[1].Text) + qty);
                lvOrder.Items[i].SubItems[2].Text = string.Format("{0:c}", price * Convert.ToDecimal(lvOrder.Items[i].SubItems[1].Text));
                CalculateTotal();
                return;
            }
        }
        ListViewItem lv = new ListViewItem();
        lv.SubItems.Clear();
        lv.SubItems[0].Text = name;
        lv.SubItems.Add(Convert.ToString(qty));
        lv.SubItems.Add(string.Format("{0:c}", Convert.ToDecimal(qty) * price));
        lvOrder.Items.Add(lv);
        CalculateTotal();

    }
	
	/// <summary>
	/// Parses each currency-formatted line price back to a decimal with NumberStyles.Any under the
	/// current culture and sums them. The total row must not be in the list at this point.
	/// </summary>
	private void CalculateTotal() // recomputes total price of current order
	{
        decimal finalprice = 0;
        string price;
		for (int i=0;i!=lvOrder.Items.Count;i++) 
		{
            price = lvOrder.Items[i].SubItems[2].Text;
            price = String.Format("{0:g}", decimal.Parse(price, System.Globalization.NumberStyles.Any));
            finalprice = finalprice + Convert.ToDecimal(price);
		}
		total.SubItems.Clear();
		total.BackColor=Color.LightGreen;
		total.ForeColor=Color.Black;
        total.SubItems[0].Text = "";
		total.SubItems.Add("Total");
        total.SubItems.Add(string.Format("{0:c}", finalprice));
        lvOrder.Items.Add(total);
	}

    /// <summary>
    /// Recovers the unit price as line price divided by quantity. Example: 4.50 for qty 3 gives
    /// 1.50, so removing one leaves qty 2 at 3.00.
    /// </summary>
    private void RemoveProduct(ListViewItem lv, int qty)
    {
        string price=lv.SubItems[2].Text;
        price = String.Format("{0:g}", decimal.Parse(price, System.Globalization.NumberStyles.Any));
        decimal prod_price = Convert.ToDecimal(price) / Convert.ToDecimal(lv.SubItems[1].Text);
        if (qty >= Convert.ToInt32(lv.SubItems[1].Text))
        {
            lvOrder.Items.Remove(lv);
            lvOrder.Items.Remove(total);
            CalculateTotal();
            // If only the total remains, it is removed too, so an emptied order leaves an empty
            // list and Pay_Click's Count == 0 guard still applies.
            if (lvOrder.Items.Count == 1)
            {
                lvOrder.Items.Remove(total);
            }
        }
        else
        {
            lvOrder.Items.Remove(total);
            lv.SubItems[1].Text = Convert.ToString(Convert.ToInt32(lv.SubItems[1].Text) - qty);
            lv.SubItems[2].Text = string.Format("{0:c}", (decimal)Convert.ToInt32(lv.SubItems[1].Text) * prod_price);
            CalculateTotal();
        }
    }

    private void menuLogout_Click(object sender, EventArgs e)
    {
        Program.connection.Request("LOGOUT");
        Program.productlist.Clear();
        if (Program.LoginForm != null)
        {
            Program.LoginForm.Show();
            // Disposing this form also disposes the polling timer through the Dispose override.
            this.Dispose();
        }
        else
        {
            Program.LoginForm = new frmLogin();
            Program.LoginForm.Show();
            this.Dispose();
        }
    }

    private void menuChangePOS_Click(object sender, EventArgs e)
    {
        Program.productlist.Clear();
        frmPOS posform = new frmPOS();
        posform.Show();
        this.Dispose();
    }

    private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
    {
        switch ((string)e.Button.Tag)
        {
            case "remove":
                // Ignores the total row and removes one unit of the focused line.
                if (lvOrder.FocusedItem != null && lvOrder.FocusedItem != total)
                    RemoveProduct(lvOrder.FocusedItem, 1);
                break;
            case "removeall":
                // Also removes the total row, leaving the list empty as an empty order requires.
                lvOrder.Items.Clear();
                break;
            case "productcode":
                frmProductCode productcodeform = new frmProductCode();
                productcodeform.Owner = this;
                productcodeform.ShowDialog();
                break;
        }
    }

    private void vScrollBar_ValueChanged(object sender, EventArgs e)
    {
        // A negative Top slides the product panel up under the fixed type row.
        panel.Top = -vScrollBar.Value;
    }

    private void frmMain_Load(object sender, EventArgs e)
    {
        CreateProductTypeButtons();
        // Keeps the order list above the product panel, whose height can exceed its visible area.
        lvOrder.BringToFront();
    }

    private void Pay_Click(object sender, EventArgs e)
    {
        string answer = "";
        string packet = "";
        if (lvOrder.Items.Count == 0)
            return;
        // The third subitem of the total row is its formatted amount, which frmPay receives as
        // text.
        frmPay payform = new frmPay(total.SubItems[2].Text);
        payform.ShowDialog();
        if (payform.DialogResult != DialogResult.OK)
        {
            payform.Dispose();
        }
        else
        {
            answer = answer + payform.result + ' ' + Convert.ToString(payform.rcvd) + ' ' + payform.membernum + ' ';
            // The packet is result, received amount, member number and "0", then a char 2 and the
            // row count, then name;qty;price; for each row. Count-1 skips the trailing total row,
            // and prices are turned from currency text back into plain decimals.
            packet = answer + "0 " + Convert.ToString((char)2) + Convert.ToString(lvOrder.Items.Count-1) + ";";
            for (int i = 0; i < lvOrder.Items.Count-1; i++)
                packet += lvOrder.Items[i].SubItems[0].Text + ";" + lvOrder.Items[i].SubItems[1].Text + ";" + String.Format("{0:g}",decimal.Parse(lvOrder.Items[i].SubItems[2].Text, System.Globalization.NumberStyles.Any))+ ";";
            // The order is cleared only when the reply is not "NOMONEY" and the connection is
            // still up afterwards.
            if (Program.connection.Request("ORDER " + packet) == "NOMONEY")
            {
                MessageBox.Show("Payment method not available");
            }
            else if (!Program.connection.Connected)
                MessageBox.Show("Connection failed", "Error");
            else
                lvOrder.Items.Clear();
            payform.Dispose();
        }
	}

	private void itemTableplus_Click(object sender, EventArgs e)
	{
        string packet="";
        if (lvOrder.Items.Count == 0)
            return;
        // Builds the same row section as Pay_Click, without the payment header or control
        // character.
        packet += Convert.ToString(lvOrder.Items.Count - 1) + ";";
        for (int i = 0; i < lvOrder.Items.Count - 1; i++)
            packet += lvOrder.Items[i].SubItems[0].Text + ";" + lvOrder.Items[i].SubItems[1].Text + ";" + string.Format("{0:g}", decimal.Parse(lvOrder.Items[i].SubItems[2].Text, System.Globalization.NumberStyles.Any)) + ";";
        frmTables tableform=new frmTables(packet);
        if (tableform.ShowDialog() == DialogResult.OK)
        {
            // frmTables is disposed only on the OK path.
            tableform.bTablePlus_Click(null, null);
            tableform.Dispose();
        }

    }
		
	private void itemTables_Click(object sender, EventArgs e)
	{
        // An empty packet opens the tables view without an order attached.
        frmTables tableform = new frmTables("");
	    tableform.Show();		
	}
		
	private void Settings_Click(object sender, System.EventArgs e)
	{
		MessageBox.Show("No settings available so far");
	}
	
	private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
	{
        Program.connection.Request("LOGOUT");
		
	}
	
	private void bLeft_Click(object sender, EventArgs e)
	{
        if (!lqscreen)
        {
            if (panelTypes.Left < 0)
                panelTypes.Left += 67;
        }
        else
        {
            if (panelTypes.Left < 0)
                panelTypes.Left += 134;
        }
     }

	private void bRight_Click(object sender, EventArgs e)
	{
        if (!lqscreen)
        {
            // Stops once three buttons remain in view, which is what fits between bLeft and bRight
            // at x = 220. Example: 6 types give a limit of -201, reached after three steps.
            if (panelTypes.Left > -(Program.productlist.GetMaxProductTypePosNo() - 3) * 67)
                panelTypes.Left -= 67;
        }
        else
        {
            if (panelTypes.Left > -(Program.productlist.GetMaxProductTypePosNo() - 3) * 134)
                panelTypes.Left -= 134;
        }
    }
	
	private void itemOrders_Click(object sender, EventArgs e)
	{
		frmOrders ordersform=new frmOrders();
		ordersform.ShowDialog();		
	}

    private void menuItem5_Click(object sender, EventArgs e)
    {
        // Connect reports success as the string "True".
        if (Program.connection.Connect(Program.Host, Program.Port) == "True")
        {
            MessageBox.Show("Connected");
            Text = "Waiter Assistant";
            Controls.Remove(disconnected);
            // Restarts polling with an immediate check.
            timer.Change(0, 10000);
        }
        else
        {
            MessageBox.Show("Connection failed", "Error");
            Text = "Disconnected";
        }
    }

    private void menuItem6_Click(object sender, EventArgs e)
    {
        MessageBox.Show("version 0,92", "Waiter Assistant");
    }

    private void frmMain_Closed(object sender, EventArgs e)
    {
        if (Program.connection.Connected)
            Program.connection.Disconnect();
        Program.LoginForm.Dispose();
        Program.productlist.Clear();
        // After the connection is released and the product list cleared, the whole process is
        // killed.
        System.Diagnostics.Process.GetCurrentProcess().Kill();
    }

    private void menuItem7_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // Disposed here whatever the value of disposing, so logout and Change POS, which dispose
        // this form, also stop the polling.
        timer.Dispose();
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// The toolbar button Tags "remove", "removeall" and "productcode" must match the cases in
    /// toolBar_ButtonClick.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
        this.contextMenu1 = new System.Windows.Forms.ContextMenu();
        this.lvOrder = new System.Windows.Forms.ListView();
        this.chName = new System.Windows.Forms.ColumnHeader();
        this.chQty = new System.Windows.Forms.ColumnHeader();
        this.chPrice = new System.Windows.Forms.ColumnHeader();
        this.mainMenu1 = new System.Windows.Forms.MainMenu();
        this.menuItem1 = new System.Windows.Forms.MenuItem();
        this.menuLogout = new System.Windows.Forms.MenuItem();
        this.menuChangePOS = new System.Windows.Forms.MenuItem();
        this.menuItem3 = new System.Windows.Forms.MenuItem();
        this.menuItem5 = new System.Windows.Forms.MenuItem();
        this.menuItem6 = new System.Windows.Forms.MenuItem();
        this.menuItem2 = new System.Windows.Forms.MenuItem();
        this.itemTables = new System.Windows.Forms.MenuItem();
        this.itemOrders = new System.Windows.Forms.MenuItem();
        this.menuItem4 = new System.Windows.Forms.MenuItem();
        this.itemPay = new System.Windows.Forms.MenuItem();
        this.itemTableplus = new System.Windows.Forms.MenuItem();
        this.panel = new System.Windows.Forms.Panel();
        this.toolBar = new System.Windows.Forms.ToolBar();
        this.tbRemove = new System.Windows.Forms.ToolBarButton();
        this.tbRemoveAll = new System.Windows.Forms.ToolBarButton();
        this.tbEdit = new System.Windows.Forms.ToolBarButton();
        this.imageList = new System.Windows.Forms.ImageList();
        this.vScrollBar = new System.Windows.Forms.VScrollBar();
        this.bLeft = new System.Windows.Forms.Button();
        this.bRight = new System.Windows.Forms.Button();
        this.panelTypes = new System.Windows.Forms.Panel();
        this.menuItem7 = new System.Windows.Forms.MenuItem();
        this.SuspendLayout();
        // 
        // lvOrder
        // 
        this.lvOrder.Columns.Add(this.chName);
        this.lvOrder.Columns.Add(this.chQty);
        this.lvOrder.Columns.Add(this.chPrice);
        this.lvOrder.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.lvOrder.FullRowSelect = true;
        this.lvOrder.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
        this.lvOrder.Location = new System.Drawing.Point(0, 180);
        this.lvOrder.Name = "lvOrder";
        this.lvOrder.Size = new System.Drawing.Size(240, 88);
        this.lvOrder.TabIndex = 1;
        this.lvOrder.View = System.Windows.Forms.View.Details;
        // 
        // chName
        // 
        this.chName.Text = "Name";
        this.chName.Width = 113;
        // 
        // chQty
        // 
        this.chQty.Text = "Quantity";
        this.chQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chQty.Width = 55;
        // 
        // chPrice
        // 
        this.chPrice.Text = "Price";
        this.chPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
        this.chPrice.Width = 59;
        // 
        // mainMenu1
        // 
        this.mainMenu1.MenuItems.Add(this.menuItem1);
        this.mainMenu1.MenuItems.Add(this.menuItem2);
        this.mainMenu1.MenuItems.Add(this.menuItem4);
        // 
        // menuItem1
        // 
        this.menuItem1.MenuItems.Add(this.menuLogout);
        this.menuItem1.MenuItems.Add(this.menuChangePOS);
        this.menuItem1.MenuItems.Add(this.menuItem3);
        this.menuItem1.MenuItems.Add(this.menuItem5);
        this.menuItem1.MenuItems.Add(this.menuItem6);
        this.menuItem1.MenuItems.Add(this.menuItem7);
        this.menuItem1.Text = "User";
        // 
        // menuLogout
        // 
        this.menuLogout.Text = "Logout";
        this.menuLogout.Click += new System.EventHandler(this.menuLogout_Click);
        // 
        // menuChangePOS
        // 
        this.menuChangePOS.Text = "Change POS";
        this.menuChangePOS.Click += new System.EventHandler(this.menuChangePOS_Click);
        // 
        // menuItem3
        // 
        this.menuItem3.Text = "Settings";
        this.menuItem3.Click += new System.EventHandler(this.Settings_Click);
        // 
        // menuItem5
        // 
        this.menuItem5.Text = "Reconnect";
        this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
        // 
        // menuItem6
        // 
        this.menuItem6.Text = "About";
        this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
        // 
        // menuItem2
        // 
        this.menuItem2.MenuItems.Add(this.itemTables);
        this.menuItem2.MenuItems.Add(this.itemOrders);
        this.menuItem2.Text = "View";
        // 
        // itemTables
        // 
        this.itemTables.Text = "Tables";
        this.itemTables.Click += new System.EventHandler(this.itemTables_Click);
        // 
        // itemOrders
        // 
        this.itemOrders.Text = "Orders";
        this.itemOrders.Click += new System.EventHandler(this.itemOrders_Click);
        // 
        // menuItem4
        // 
        this.menuItem4.MenuItems.Add(this.itemPay);
        this.menuItem4.MenuItems.Add(this.itemTableplus);
        this.menuItem4.Text = "Order";
        // 
        // itemPay
        // 
        this.itemPay.Text = "Pay";
        this.itemPay.Click += new System.EventHandler(this.Pay_Click);
        // 
        // itemTableplus
        // 
        this.itemTableplus.Text = "Table+";
        this.itemTableplus.Click += new System.EventHandler(this.itemTableplus_Click);
        // 
        // panel
        // 
        this.panel.Location = new System.Drawing.Point(0, 30);
        this.panel.Name = "panel";
        this.panel.Size = new System.Drawing.Size(210, 153);
        // 
        // toolBar
        // 
        this.toolBar.Buttons.Add(this.tbRemove);
        this.toolBar.Buttons.Add(this.tbRemoveAll);
        this.toolBar.Buttons.Add(this.tbEdit);
        this.toolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.toolBar.ImageList = this.imageList;
        this.toolBar.Name = "toolBar";
        this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
        // 
        // tbRemove
        // 
        this.tbRemove.ImageIndex = 0;
        this.tbRemove.Tag = "remove";
        // 
        // tbRemoveAll
        // 
        this.tbRemoveAll.ImageIndex = 1;
        this.tbRemoveAll.Tag = "removeall";
        // 
        // tbEdit
        // 
        this.tbEdit.ImageIndex = 2;
        this.tbEdit.Tag = "productcode";
        // 
        // imageList
        // 
        this.imageList.ImageSize = new System.Drawing.Size(32, 32);
        this.imageList.Images.Clear();
        this.imageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
        this.imageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
        this.imageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource2"))));
        this.imageList.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource3"))));
        // 
        // vScrollBar
        // 
        this.vScrollBar.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.vScrollBar.LargeChange = 153;
        this.vScrollBar.Location = new System.Drawing.Point(210, 30);
        this.vScrollBar.Maximum = 360;
        this.vScrollBar.Name = "vScrollBar";
        this.vScrollBar.Size = new System.Drawing.Size(30, 153);
        this.vScrollBar.SmallChange = 120;
        this.vScrollBar.TabIndex = 2;
        this.vScrollBar.ValueChanged += new System.EventHandler(this.vScrollBar_ValueChanged);
        // 
        // bLeft
        // 
        this.bLeft.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular);
        this.bLeft.Location = new System.Drawing.Point(0, 0);
        this.bLeft.Name = "bLeft";
        this.bLeft.Size = new System.Drawing.Size(19, 30);
        this.bLeft.TabIndex = 5;
        this.bLeft.Text = "◄";
        this.bLeft.Click += new System.EventHandler(this.bLeft_Click);
        // 
        // bRight
        // 
        this.bRight.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular);
        this.bRight.Location = new System.Drawing.Point(220, 0);
        this.bRight.Name = "bRight";
        this.bRight.Size = new System.Drawing.Size(20, 30);
        this.bRight.TabIndex = 6;
        this.bRight.Text = "►";
        this.bRight.Click += new System.EventHandler(this.bRight_Click);
        // 
        // panelTypes
        // 
        this.panelTypes.BackColor = System.Drawing.SystemColors.ControlLight;
        this.panelTypes.Location = new System.Drawing.Point(0, 0);
        this.panelTypes.Name = "panelTypes";
        this.panelTypes.Size = new System.Drawing.Size(240, 30);
        // 
        // menuItem7
        // 
        this.menuItem7.Text = "Exit";
        this.menuItem7.Click += new System.EventHandler(this.menuItem7_Click);
        // 
        // frmMain
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        this.ClientSize = new System.Drawing.Size(240, 268);
        this.Controls.Add(this.bRight);
        this.Controls.Add(this.bLeft);
        this.Controls.Add(this.toolBar);
        this.Controls.Add(this.lvOrder);
        this.Controls.Add(this.panelTypes);
        this.Controls.Add(this.panel);
        this.Controls.Add(this.vScrollBar);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Menu = this.mainMenu1;
        this.Name = "frmMain";
        this.Text = "Waiter Assistant";
        this.Closed += new System.EventHandler(this.frmMain_Closed);
        this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
        this.Load += new System.EventHandler(this.frmMain_Load);
        this.ResumeLayout(false);

    }

    #endregion
}
}
