// Compiling stub written by helper B; helper G (issue 6) replaces this file whole.
using System.Data;
using System.Windows.Forms;

namespace FuturesClient
{
    public class zxsetup : Form
    {
        public DataTable dt;
        public bool modi;
    }
}
