// Compiling stub written by helper B; helper G (issue 6) replaces this file whole.
using System.Windows.Forms;

namespace FuturesClient
{
    public class fNotice : Form
    {
        public Label notice = new Label();
    }
}
