// Compiling stub written by helper B; helper E (issue 8) replaces this file whole.
using System.Windows.Forms;

namespace FuturesClient.Froms
{
    public class AutoCond : Form
    {
        public AutoCond(string gitId)
        {
        }
    }
}
