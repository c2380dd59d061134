using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmPay : Form
	{
        public TextBox edUserNum = new TextBox();
        public Label lUserName = new Label();
        public int result;
        public decimal rcvd;
        public string membernum;

		public frmPay(string total)
		{
		}
	}
}
