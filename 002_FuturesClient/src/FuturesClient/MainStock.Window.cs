// Compiling stub written by helper B; helper G (issue 6) replaces this file whole.
using System;
using System.Windows.Forms;

namespace FuturesClient
{
    public partial class MainStock
    {
        private void zx_Click(object sender, EventArgs e)
        {
        }

        private void zxbtn_Click(object sender, EventArgs e)
        {
        }

        private void 加入自选合约ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void m_tab1_Click(object sender, EventArgs e)
        {
        }

        private void m_tab2_Click(object sender, EventArgs e)
        {
        }

        private void m_tab3_Click(object sender, EventArgs e)
        {
        }

        private void m_tab4_Click(object sender, EventArgs e)
        {
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void setup_Click(object sender, EventArgs e)
        {
        }

        private void 帮助说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void Board1_Resize(object sender, EventArgs e)
        {
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
        }

        private void dView_Enter(object sender, EventArgs e)
        {
        }

        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
        }

        private void web_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        private void Titile_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void Tbar_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void MainStock_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void test_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void label1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void dView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
        }
    }
}
