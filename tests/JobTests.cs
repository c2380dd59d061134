/*
 * Runs the real login, point-of-sale and order forms against a PosServer on a free loopback port,
 * one server per test. The constructor wires Program.Port and Program.connection to that server,
 * and Dispose tears down every open form and the server. Helpers reach private controls by field
 * name through reflection and click them in code. Modal dialogs and message boxes are answered by
 * timers that are registered before the click that opens them. The server's console output is
 * captured so that tests can assert on the exact request lines the forms sent and the answers they
 * got.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WaiterAssistant;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// each test drives the program's own forms against a fresh POS server stand-in on a free loopback port
public class JobTests : IDisposable
{
    /// <summary>
    /// Each test gets a fresh server loaded from posdata.txt, so balances, tables and orders
    /// changed by one test never reach the next.
    /// </summary>
    PosServer server = new PosServer("posdata.txt");
    /// <summary>
    /// Receives the server's "request -&gt; answer" lines, in which the (char)2 separator is
    /// printed as '|'.
    /// </summary>
    StringWriter log = new StringWriter();

    static JobTests()
    {
        // Exceptions in event handlers are thrown out of PerformClick into the test instead of
        // showing the WinForms error dialog. This must be set before any window exists, and the
        // static constructor runs before the first instance creates forms.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
    }

    public JobTests()
    {
        // Synchronized because the server writes from one thread per client while the test reads
        // the log.
        Console.SetOut(TextWriter.Synchronized(log));
        // Port 0 lets the system pick a free port. Storing the real port in Program.Port lets a
        // later reconnect reach this server (see the lost-server test).
        Program.Port = server.Start(0);
        // Connects before the login form exists because that form's OK handler uses
        // Program.connection directly.
        Program.connection.Connect(Program.Host, Program.Port);
        Program.LoginForm = new frmLogin();
        Program.LoginForm.Show();
    }

    public void Dispose()
    {
        // ToList copies the list first, since disposing a form removes it from
        // Application.OpenForms during the loop.
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
        server.Stop();
    }

    static T Get<T>(object o, string name)
    {
        // Reads public or private instance fields by exact name. A wrong name makes GetField
        // return null and the call throw.
        return (T)o.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static T Open<T>() where T : Form
    {
        // Returns the most recently opened form of that type that is still visible and not
        // disposed, or null (the login test relies on null).
        return Application.OpenForms.OfType<T>().LastOrDefault(f => !f.IsDisposed && f.Visible);
    }

    // answers the next form of that type (a dialog or a message box) from a WinForms timer
    static void OnNext(string type, Action<Form> answer)
    {
        // Ticks fire only while a message loop runs, which the modal dialog opened by the
        // following click provides.
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.GetType().Name == type && o.Visible);
            if (f == null)
                return;
            // The timer is disposed before answering so that it acts once, even when the answer
            // itself opens further modal loops.
            timer.Dispose();
            answer(f);
        };
        timer.Start();
    }

    // clicks a menu item or a button
    static void Click(object form, string name)
    {
        // Any field that is not a MenuItem is treated as a Button.
        object item = Get<object>(form, name);
        if (item is MenuItem)
            ((MenuItem)item).PerformClick();
        else
            ((Button)item).PerformClick();
    }

    // clicks and returns the text of the message box that the click shows ("" when none)
    static string Message(object form, string name)
    {
        string text = "";
        // Depends on the runtime's message box being a form of type MessageBoxForm with a
        // msgbox_text field. The text is read and the box closed from inside the modal loop.
        OnNext("MessageBoxForm", f => { text = Get<string>(f, "msgbox_text"); f.Close(); });
        Click(form, name);
        // Click returns only after the message box closes, so text is set by then. It stays "" if
        // no box appeared.
        return text;
    }

    static void Login(string waiter, string password)
    {
        Get<TextBox>(Program.LoginForm, "edUser").Text = waiter;
        Get<TextBox>(Program.LoginForm, "edPassword").Text = password;
        Click(Program.LoginForm, "menuItem1");
    }

    static frmMain ChoosePOS(int index)
    {
        frmPOS pos = Open<frmPOS>();
        Get<ListBox>(pos, "lbPOS").SelectedIndex = index;
        // The OK handler closes frmPOS and shows a new frmMain, so Open<frmMain> then finds the
        // fresh form.
        Click(pos, "menuItem1");
        return Open<frmMain>();
    }

    static frmMain LoginToBar()
    {
        Login("anna", "1234");
        return ChoosePOS(0);
    }

    static Button Product(frmMain main, string name)
    {
        // First throws if the product is not a button on the type page currently shown.
        return Get<Panel>(main, "panel").Controls.OfType<Button>().First(b => b.Text == name);
    }

    static void ToolBarClick(frmMain main, int button)
    {
        ToolBar toolbar = Get<ToolBar>(main, "toolBar");
        // Calls the protected OnButtonClick to raise ButtonClick as a real press would. The index
        // is the button's position on the toolbar.
        typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(toolbar, new object[] { new ToolBarButtonClickEventArgs(toolbar.Buttons[button]) });
    }

    static string[] Row(frmMain main, int row)
    {
        // Gives the texts of every column, the first being the item text, e.g. name, quantity and
        // amount.
        return main.lvOrder.Items[row].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
    }

    [Fact]
    public void LoginRefusesEmptyFieldsAndWrongPasswordThenOpensPointsOfSale()
    {
        Get<TextBox>(Program.LoginForm, "edUser").Text = "anna";
        // Only the name is filled in at this point, so the empty-field prompt appears before any
        // request is sent.
        Assert.Equal("Please enter your name and password", Message(Program.LoginForm, "menuItem1"));
        Get<TextBox>(Program.LoginForm, "edPassword").Text = "99";
        Assert.Equal("Login denied", Message(Program.LoginForm, "menuItem1"));
        Assert.Null(Open<frmPOS>());

        Login("anna", "1234");
        Assert.False(Program.LoginForm.Visible);
        // The chooser shows names only, because frmPOS formats list items with "{1}".
        Assert.Equal(new[] { "Bar", "Restaurant", "Terrace" }, Get<ListBox>(Open<frmPOS>(), "lbPOS").Items.Cast<string>());
    }

    [Fact]
    public void ChosenPointOfSaleFillsTypeButtonsAndProducts()
    {
        Login("anna", "1234");
        frmMain main = ChoosePOS(1);
        Button[] types = Get<Panel>(main, "panelTypes").Controls.OfType<Button>().ToArray();
        Assert.Equal(new[] { "Starters", "Mains" }, types.Select(b => b.Text));
        Assert.Equal(System.Drawing.Color.Orange.ToArgb(), types[1].BackColor.ToArgb());
        Assert.Equal(new[] { "Soup" }, Get<Panel>(main, "panel").Controls.OfType<Button>().Select(b => b.Text));
        types[1].PerformClick();
        Assert.Equal(new[] { "Steak", "Pasta" }, Get<Panel>(main, "panel").Controls.OfType<Button>().Select(b => b.Text));

        Click(main, "menuChangePOS");
        Assert.True(main.IsDisposed);
        Assert.Equal("Coffee", Get<Panel>(ChoosePOS(0), "panelTypes").Controls[0].Text);

        // the terrace has no type on the first position and more products than the panel shows
        Click(Open<frmMain>(), "menuChangePOS");
        main = ChoosePOS(2);
        Assert.Equal(new[] { "***", "Ice cream" }, Get<Panel>(main, "panelTypes").Controls.OfType<Button>().Select(b => b.Text));
        VScrollBar bar = Get<VScrollBar>(main, "vScrollBar");
        // The largest value a user can reach on a scroll bar is Maximum - LargeChange + 1. At that
        // value the last product must lie inside the visible area.
        bar.Value = bar.Maximum - bar.LargeChange + 1;
        Assert.InRange(Get<Panel>(main, "panel").Top + Product(main, "Banana").Bottom, 0, bar.Bottom);

        Click(main, "menuChangePOS");
        Get<ListBox>(Open<frmPOS>(), "lbPOS").SelectedIndex = 0;
        // With the server gone, OK on the chooser must report the lost link instead of opening a
        // main form.
        server.Stop();
        Assert.Equal("Connection failed", Message(Open<frmPOS>(), "menuItem1"));
    }

    [Fact]
    public void ProductClicksAddUpWithTotalLineAndArrowsScrollTypes()
    {
        frmMain main = LoginToBar();
        Product(main, "Espresso").PerformClick();
        Product(main, "Espresso").PerformClick();
        Product(main, "Cappuccino").PerformClick();
        Assert.Equal(3, main.lvOrder.Items.Count);
        // Two clicks on Espresso merge into one line: quantity 2 at 3.00, so 1.50 each. Cappuccino
        // adds 2.20, making the total line read 5.20.
        Assert.Equal(new[] { "Espresso", "2", string.Format("{0:c}", 3.00m) }, Row(main, 0));
        Assert.Equal(new[] { "", "Total", string.Format("{0:c}", 5.20m) }, Row(main, 2));
        Get<Button>(main, "bRight").PerformClick();
        Get<Button>(main, "bRight").PerformClick();
        Assert.Equal(-67, Get<Panel>(main, "panelTypes").Left);
    }

    [Fact]
    public void ToolbarRemovesOneThenAll()
    {
        frmMain main = LoginToBar();
        Product(main, "Espresso").PerformClick();
        Product(main, "Espresso").PerformClick();
        Product(main, "Tea").PerformClick();
        // The focused row chooses the line that toolbar button 0 reduces.
        main.lvOrder.Items[0].Focused = true;
        ToolBarClick(main, 0);
        // One Espresso is removed: the line drops from 3.00 to 1.50 and the total from 4.80 to
        // 3.30, so Tea is 1.80.
        Assert.Equal(new[] { "Espresso", "1", string.Format("{0:c}", 1.50m) }, Row(main, 0));
        Assert.Equal(string.Format("{0:c}", 3.30m), Row(main, 2)[2]);
        ToolBarClick(main, 0);
        // The second removal deletes the Espresso line entirely, so Tea moves to row 0 and the
        // total line to row 1.
        Assert.Equal(new[] { "Tea", "Total" }, new[] { Row(main, 0)[0], Row(main, 1)[1] });
        ToolBarClick(main, 1);
        Assert.Empty(main.lvOrder.Items);
    }

    [Fact]
    public void LogoutReturnsToLoginAndLoginWorksAgain()
    {
        frmMain main = LoginToBar();
        Click(main, "menuLogout");
        // The log proves the form sent LOGOUT and that the server answered OK.
        Assert.Contains("LOGOUT -> OK", log.ToString());
        Assert.True(main.IsDisposed);
        Assert.True(Program.LoginForm.Visible);
        Assert.NotNull(LoginToBar());
    }

    [Fact]
    public void ReconnectSaysConnectedOrFailed()
    {
        frmMain main = LoginToBar();
        Assert.Equal("Connected", Message(main, "menuItem5"));
        server.Stop();
        Assert.Equal("Connection failed", Message(main, "menuItem5"));
        // A failed reconnect also changes the window title.
        Assert.Equal("Disconnected", main.Text);
        Click(main, "menuLogout");
        Get<TextBox>(Program.LoginForm, "edPassword").Text = "1234";
        Assert.Equal("Connection failed", Message(Program.LoginForm, "menuItem1"));
    }

    [Fact]
    public void LostServerShowsDisconnectedWithinTenSeconds()
    {
        frmMain old = LoginToBar();
        Click(old, "menuChangePOS");
        frmMain main = ChoosePOS(0);
        server.Stop();
        DateTime end = DateTime.Now.AddSeconds(11);
        // Detection of a lost server is periodic, so events are pumped for up to 11 seconds or
        // until the label appears.
        while (main.disconnected == null && DateTime.Now < end)
            Application.DoEvents();
        Assert.Equal("Disconnected", main.disconnected.Text);
        // Child index 0 is the front of the z-order, so the label covers the other controls.
        Assert.True(main.Controls.GetChildIndex(main.disconnected) == 0);
        server = new PosServer("posdata.txt");
        // The replacement server listens on a new port, and reconnect uses Program.Port to reach
        // it.
        Program.Port = server.Start(0);
        Assert.Equal("Connected", Message(main, "menuItem5"));
        Assert.False(main.Controls.Contains(main.disconnected));
    }

    [Fact]
    public void PayInCashShowsChangeSendsOrderAndClearsIt()
    {
        frmMain main = LoginToBar();
        Product(main, "Espresso").PerformClick();
        Product(main, "Espresso").PerformClick();
        Product(main, "Cappuccino").PerformClick();
        string change = "";
        OnNext("frmPay", pay =>
        {
            Get<TextBox>(pay, "edReceived").Text = "10";
            change = Get<Label>(pay, "lChange").Text;
            Click(pay, "menuItem1");
        });
        Click(main, "itemPay");
        Assert.Equal("Change " + string.Format("{0:c}", 4.80m), change);
        // The server sums every third field from index 3 of the packet: 3.00 + 2.20 = 5.20,
        // matching the cash change of 10 - 5.20 = 4.80.
        Assert.Contains(string.Format("ORDER 0 10  0 |2;Espresso;2;{0};Cappuccino;1;{1}; -> OK", 3.00m, 2.20m), log.ToString());
        Assert.Empty(main.lvOrder.Items);
    }

    [Fact]
    public void MemberSearchFillsPayFormAndTooLowBalanceOrLostServerKeepsOrder()
    {
        frmMain main = LoginToBar();
        Product(main, "Cappuccino").PerformClick();
        string refused = "", payment = "", found = "", member = "";
        OnNext("frmPay", pay =>
        {
            OnNext("frmMembers", members =>
            {
                Get<TextBox>(members, "edClient").Text = "van";
                // The search text "van" is answered with the prompt shown here and no list, while
                // "an" then finds two members.
                refused = Message(members, "bGet");
                Get<TextBox>(members, "edClient").Text = "an";
                Click(members, "bGet");
                found = string.Join(",", Get<ListBox>(members, "lbClients").Items.Cast<string>());
                Get<TextBox>(members, "edClient").Text = "ma";
                Click(members, "menuItem1");
            });
            Click(pay, "bMembers");
            member = ((frmPay)pay).edUserNum.Text + " " + ((frmPay)pay).lUserName.Text;
            // Index 2 is a method the form refuses, so the order must stay: one Cappuccino line
            // plus the total line gives two rows.
            Get<ComboBox>(pay, "cbMethod").SelectedIndex = 2;
            OnNext("MessageBoxForm", f => { payment = Get<string>(f, "msgbox_text"); f.Close(); });
            Click(pay, "menuItem1");
        });
        Click(main, "itemPay");
        Assert.Equal("Please specify your search", refused);
        Assert.Equal("Jan van Dijk,Maria Vandenberg", found);
        Assert.Equal("2 Maria Vandenberg", member);
        Assert.Equal("Payment method not available", payment);
        Assert.Equal(2, main.lvOrder.Items.Count);

        // With the server stopped, the search and the payment both fail, and the order is still
        // kept.
        server.Stop();
        OnNext("frmPay", pay =>
        {
            OnNext("frmMembers", members =>
            {
                Get<TextBox>(members, "edClient").Text = "an";
                refused = Message(members, "bGet");
                Click(members, "menuItem2");
            });
            Click(pay, "bMembers");
            OnNext("MessageBoxForm", f => { payment = Get<string>(f, "msgbox_text"); f.Close(); });
            Click(pay, "menuItem1");
        });
        Click(main, "itemPay");
        Assert.Equal("Connection failed", refused);
        Assert.Equal("Connection failed", payment);
        Assert.Equal(2, main.lvOrder.Items.Count);
    }

    [Fact]
    public void TablePlusAddsOrderToChosenTableOnlyOnOK()
    {
        frmMain main = LoginToBar();
        Product(main, "Espresso").PerformClick();
        Product(main, "Cappuccino").PerformClick();
        OnNext("frmTables", tables => Click(tables, "menuItem2"));
        Click(main, "itemTableplus");
        // Starts as OK so that the assertion proves the click without a selection left it as None.
        DialogResult unchosen = DialogResult.OK;
        OnNext("frmTables", tables =>
        {
            Click(tables, "menuItem1");
            unchosen = tables.DialogResult;
            Get<ListBox>(tables, "lbTables").SelectedIndex = 2;
            // Index 2 is the third table, so the order is sent as "TABLE 3".
            Click(tables, "menuItem1");
        });
        Click(main, "itemTableplus");
        Assert.Equal(DialogResult.None, unchosen);
        // Exactly one TABLE request in the log proves that the cancelled first dialog sent
        // nothing.
        Assert.Single(log.ToString().Split('\n').Where(l => l.StartsWith("TABLE ")));
        Assert.Contains(string.Format("TABLE 3 |2;Espresso;1;{0};Cappuccino;1;{1}; -> OK", 1.50m, 2.20m), log.ToString());
    }

    [Fact]
    public void ViewTablesListsOpenAmounts()
    {
        frmMain main = LoginToBar();
        Click(main, "itemTables");
        Assert.Equal(new[] { "Table 1: 0", "Table 2: 0", "Table 3: 0", "Table 4: " + 12.50m }, Get<ListBox>(Open<frmTables>(), "lbTables").Items.Cast<string>());
        server.Stop();
        Assert.Equal("Connection failed", Message(main, "itemTables"));
    }

    [Fact]
    public void ViewOrdersListsThisWaitersPaidOrders()
    {
        frmMain main = LoginToBar();
        foreach (string name in new[] { "Cappuccino", "Espresso" })
        {
            Product(main, name).PerformClick();
            OnNext("frmPay", pay => Click(pay, "menuItem1"));
            Click(main, "itemPay");
        }
        string[] orders = null;
        OnNext("frmOrders", f => { orders = Get<ListBox>(f, "lbOrders").Items.Cast<string>().ToArray(); Click(f, "menuItem1"); });
        Click(main, "itemOrders");
        // Orders are numbered in the order they were paid, and the server lists only those of the
        // logged-in waiter.
        Assert.Equal(new[] { "Order 1: " + 2.20m, "Order 2: " + 1.50m }, orders);
    }

    [Fact]
    public void ProductCodeAddsKnownProductAndRefusesUnknownOrEmpty()
    {
        frmMain main = LoginToBar();
        string unknown = "", empty = "";
        OnNext("frmProductCode", f =>
        {
            Get<TextBox>(f, "edCode").Text = "999";
            unknown = Message(f, "menuItem1");
            Get<TextBox>(f, "edCode").Text = "";
            empty = Message(f, "menuItem1");
            Get<TextBox>(f, "edCode").Text = "102";
            Click(f, "menuItem1");
        });
        // Code 999 and an empty code both give the same refusal, and the third try with 102 closes
        // the dialog.
        ToolBarClick(main, 2);
        OnNext("frmProductCode", f => { Get<TextBox>(f, "edCode").Text = "102"; Click(f, "menuItem1"); });
        ToolBarClick(main, 2);
        Assert.Equal("Unknown product code", unknown);
        Assert.Equal("Unknown product code", empty);
        // Entering code 102 twice merges into one Cappuccino line: 2 × 2.20 = 4.40.
        Assert.Equal(new[] { "Cappuccino", "2", string.Format("{0:c}", 4.40m) }, Row(main, 0));
    }
}
