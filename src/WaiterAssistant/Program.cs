/*
 * Holds the connection and product list as static fields for all forms. At startup it connects to
 * Host:Port, then runs the login form as the main window.
 */
using System;
using System.Windows.Forms;

namespace WaiterAssistant
{
    public static class Program
    {
        public static Connection connection = new Connection();
        public static ProductList productlist = new ProductList();
        public static frmLogin LoginForm;
        public static string Host = "localhost";
        public static int Port = 4040;

        [STAThread]
        static void Main()
        {
            connection.Connect(Host, Port);
            LoginForm = new frmLogin();
            Application.Run(LoginForm);
        }
    }
}
