using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmOrders : Form
	{
	}
}
