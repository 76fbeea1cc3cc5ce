// The chart part of MainStock: opening a contract on the big chart Stock (intraday,
// K-line and ticks requests), handing the K-line history to a chart grouped to the period, the
// small charts of the multi-chart board (stock1 index, stock2/stock3 contract), and the handlers of
// the chart buttons, menus, clicks and drags.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DataStruct;

namespace FuturesClient
{
    public partial class MainStock
    {
        // Minutes of the minute periods 0..7 (1 3 5 15 30 60 2H 4H); 8 day, 9 week, 10 month.
        private static readonly int[] ZqMinutes = { 1, 3, 5, 15, 30, 60, 120, 240 };
        private Timer holdTimer;
        private string holdCmd;

        /// <summary>Opens code on the big chart: intraday history, K-line history of period zq (paged,
        /// mode 1) and the ticks are requested; timer2_Tick keeps them live.</summary>
        private void GetStockinfo(string code, int mark, int zq)
        {
            if (code == null || code.Length == 0) return;
            string name;
            float pre;
            ContractInfo(code, out name, out pre);
            GCode = code;
            GMark = mark;
            GZq = zq;
            GPreclose = pre;
            Stock.cleardata();
            Stock.StkCode = code;
            Stock.StkName = name;
            Stock.StkWeek = ZqName(zq);
            Stock.ZhouQi = zq;
            Stock.PreClose = pre;
            if (Base.data.ContainsKey(code)) Stock.SetMinTap((MiniTapAPIQuoteWhole)Base.data[code]);

            HisInfo.Clear();
            show = false;
            pretime = 0;
            mode = 1;
            hiszq = zq + HTRIGHT;
            SendHistory(code, mark, StockDataType.tMinute, 0, 0, 0);
            SendHistory(code, mark, (StockDataType)(zq / 8), 0, KLineStart(), hiszq);
            SendHistory(code, mark, StockDataType.tTick, Stock.TickLines, 0, 0);
        }

        /// <summary>Hands HisInfo, grouped to the period GZq, to the chart showing code: the big chart
        /// while it is up, else stock3 of the board. b, or a view that reaches the newest bar: the view
        /// ends on the newest bar; otherwise it keeps the bars it shows (older pages go in front).</summary>
        private void showdayinfo(string code, bool b)
        {
            TStock st = null;
            if (Stock.Visible)
            {
                if (code == GCode) st = Stock;
            }
            else if (hqmode == 0 && code == m_code2) st = stock3;
            if (st == null) return;

            List<DayInfo> bars = Group(HisInfo, GZq);
            int n = bars.Count;
            double[] t = new double[n], o = new double[n], h = new double[n], l = new double[n], c = new double[n], v = new double[n];
            for (int i = 0; i < n; i++)
            {
                t[i] = bars[i].time;
                o[i] = bars[i].open;
                h[i] = bars[i].high;
                l[i] = bars[i].low;
                c[i] = bars[i].close;
                v[i] = bars[i].volume;
            }
            bool newest = b || st.LeftBar + st.GetWidthBar() >= st.KGS.getdatalen();
            st.BeginUpdate();
            st.K_AddAll("time", t, n, false);
            st.K_AddAll("open", o, n, false);
            st.K_AddAll("high", h, n, false);
            st.K_AddAll("low", l, n, false);
            st.K_AddAll("close", c, n, false);
            st.K_AddAll("vol", v, n, true);
            if (newest) st.LeftBar = Math.Max(0, n - st.GetWidthBar());
            st.EndUpdate();
        }

        /// <summary>The index chart of the board shows code's intraday line; kept as StockIndex1.</summary>
        private void setstock1(string code)
        {
            if (code == null) code = "";
            string name;
            float pre;
            m_code1 = code;
            m_mark1 = ContractInfo(code, out name, out pre);
            m_preclose1 = pre;
            ShowContract(stock1, code, name, pre);
            if (code.Length == 0) return;
            if (XmlConfig.Get("StockIndex1") != code) XmlConfig.Set("StockIndex1", code);
            SendHistory(code, m_mark1, StockDataType.tMinute, 0, 0, 0);
        }

        /// <summary>The contract charts of the board show code: stock2 its intraday line, stock3 its
        /// K-lines of the period GZq (mode 0) and ticks; kept as StockIndex2.</summary>
        private void setstock2(string code)
        {
            if (code == null) code = "";
            string name;
            float pre;
            m_code2 = code;
            m_mark2 = ContractInfo(code, out name, out pre);
            m_preclose2 = pre;
            ShowContract(stock2, code, name, pre);
            ShowContract(stock3, code, name, pre);
            stock3.StkWeek = ZqName(GZq);
            stock3.ZhouQi = GZq;
            if (code.Length == 0) return;
            if (XmlConfig.Get("StockIndex2") != code) XmlConfig.Set("StockIndex2", code);
            HisInfo.Clear();
            show = false;
            pretime = 0;
            mode = 0;
            SendHistory(code, m_mark2, StockDataType.tMinute, 0, 0, 0);
            SendHistory(code, m_mark2, (StockDataType)(GZq / 8), 0, 0, 0);
            SendHistory(code, m_mark2, StockDataType.tTick, stock3.TickLines, 0, 0);
        }

        /// <summary>hqmode 0: the board with the index chart and the two contract charts; else the grid alone.</summary>
        private void SetTab(int hqmode)
        {
            bool multi = hqmode == 0;
            // The board and the big chart fill the same place.
            Board1.Dock = DockStyle.Fill;
            Stock.Dock = DockStyle.Fill;
            stock1.Visible = multi;
            m_sp1.Visible = multi;
            b_borard.Visible = multi;
            m_sp2.Visible = multi;
            if (!multi) return;
            // The board's charts load again: the big chart may have used HisInfo meanwhile.
            if (m_code1.Length > 0) setstock1(m_code1);
            if (m_code2.Length > 0) setstock2(m_code2);
        }

        private void ShowContract(TStock st, string code, string name, float pre)
        {
            st.cleardata();
            st.StkCode = code;
            st.StkName = name;
            st.PreClose = pre;
            if (code.Length > 0 && Base.data.ContainsKey(code)) st.SetMinTap((MiniTapAPIQuoteWhole)Base.data[code]);
        }

        // Market, name and previous settlement of code from the grid's table and the last quote.
        private int ContractInfo(string code, out string name, out float pre)
        {
            int mark = 0;
            name = "";
            pre = -1E+07F;
            if (code.Length == 0) return mark;
            DataRow[] rows = dt.Select("[" + 代码 + "]='" + code.Replace("'", "''") + "'");
            if (rows.Length > 0)
            {
                if (rows[0][市场] is int) mark = (int)rows[0][市场];
                name = rows[0][名称].ToString();
            }
            if (Base.data.ContainsKey(code))
            {
                MiniTapAPIQuoteWhole q = (MiniTapAPIQuoteWhole)Base.data[code];
                pre = (float)q.QPreSettlePrice;
                if (rows.Length == 0) mark = q.market;
            }
            else if (Base.StockBaseIndex.ContainsKey(code)) pre = Base.StockBaseIndex[code].LastClose;
            return mark;
        }

        private void SendHistory(string code, int mark, StockDataType type, int len, int start, int over)
        {
            if (Base.StockClient == null || !Base.StockClient.Connect) return;
            StockHistory r = new StockHistory();
            r.mark = mark;
            r.stockcode = code;
            r.StockType = type;
            r.len = len;
            r.starttime = start;
            r.overtime = over;
            Base.StockClient.SendStruct(r, Command.ReqTStockHistoryData);
        }

        // The first page of the paged K-line history ends now.
        private static int KLineStart()
        {
            return (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds + 60;
        }

        private string ZqName(int zq)
        {
            ToolStripMenuItem[] mi = { mzq1, mzq2, mzq3, mzq4, mzq5, mzq6, mzq7, mzq8, mzq9, mzq10, mzq11 };
            foreach (ToolStripMenuItem m in mi)
                if (Convert.ToInt32(m.Tag) == zq) return m.Text;
            return "";
        }

        // Bars (1-minute bars for periods 0..7, day bars for 8..10, oldest first) merged into bars of
        // the period zq.
        private static List<DayInfo> Group(List<DayInfo> his, int zq)
        {
            List<DayInfo> r = new List<DayInfo>();
            long cur = 0;
            foreach (DayInfo d in his)
            {
                long key = d.time;
                if (zq >= 0 && zq < 8) key = d.time / (ZqMinutes[zq] * 60);
                else if (zq == 9 || zq == 10)
                {
                    DateTime t = Funcoins.TimeStampConvertToDateTime(d.time).Date;
                    key = zq == 9 ? t.AddDays(-(((int)t.DayOfWeek + 6) % 7)).Ticks : t.Year * 12 + t.Month;
                }
                if (r.Count > 0 && key == cur)
                {
                    DayInfo x = r[r.Count - 1];
                    if (d.high > x.high) x.high = d.high;
                    if (d.low < x.low) x.low = d.low;
                    x.close = d.close;
                    x.volume += d.volume;
                    x.amount += d.amount;
                    r[r.Count - 1] = x;
                }
                else
                {
                    r.Add(d);
                    cur = key;
                }
            }
            return r;
        }

        // Shows the big chart in place of the board.
        private void ShowStock()
        {
            if (Stock.Visible) return;
            gpinfo.Visible = false;
            web.Visible = false;
            Board1.Visible = false;
            cur_stock = Stock;
            Stock.Visible = true;
        }

        // Opens code large: intraday (fs) or K-line.
        private void OpenLarge(string code, int mark, bool fs)
        {
            if (code.Length == 0) return;
            ShowStock();
            Stock.ShowFs = fs;
            Stock.Focus();
            GetStockinfo(code, mark, GZq);
            if (frmClientMain != null) frmClientMain.SetCode(code);
        }

        // The intraday (fs) or K-line chart of the selected row on the board, else of the open contract.
        private void OpenChart(bool fs)
        {
            string code = GCode;
            int mark = GMark;
            if (Board1.Visible && dView.CurrentCell != null)
            {
                int index = dView.CurrentCell.RowIndex;
                code = (string)dView.Rows[index].Cells[代码].Value;
                mark = (int)dView.Rows[index].Cells[市场].Value;
            }
            bool load = !Stock.Visible || code != GCode;
            ShowStock();
            Stock.ShowFs = fs;
            Stock.Focus();
            if (load) GetStockinfo(code, mark, GZq);
        }

        // Makes st the current chart of the board (framed): the buttons act on it.
        private void SetCurrent(TStock st)
        {
            stock1.ShowFrame = st == stock1;
            stock2.ShowFrame = st == stock2;
            stock3.ShowFrame = st == stock3;
            cur_stock = st;
        }

        // A chart command on the current chart (放大, 缩小, 水平放大, 水平缩小, 左移K线, 右移K线).
        private void ChartCommand(string cmd)
        {
            TStock st = cur_stock != null ? cur_stock : Stock;
            st.Command(GetText(cmd));
        }

        // While a button is held its command repeats, after a pause.
        private void HoldStart(MouseEventArgs e, string cmd)
        {
            if (e.Button != MouseButtons.Left) return;
            if (holdTimer == null)
            {
                holdTimer = new Timer();
                holdTimer.Tick += delegate
                {
                    holdTimer.Interval = 80;
                    ChartCommand(holdCmd);
                };
            }
            holdCmd = cmd;
            holdTimer.Interval = 400;
            holdTimer.Start();
        }

        private void HoldStop()
        {
            if (holdTimer != null) holdTimer.Stop();
        }

        private void TB1_Click(object sender, EventArgs e)
        {
            Stock.Visible = false;
            gpinfo.Visible = false;
            web.Visible = false;
            Board1.Visible = true;
            SetTab(hqmode);
            cur_stock = hqmode != 0 ? Stock : stock1.ShowFrame ? stock1 : stock3.ShowFrame ? stock3 : stock2;
            dView.Focus();
        }

        private void TB2_Click(object sender, EventArgs e)
        {
            OpenChart(true);
        }

        private void TB3_Click(object sender, EventArgs e)
        {
            OpenChart(false);
        }

        private void dView_DoubleClick(object sender, EventArgs e)
        {
            DataGridViewCell cell = dView.CurrentCell;
            if (cell == null) return;
            int index = cell.RowIndex;
            string code = (string)dView.Rows[index].Cells[代码].Value;
            int mark = (int)dView.Rows[index].Cells[市场].Value;
            OpenLarge(code, mark, Stock.ShowFs);
        }

        private void Stock_KeyPress(object sender, KeyPressEventArgs e)
        {
            test_KeyPress(sender, e);
        }

        private void tStock1_DoubleClick(object sender, EventArgs e)
        {
            TB1_Click(sender, e);
        }

        private void Stock_StockClick(object sender, StockEventArgs e)
        {
            cur_stock = Stock;
            Stock.Focus();
        }

        private void zoom_in_Click(object sender, EventArgs e)
        {
            ChartCommand("放大");
        }

        private void zoom_out_Click(object sender, EventArgs e)
        {
            ChartCommand("缩小");
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            ChartCommand("水平放大");
        }

        private void toolStripButton9_MouseDown(object sender, MouseEventArgs e)
        {
            HoldStart(e, "水平放大");
        }

        private void toolStripButton9_MouseUp(object sender, MouseEventArgs e)
        {
            HoldStop();
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            ChartCommand("水平缩小");
        }

        private void toolStripButton10_MouseDown(object sender, MouseEventArgs e)
        {
            HoldStart(e, "水平缩小");
        }

        private void toolStripButton10_MouseUp(object sender, MouseEventArgs e)
        {
            HoldStop();
        }

        private void toolStripButton14_Click(object sender, EventArgs e)
        {
            ChartCommand("左移K线");
        }

        private void toolStripButton14_MouseDown(object sender, MouseEventArgs e)
        {
            HoldStart(e, "左移K线");
        }

        private void toolStripButton14_MouseUp(object sender, MouseEventArgs e)
        {
            HoldStop();
        }

        private void toolStripButton13_Click(object sender, EventArgs e)
        {
            ChartCommand("右移K线");
        }

        private void toolStripButton13_MouseDown(object sender, MouseEventArgs e)
        {
            HoldStart(e, "右移K线");
        }

        private void toolStripButton13_MouseUp(object sender, MouseEventArgs e)
        {
            HoldStop();
        }

        // 刷新: the open contract, or the board's charts and rows, are loaded again.
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            if (Stock.Visible)
            {
                GetStockinfo(GCode, GMark, GZq);
                return;
            }
            if (hqmode == 0)
            {
                setstock1(m_code1);
                setstock2(m_code2);
            }
            timer2_Tick(null, null);
        }

        private void mi7_Click_1(object sender, EventArgs e)
        {
            mi7_Click(sender, e);
        }

        private void stock1_Click(object sender, EventArgs e)
        {
            SetCurrent(stock1);
        }

        private void stock2_Click(object sender, EventArgs e)
        {
            SetCurrent(stock2);
        }

        private void stock3_Click(object sender, EventArgs e)
        {
            SetCurrent(stock3);
        }

        private void stock1_StockClick(object sender, StockEventArgs e)
        {
            SetCurrent(stock1);
        }

        private void stock2_StockClick(object sender, StockEventArgs e)
        {
            SetCurrent(stock2);
        }

        private void stock3_StockClick(object sender, StockEventArgs e)
        {
            SetCurrent(stock3);
        }

        private void stock1_DoubleClick(object sender, EventArgs e)
        {
            OpenLarge(m_code1, m_mark1, true);
        }

        private void stock2_DoubleClick(object sender, EventArgs e)
        {
            OpenLarge(m_code2, m_mark2, true);
        }

        private void stock3_DoubleClick(object sender, EventArgs e)
        {
            OpenLarge(m_code2, m_mark2, false);
        }

        // A row of the grid is dragged by its code onto the board's charts.
        private void dView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || e.Clicks > 1) return;
            DataGridView.HitTestInfo hit = dView.HitTest(e.X, e.Y);
            if (hit.Type != DataGridViewHitTestType.Cell || hit.RowIndex < 0) return;
            string code = (string)dView.Rows[hit.RowIndex].Cells[代码].Value;
            dView.DoDragDrop(code, DragDropEffects.Copy);
        }

        private static void AcceptCode(DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(string)) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void dView_DragEnter(object sender, DragEventArgs e)
        {
            AcceptCode(e);
        }

        private void dView_DragOver(object sender, DragEventArgs e)
        {
            AcceptCode(e);
        }

        private void stock1_DragOver(object sender, DragEventArgs e)
        {
            AcceptCode(e);
        }

        private void stock2_DragOver(object sender, DragEventArgs e)
        {
            AcceptCode(e);
        }

        private void stock3_DragOver(object sender, DragEventArgs e)
        {
            AcceptCode(e);
        }

        private void stock1_DragDrop(object sender, DragEventArgs e)
        {
            setstock1((string)e.Data.GetData(typeof(string)));
        }

        private void stock2_DragDrop(object sender, DragEventArgs e)
        {
            setstock2((string)e.Data.GetData(typeof(string)));
        }

        private void stock3_DragDrop(object sender, DragEventArgs e)
        {
            setstock2((string)e.Data.GetData(typeof(string)));
        }

        // hbar runs over the grid's scrolling columns in pixels (dView's Get… range). The column at
        // its position is brought to the left edge by making its cell current after the last
        // column's: the grid scrolls a current cell into view (Mono ignores HorizontalScrollingOffset).
        private void hbar_ValueChanged(object sender, EventArgs e)
        {
            DataGridViewCell cell = dView.CurrentCell;
            int pos = dView.GetPostion();
            if (cell == null || hbar.Value == pos) return;
            DataGridViewColumn to = null, last = null;
            int x = 0;
            foreach (DataGridViewColumn c in dView.Columns)
            {
                if (!c.Visible || c.Frozen) continue;
                last = c;
                if (to == null && (hbar.Value > pos ? x >= hbar.Value : x + c.Width > hbar.Value)) to = c;
                x += c.Width;
            }
            if (last == null) return;
            DataGridViewRow row = dView.Rows[cell.RowIndex];
            dView.CurrentCell = row.Cells[last.Index];
            dView.CurrentCell = row.Cells[(to ?? last).Index];
        }
    }
}
