// Compiling stub written by helper B; helper F (issue 5) replaces this file whole.
using System;
using System.Windows.Forms;

namespace FuturesClient
{
    public partial class MainStock
    {
        private void GetStockinfo(string code, int mark, int zq)
        {
        }

        private void showdayinfo(string code, bool b)
        {
        }

        private void setstock1(string code)
        {
        }

        private void setstock2(string code)
        {
        }

        private void SetTab(int hqmode)
        {
        }

        private void TB1_Click(object sender, EventArgs e)
        {
        }

        private void TB2_Click(object sender, EventArgs e)
        {
        }

        private void TB3_Click(object sender, EventArgs e)
        {
        }

        private void dView_DoubleClick(object sender, EventArgs e)
        {
        }

        private void tStock1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void zoom_in_Click(object sender, EventArgs e)
        {
        }

        private void zoom_out_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
        }

        private void mi7_Click_1(object sender, EventArgs e)
        {
        }

        private void hbar_ValueChanged(object sender, EventArgs e)
        {
        }

        private void Stock_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void Stock_StockClick(object sender, StockEventArgs e)
        {
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton9_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton9_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton10_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton10_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton13_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton13_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton14_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void toolStripButton14_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void stock1_Click(object sender, EventArgs e)
        {
        }

        private void stock1_DoubleClick(object sender, EventArgs e)
        {
        }

        private void stock1_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void stock1_DragOver(object sender, DragEventArgs e)
        {
        }

        private void stock1_StockClick(object sender, StockEventArgs e)
        {
        }

        private void stock2_Click(object sender, EventArgs e)
        {
        }

        private void stock2_DoubleClick(object sender, EventArgs e)
        {
        }

        private void stock2_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void stock2_DragOver(object sender, DragEventArgs e)
        {
        }

        private void stock2_StockClick(object sender, StockEventArgs e)
        {
        }

        private void stock3_Click(object sender, EventArgs e)
        {
        }

        private void stock3_DoubleClick(object sender, EventArgs e)
        {
        }

        private void stock3_DragDrop(object sender, DragEventArgs e)
        {
        }

        private void stock3_DragOver(object sender, DragEventArgs e)
        {
        }

        private void stock3_StockClick(object sender, StockEventArgs e)
        {
        }

        private void dView_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void dView_DragEnter(object sender, DragEventArgs e)
        {
        }

        private void dView_DragOver(object sender, DragEventArgs e)
        {
        }
    }
}
