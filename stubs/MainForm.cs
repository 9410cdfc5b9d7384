// Stand-in for the host program's main window: only the controller that the library calls.
using System.Windows.Forms;
using SecurityEscort.BaseComm;

namespace SecurityEscort.UtilityTool
{
    public class MainForm : Form
    {
        public Controller controller = new Controller();
    }
}
