// Compiling stub written by helper B; helper D (issue 7) replaces this file whole.
using System;
using System.Windows.Forms;

namespace FuturesClient.Froms
{
    public partial class ClientMain : Form
    {
        public ClientMain()
        {
        }

        public void garratixBtn5_Click(object sender, EventArgs e)
        {
        }

        public void Kc(string gitId)
        {
        }

        public void Pc(string gitId)
        {
        }

        public void SetCode(string code)
        {
        }
    }
}
