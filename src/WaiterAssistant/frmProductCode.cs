using System.Windows.Forms;

namespace WaiterAssistant
{
	public class frmProductCode : Form
	{
	}
}
