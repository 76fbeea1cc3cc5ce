using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace FuturesClient
{
    // The watch list's buttons, the side tabs, the window's own title bar and the layout handlers.
    public partial class MainStock
    {
        private void zx_Click(object sender, EventArgs e)
        {
            zxsetup_Click(sender, e);
            // The watch list on show takes the new order and numbers.
            if (this.CurMarket == -2) zxbtn_Click(sender, e);
        }

        private void zxbtn_Click(object sender, EventArgs e)
        {
            // 自选 holds the code's line in GPLIST.INI plus one, so sorting by it gives the file's
            // order. CurMarket -2 lets Delete remove rows (dView_KeyDown).
            this.CurMarket = -2;
            this.dv.RowFilter = "[" + this.自选 + "]>0";
            this.dv.Sort = "[" + this.自选 + "]";
            for (int i = 0; i < this.dView.Rows.Count; i++)
                this.dView.Rows[i].Cells[this.序号].Value = (i + 1).ToString();
            this.dView.Focus();
            this.timer2_Tick(null, null);
        }

        private void 加入自选合约ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pm15_Click(sender, e);
        }

        /// <summary>
        /// Marks tab as the current side tab and shows panel alone in StockBoard.
        /// </summary>
        private void ShowSide(LabelEx tab, Control panel)
        {
            LabelEx[] tabs = { m_tab1, m_tab2, m_tab3, m_tab4 };
            foreach (LabelEx t in tabs) t.Selected = t == tab;
            Control[] panels = { Board1, Stock, gpinfo, web };
            foreach (Control c in panels) c.Visible = c == panel;
            panel.Dock = DockStyle.Fill;
        }

        private void m_tab1_Click(object sender, EventArgs e)
        {
            // 期货板块: the board with the index and contract charts (hqmode 0).
            ShowSide(m_tab1, Board1);
            this.hqmode = 0;
            this.SetTab(this.hqmode);
            this.dView.Focus();
        }

        private void m_tab2_Click(object sender, EventArgs e)
        {
            // 市场列表: the quote board alone, every market.
            ShowSide(m_tab2, Board1);
            this.hqmode = 1;
            this.SetTab(this.hqmode);
            this.mkClick(this.qhall, null);
        }

        private void m_tab3_Click(object sender, EventArgs e)
        {
            // 系统公告: the notice the quote server sent after the contract list.
            this.m_gg.Text = Base.NoticeStr;
            ShowSide(m_tab3, gpinfo);
        }

        private void m_tab4_Click(object sender, EventArgs e)
        {
            // 新闻资讯: the news page from the settings. web stays behind Board1, Stock and gpinfo,
            // so the code that shows one of them covers it.
            StockBoard.Controls.SetChildIndex(web, StockBoard.Controls.GetChildIndex(gpinfo));
            ShowSide(m_tab4, web);
            string url = XmlConfig.Get("NewsUrl");
            if (url.Length > 0) web.Navigate(url);
        }

        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Links that name another window open in this one.
            if (web.Document == null) return;
            foreach (HtmlElement a in web.Document.Links) a.SetAttribute("target", "_self");
        }

        private void web_NewWindow(object sender, CancelEventArgs e)
        {
            // A page that still asks for a new window (a script) is opened here instead.
            e.Cancel = true;
            if (web.StatusText.StartsWith("http")) web.Navigate(web.StatusText);
        }

        private void Titile_MouseDown(object sender, MouseEventArgs e)
        {
            // The form has no ControlBox: holding the left button on the title moves it.
            if (e.Button != MouseButtons.Left || this.WindowState != FormWindowState.Normal) return;
            Point start = Cursor.Position;
            Point loc = this.Location;
            while (Control.MouseButtons == MouseButtons.Left)
            {
                Point p = Cursor.Position;
                this.Location = new Point(loc.X + p.X - start.X, loc.Y + p.Y - start.Y);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void Tbar_MouseClick(object sender, MouseEventArgs e)
        {
            // The picture holds three buttons side by side: minimize, maximize/restore, close.
            int k = e.X * 3 / Tbar.Width;
            if (k == 0) this.WindowState = FormWindowState.Minimized;
            else if (k == 1)
                this.WindowState = this.WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized;
            else this.Close();
        }

        private void 退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void MainStock_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Both connections stop, so their receiving threads end with the window.
            this.timer2.Enabled = false;
            this.ReLink.Enabled = false;
            if (Base.StockClient != null) Base.StockClient.Stop();
            if (Config.client != null) Config.client.Stop();
        }

        private void test_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void setup_Click(object sender, EventArgs e)
        {
            SetupForm dlg = new SetupForm();
            dlg.ShowDialog(this);
            dlg.Dispose();
        }

        private void 帮助说明ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this,
                "字母或数字: 键盘精灵, ↑↓ 选择, Enter 打开, Esc 关闭\n" +
                "Enter / 双击: 打开合约    F5 / Enter (图中): 分时与K线切换\n" +
                "PageUp / PageDown: 上一个 / 下一个合约    Esc: 返回报价\n" +
                "Ctrl+↑ / Ctrl+↓: 上移 / 下移当前行\n" +
                "右键: 加入自选 / 删除自选; 自选中 Delete: 删除自选",
                "帮助");
        }

        private void Board1_Resize(object sender, EventArgs e)
        {
            // Board1 and Board: the charts below the board take 3/10 of the height, the two of them
            // half each; the index chart beside the board 35% of the width. The grid is as tall as
            // Board: panel1 covers its bottom (its own horizontal scroll bar, replaced by hbar).
            this.b_borard.Height = this.Board1.ClientSize.Height * 3 / 10;
            this.stock3.Width = this.b_borard.ClientSize.Width / 2;
            this.stock1.Width = this.Board1.ClientSize.Width * 35 / 100;
            this.dView.Height = this.Board.ClientSize.Height;
        }

        private void panel1_Resize(object sender, EventArgs e)
        {
            // The market buttons keep their width; the scroll bar for the board's columns gets the
            // rest.
            this.hbar.Width = Math.Max(84, this.panel1.ClientSize.Width - this.MainMarket.PreferredSize.Width);
        }

        private void label1_Paint(object sender, PaintEventArgs e)
        {
            // A divider at the label's right edge in the status bar.
            e.Graphics.DrawLine(Pens.Gray, label1.Width - 1, 2, label1.Width - 1, label1.Height - 2);
        }

        private void dView_Enter(object sender, EventArgs e)
        {
            // Keys on the board (Enter, Delete, Ctrl+Up/Down) act on the current row: make one
            // current when there is none.
            if (this.dView.CurrentCell == null && this.dView.Rows.Count > 0)
                this.dView.CurrentCell = this.dView.Rows[0].Cells[this.代码];
        }

        private void dView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The selected row gets a frame, so it stays visible where changed cells paint blue.
            if (!this.dView.Rows[e.RowIndex].Selected) return;
            Rectangle r = e.RowBounds;
            e.Graphics.DrawRectangle(Pens.Silver, r.X, r.Y, r.Width - 1, r.Height - 1);
        }
    }
}
