/*
 * Handles the quote grid's keys, the chart's paging between contracts, the toolbar toggles, a
 * periodic snapshot of quote values and the window's first-show setup. The grid dView shows dv, a
 * filtered and sorted view over the table dt, and every row is found by 索引: the upper-case code's
 * hash, formatted "D10" and parsed back to an int. test_Shown fills dt from Base.StockBaseList,
 * writes the quotes from Base.data while holding a lock on dt, lays out the grid, numbers the
 * watch list from GPLIST.INI and wires the market buttons to mkClick. RecvCuLi passes server data
 * to DataProcess on the UI thread, and timer3 copies ten quote columns into their "1"-suffixed
 * twins.
 */
namespace FuturesClient
{
    using DataStruct;
    using System;
    using System.Collections;
    using System.Data;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Web.Script.Serialization;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using System.Xml.Serialization;
    
    
    public partial class MainStock : ServerData
    {
        /// <summary>
        /// Delete removes an entry only in the watch list (CurMarket -2), through pm16_Click.
        /// Return does what a double-click does. Ctrl+Down and Ctrl+Up move the current row one
        /// place.
        /// </summary>
        private void dView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.CurMarket == -2)
                {
                    this.pm16_Click(null, null);
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                this.dView_DoubleClick(null, null);
                // Marking the key handled stops the grid's own Return handling, which would move
                // the selection down a row after the double-click action.
                e.Handled = true;
            }
            else
            {
                int num;
                DataRow row;
                int num3;
                // Ctrl+Down swaps the current row with the one shown below it (the grid shows dv,
                // filtered and sorted): the row moves to where the row below stood, after it. The
                // watch list is sorted by 自选, so there the two rows trade their 自选 numbers
                // instead and the table keeps its order for the other views. The row-count check
                // keeps the last row from moving past the end.
                if (((e.Control && (e.KeyCode == Keys.Down)) && (this.dView.CurrentCell != null)) && (this.dv.Count > ((num = this.dView.CurrentCell.RowIndex) + 1))) {
                    // row comes from the view, but num3 is an index into dt.Rows. MoveRow and
                    // SwapZx work on the table, whose order can differ from what the grid shows.
                    row = this.dv[num].Row;
                    num3 = this.dt.Rows.IndexOf(this.dv[num + 1].Row);
                    if (this.CurMarket == -2) this.SwapZx(row, this.dt.Rows[num3]);
                    else this.MoveRow(row, num3);
                    // AcceptChanges commits the removed, inserted or edited rows, so dt holds no
                    // pending row states after the move.
                    this.dt.AcceptChanges();
                    this.dView.Rows[num].Selected = false;
                    // The current cell follows the moved row to its new grid position, so repeated
                    // Ctrl+Down keeps carrying the same contract.
                    this.dView.CurrentCell = this.dView.Rows[num + 1].Cells[this.代码];
                    e.Handled = true;
                }
                // This mirrors Ctrl+Down. The check for an index above 0 keeps the first row from
                // moving up.
                if ((((e.Control && (e.KeyCode == Keys.Up)) && (this.dView.CurrentCell != null)) && ((num = this.dView.CurrentCell.RowIndex) > 0)))
                {
                    row = this.dv[num].Row;
                    num3 = this.dt.Rows.IndexOf(this.dv[num - 1].Row);
                    if (this.CurMarket == -2) this.SwapZx(row, this.dt.Rows[num3]);
                    else this.MoveRow(row, num3);
                    this.dt.AcceptChanges();
                    this.dView.Rows[num].Selected = false;
                    this.dView.CurrentCell = this.dView.Rows[num - 1].Cells[this.代码];
                    e.Handled = true;
                }
            }
        }

        // A DataRow cannot be moved, so its values are copied to a new row, the old row is
        // removed, and the copy is inserted at index.
        private void MoveRow(DataRow row, int index)
        {
            // The new row is filled column by column from the old one, so it carries every value,
            // including the hidden 索引 and "1" columns.
            DataRow row2 = this.dt.NewRow();
            for (int num2 = 0; num2 < this.dt.Columns.Count; num2++) 
            {
                row2[num2] = row[num2];
            }
            // index was taken before the removal, which is what makes one call work in both
            // directions. If the row is at 3 and the target at 4, removing the row shifts the
            // target to 3, and inserting at 4 puts the row after it. If the row is at 5 and the
            // target at 4, the target stays at 4, and inserting at 4 puts the row before it.
            this.dt.Rows.Remove(row);
            this.dt.Rows.InsertAt(row2, index);
        }

        // The watch list is sorted by 自选, a code's line in GPLIST.INI plus one, so two of its rows
        // trade places by trading their numbers and their lines.
        private void SwapZx(DataRow a, DataRow b)
        {
            int i = (int)a[this.自选];
            int j = (int)b[this.自选];
            // The file is read from the process's current directory, the same path test_Shown
            // reads at start-up.
            string s = Directory.GetCurrentDirectory() + "\\GPLIST.INI";
            TStringList slist = new TStringList();
            slist.LoadFromFile(s);
            // 自选 is one more than the line index, so 自选 1 is slist[0]. The two lines are swapped
            // and saved before the row numbers change.
            string str = slist[i - 1];
            slist[i - 1] = slist[j - 1];
            slist[j - 1] = str;
            slist.SaveToFile(s);
            slist.Dispose();
            // After the file is saved, the rows trade numbers. The line order and the 自选 values
            // then still agree, and the next start-up gives the same order.
            a[this.自选] = j;
            b[this.自选] = i;
        }
        
        /// <summary>
        /// F5 or Return flips ShowFs on the chart panel and loads the current contract again.
        /// PageDown and PageUp load the next or previous contract in the grid's order.
        /// </summary>
        private void Stock_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.F5) || (e.KeyCode == Keys.Return))
            {
                TStock stock;
                string cur;
                (stock = this.Stock).ShowFs = !stock.ShowFs;
                // The code is saved before GCode is emptied and is then passed straight to
                // GetStockinfo, so the same contract is requested again with the new display mode.
                cur = this.GCode;
                this.GCode = "";
                this.GetStockinfo(cur, this.GMark, this.GZq);
            }
            else
            {
                string str;
                int num;
                DataTable tb;
                DataRow row;
                DataRow[] rowArray;
                DataRow row2;
                int num2;
                int num3;
                if (e.KeyCode == Keys.Next)
                {
                    // The key is built the same way as 索引 in test_Shown. Null characters become
                    // spaces, the text is trimmed and made upper case, and its hash goes through
                    // "D10". A hash of 12345 gives "0000012345" and parses back to 12345. A
                    // negative hash keeps its sign.
                    str = this.GCode.Replace('\0', ' ').Trim().ToUpper();
                    str = str.GetHashCode().ToString("D10");
                    num = Convert.ToInt32(str);
                    // ToTable copies the view's rows in display order, so i and i + 1 follow what
                    // the user sees, market filter and sort included.
                    tb = this.dv.ToTable();
                    row = null;
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        if ((int)tb.Rows[i][this.索引] == num)
                        {
                            // From the last row, PageDown wraps to the first row of the view.
                            row = ((i + 1) < tb.Rows.Count) ? tb.Rows[i + 1] : tb.Rows[0];
                            break;
                        }
                    }
                    // The current contract is not in the view, for example because the market
                    // filter hides it. Fall back to the full table, stepping from the row's place
                    // in it (序号 is 1-based and renumbered per view by mkClick). When the code is
                    // not found at all, the first view row is used; an empty view pages nowhere.
                    if (row == null)
                    {
                        if ((rowArray = this.dt.Select(this.索引 + "=" + str)).Length <= 0)
                        {
                            if (tb.Rows.Count == 0) return;
                            row = tb.Rows[0];
                        }
                        else
                        {
                            row2 = rowArray[0];
                            num2 = this.dt.Rows.IndexOf(row2);
                            row = ((num2 + 1) < this.dt.Rows.Count) ? this.dt.Rows[num2 + 1] : this.dt.Rows[0];
                        }
                    }
                    // The code and market of the chosen row drive the rest. The old chart data is
                    // cleared before the new contract is requested.
                    str = (string)row[this.代码];
                    num3 = (int)row[this.市场];
                    this.Stock.cleardata();
                    // When the list or board is showing, the chart panel replaces them and becomes
                    // cur_stock before it takes focus.
                    if (!this.Stock.Visible)
                    {
                        this.cur_stock = this.Stock;
                        this.gpinfo.Visible = false;
                        this.Board1.Visible = false;
                        this.Stock.Visible = true;
                    }
                    this.Stock.Focus();
                    this.GetStockinfo(str, num3, this.GZq);
                    // The main client form, when one is attached, is told the new code so it can
                    // follow the selection.
                    if (this.frmClientMain != null)
                    {
                        this.frmClientMain.SetCode(str);
                    }
                }
                // This mirrors PageDown. From the first view row, it wraps to the last one.
                if (e.KeyCode == Keys.Prior)
                {
                    str = this.GCode.Replace('\0', ' ').Trim().ToUpper();
                    str = str.GetHashCode().ToString("D10");
                    num = Convert.ToInt32(str);
                    tb = this.dv.ToTable();
                    row = null;
                    for (int i = 0; i < tb.Rows.Count; i++)
                    {
                        if ((int)tb.Rows[i][this.索引] == num)
                        {
                            row = (i > 0) ? tb.Rows[i - 1] : tb.Rows[tb.Rows.Count - 1];
                            break;
                        }
                    }
                    // Same fallback as PageDown: step back through the full table from the row's
                    // place, wrapping to the last row from the first. When the code is not found,
                    // use the first view row.
                    if (row == null)
                    {
                        if ((rowArray = this.dt.Select(this.索引 + "=" + str)).Length > 0)
                        {
                            row2 = rowArray[0];
                            if ((num2 = this.dt.Rows.IndexOf(row2)) > 0)
                            {
                                row = this.dt.Rows[num2 - 1];
                            }
                            else
                            {
                                row = this.dt.Rows[this.dt.Rows.Count - 1];
                            }
                        }
                        else
                        {
                            if (tb.Rows.Count == 0) return;
                            row = tb.Rows[0];
                        }
                    }
                    str = (string)row[this.代码];
                    num3 = (int)row[this.市场];
                    this.Stock.cleardata();
                    if (!this.Stock.Visible)
                    {
                        this.cur_stock = this.Stock;
                        this.gpinfo.Visible = false;
                        this.Board1.Visible = false;
                        this.Stock.Visible = true;
                    }
                    this.Stock.Focus();
                    this.GetStockinfo(str, num3, this.GZq);
                    if (this.frmClientMain != null)
                    {
                        this.frmClientMain.SetCode(str);
                    }
                }
            }
        }
        
        /// <summary>
        /// Keeps the code-entry box GpKey at the bottom-right corner, 3 pixels from the right edge
        /// and above the bottom bar when that bar is shown.
        /// </summary>
        private void MainStock_SizeChanged(object sender, EventArgs e)
        {
            int h = this.botbar.Visible ? this.botbar.Height : 0;
            if (this.GpKey.Visible)
            {
                this.GpKey.SetBounds((this.ClientRectangle.Width - this.GpKey.Width) - 3, (this.ClientRectangle.Height - this.GpKey.Height) - h, this.GpKey.Width, this.GpKey.Height);
            }
        }
        
        /// <summary>
        /// In hqmode 0 with the single chart hidden, the drawing board is toggled on the first of
        /// stock1, stock2 and stock3 that shows its frame, and on none when none does. Otherwise
        /// the chart panel is brought up in ShowFs mode, if hidden, and its drawing board is
        /// toggled.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            TStock stock2;
            if ((this.hqmode == 0) && !this.Stock.Visible)
            {
                if (this.stock1.ShowFrame)
                {
                    (stock2 = this.stock1).ShowDrawBoard = !stock2.ShowDrawBoard;
                }
                else if (this.stock2.ShowFrame)
                {
                    (stock2 = this.stock2).ShowDrawBoard = !stock2.ShowDrawBoard;
                }
                else if (this.stock3.ShowFrame)
                {
                    (stock2 = this.stock3).ShowDrawBoard = !stock2.ShowDrawBoard;
                }
            }
            else
            {
                if (!this.Stock.Visible)
                {
                    this.cur_stock = this.Stock;
                    this.Board1.Visible = false;
                    this.gpinfo.Visible = false;
                    this.Stock.ShowFs = true;
                    this.Stock.Visible = true;
                }
                this.Stock.Focus();
                (stock2 = this.Stock).ShowDrawBoard = !stock2.ShowDrawBoard;
            }
        }
        
        private void MainStock_Enter(object sender, EventArgs e)
        {
        }
        
        private void MainStock_Leave(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// The clock label is updated on every tick. On every third tick, each row's current quote
        /// values are copied into its "1" columns, so those hold the values seen about three ticks
        /// earlier.
        /// </summary>
        private void timer3_Tick(object sender, EventArgs e)
        {

            DateTime now = DateTime.Now;
            this.ShowTime.Text = now.ToLongTimeString();
            if (++this.Count % 3 == 0)
            {
                // The lock is taken on the table object itself, the same object test_Shown locks
                // with Monitor.Enter. This copy and the quote load there therefore never run
                // together.
                lock (this.dt = this.dt)
                {
                    int i;
                    DataRow row;
                    string[] zz;
                    int k;
                    for (i = 0; i < this.dt.Rows.Count; i++)
                    {
                        (row = this.dt.Rows[i]).BeginEdit();
                        zz = new string[]{ this.最新, this.现手, this.幅度, this.涨跌, this.买量, this.卖量, this.买价, this.卖价, this.最高, this.最低 };
                        for (k = 0; k < zz.Length; k++)
                        {
                            // Each name gets "1" appended, so 最新 is copied into 最新1 and 最低 into
                            // 最低1. These twin columns are hidden in test_Shown.
                            row[zz[k] + "1"] = row[zz[k]];
                        }
                        row.EndEdit();
                    }
                }
                // Count goes back to 0 after each copy, so it cycles 1, 2, 3 and never grows
                // without bound.
                this.Count = 0;
            }
        }
        
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The FuncEdit dialog is shown modally and disposed once it closes. func_Click opens
            // the same dialog.
            FuncEdit fe = new FuncEdit();
            fe.ShowDialog();
            fe.Dispose();
        }
        
        private void func_Click(object sender, EventArgs e)
        {
            FuncEdit fe = new FuncEdit();
            fe.ShowDialog();
            fe.Dispose();
        }
        
        private void Check_Click(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// A digit or an ASCII letter opens the code-entry box with that character already typed.
        /// Esc, when the board is hidden, acts like the TB1 button.
        /// </summary>
        private void info_KeyPress(object sender, KeyPressEventArgs e)
        {
            int ch = (int) e.KeyChar;
            string str = e.KeyChar.ToString();
            str = str.ToUpper();
            // The three ranges are '0'–'9', 'A'–'Z' and 'a'–'z'. Any other key, punctuation
            // included, leaves the box closed.
            if ((((ch >= 0x30) && (ch <= 0x39)) || ((ch >= 0x41) && (ch <= 90))) || ((ch >= 0x61) && (ch <= 0x7a)))
            {
                // The box sits above the bottom bar when the bar is visible, and otherwise at the
                // form's full height.
                int num = this.Height;
                if (this.botbar.Visible)
                {
                    num = this.botbar.Top;
                }
                this.GpKey.SetBounds((this.ClientRectangle.Width - this.GpKey.Width) - 3, num - this.GpKey.Height, this.GpKey.Width, this.GpKey.Height);
                this.GpKey.Visible = true;
                this.KeyCode.Text = str;
                this.KeyCode.Focus();
                // The caret is placed after the typed character, so the next keys are added behind
                // it instead of replacing it.
                this.KeyCode.SelectionStart = 1;
                this.KeyCode.SelectionLength = 0;
            }
            if ((e.KeyChar == '\x001b') && !this.Board1.Visible)
            {
                this.TB1_Click(sender, null);
            }
        }
        
        /// <summary>
        /// Runs once when the window is first shown. It connects the data callback, builds and
        /// fills the quote table, sizes the grid, loads the watch list and market buttons, and
        /// picks the index charts. It then closes the start-up splash and may show a notice.
        /// </summary>
        private void test_Shown(object sender, EventArgs e)
        {
            int i;
            StockBase st;
            string code;
            string str2;
            int num2;
            DataRow[] rowArray;
            DataRow row2;
            Hashtable qq;
            MiniTapAPIQuoteWhole obj2;
            string key;
            DataRow row3;
            string[] zz;
            int num5;
            DateTime time;
            int num7;
            string str4;
            int num8;
            double num9;
            double num10;
            Graphics g;
            int num14;
            SizeF ef;
            SizeF ef2;
            int num17;
            SizeF ef3;
            int num18;
            string[] strArray;
            string f;
            TStringList list;
            string line;
            DataRow[] rowArray2;
            ToolStripSeparator[] tsArray;
            ToolStripButton[] tbns;
            int count;
            string[] strArray4;
            string str20;
            Regex regex;
            string repStr;
            ToolStripItem item;
            DataTable lockedTable = null;
            bool ok;
            fNotice fn;
            try
            {
                // Only on the first run is the data handler created. StockClient's callback is
                // pointed at RecvCuLi, and the connect buttons and label show the connected state.
                if (this.DataCuLi == null)
                {
                    this.DataCuLi = new RecvInvoke(this.DataProcess);
                    Base.StockClient.CuLiHandle = new RecvInvoke(this.RecvCuLi);
                    this.LinkServer.Enabled = false;
                    this.QuitServer.Enabled = true;
                    this.FConnect.Text = this.GetText("已连接");
                    this.FConnect.ForeColor = Color.Green;
                    this.ReLink.Enabled = false;
                }
                // Each contract not yet in dt gets a row. 序号 is its 1-based place in the list, and
                // 自选 0 marks it as not in the watch list. A contract already present, matched by
                // 索引, is skipped.
                for (i = 0; i < Base.StockBaseList.Length; i++)
                {
                    st = Base.StockBaseList[i];
                    code = st.symbol.ToUpper();
                    str2 = code.GetHashCode().ToString("D10");
                    num2 = Convert.ToInt32(str2);
                    rowArray = this.dt.Select(this.索引 + "=" + num2.ToString());
                    if (rowArray.Length == 0)
                    {
                        row2 = this.dt.NewRow();
                        row2[this.序号] = i + 1;
                        row2[this.代码] = st.symbol;
                        row2[this.名称] = this.GetText(st.symbol_name);
                        row2["digit"] = st.digit;
                        row2[this.自选] = 0;
                        row2[this.索引] = num2;
                        this.dt.Rows.Add(row2);
                    }
                }
                
                Base.fm.Title("初始化窗口合约列表");
                ok = false;
                // ok becomes true only when the lock is really taken, so the finally block
                // releases it only in that case.
                try
                {
                    Monitor.Enter(lockedTable = this.dt, ref ok);
                    // The loop runs over a clone because it writes Base.data[key]. Writing to a
                    // Hashtable while enumerating that same table makes the enumerator throw.
                    qq = (Hashtable) Base.data.Clone();
                    foreach (object q in qq.Values)
                    {
                        obj2 = (MiniTapAPIQuoteWhole)q;
                        key = obj2.ContractNoId;
                        Base.data[key] = obj2;
                        if (Base.StockBaseIndex.ContainsKey(key))
                        {
                            st = Base.StockBaseIndex[key];
                            st.LastClose = (float)obj2.QPreSettlePrice;
                            code = st.symbol.ToUpper();
                            str2 = code.GetHashCode().ToString("D10");
                            num2 = Convert.ToInt32(str2);
                            rowArray = this.dt.Select(this.索引 + "=" + num2.ToString());
                            // Quotes are written only when exactly one row matches the contract's
                            // 索引. No match, or two contracts with the same hash, leaves the rows
                            // untouched.
                            if (rowArray.Length == 1)
                            {
                                (row3 = rowArray[0]).BeginEdit();
                                zz = new string[] { this.最新, this.现手, this.幅度, this.涨跌, this.买量, this.卖量, this.买价, this.卖价, this.最高, this.最低 };
                                // The old values move into the "1" columns before the new quote
                                // overwrites them, just as in timer3_Tick.
                                for (num5 = 0; num5 < zz.Length; num5++)
                                {
                                    row3[zz[num5] + "1"] = row3[zz[num5]];
                                }
                                time = Convert.ToDateTime(obj2.DateTimeStamp);
                                row3[this.刷新时间] = time.ToString("HH:mm:ss");
                                // digit sets the number of decimals for prices. A digit of 2 gives
                                // "F2", so 3.14159 is shown as "3.14".
                                num7 = (int)row3["digit"];
                                str4 = "F" + num7.ToString();
                                row3[this.市场] = obj2.market;
                                row3[this.现手] = obj2.QLastQty.ToString();
                                row3[this.开盘] = obj2.QOpeningPrice.ToString(str4);
                                row3[this.最高] = obj2.QHighPrice.ToString(str4);
                                row3[this.最低] = obj2.QLowPrice.ToString(str4);
                                row3[this.最新] = obj2.QLastPrice.ToString(str4);
                                row3[this.昨结] = obj2.QPreSettlePrice.ToString(str4);
                                // A total above 10,000,000 is divided by 10,000 with integer
                                // division and shown in 万. For example, 12,345,678 becomes
                                // "1234万".
                                num8 = (int)obj2.QTotalQty;
                                str2 = num8.ToString("F0");
                                if (num8 > 0x989680)
                                {
                                    num8 /= 0x2710;
                                    str2 = num8.ToString("F0") + "万";
                                }
                                row3[this.成交量] = str2;
                                // 幅度 is the percentage move from the previous settlement and 涨跌 is
                                // the absolute move. A difference under 1E-05 counts as no move.
                                // Last 105 against 100 gives "5.00" and 5. Last 250 against 100 is
                                // a 150 percent move, above 99, so both are shown as 0.
                                num9 = Math.Abs((double)(obj2.QLastPrice - obj2.QPreSettlePrice));
                                if (num9 < 1E-05)
                                {
                                    row3[this.幅度] = 0;
                                    row3[this.涨跌] = 0;
                                }
                                else
                                {
                                    num10 = Math.Abs((double)(((obj2.QLastPrice - obj2.QPreSettlePrice) * 100.0) / obj2.QPreSettlePrice));
                                    if (num10 > 99.0)
                                    {
                                        row3[this.幅度] = 0;
                                        row3[this.涨跌] = 0;
                                    }
                                    else
                                    {
                                        row3[this.幅度] = ((((obj2.QLastPrice - obj2.QPreSettlePrice) * 100.0) / obj2.QPreSettlePrice).ToString("F2"));
                                        row3[this.涨跌] = ((obj2.QLastPrice - obj2.QPreSettlePrice).ToString(str4));
                                        System.Console.WriteLine("100  " + row3[this.幅度]);
                                    }
                                }
                                row3[this.买价] = obj2.QBidPrice.ToString(str4);
                                row3[this.卖价] = obj2.QAskPrice.ToString(str4);
                                row3[this.买量] = obj2.QBidQty;
                                row3[this.卖量] = obj2.QAskQty;
                                row3.EndEdit();
                            }
                        }
                    }
                }
                finally
                {
                    if (ok)
                    {
                        Monitor.Exit(lockedTable);
                    }
                }
                // The grid is bound only after the rows are filled, and the layout below then
                // works on the bound columns.
                this.dView.DataSource = this.dv;
                this.dView.EnableHeadersVisualStyles = false;
                // This Graphics object measures header text for the row height and column widths.
                // It is disposed once the last measurement is done.
                g = this.dView.CreateGraphics();
                num14 = 0;

                // The header font depends on the interface language: Base.t_fontname for zh_cn,
                // MingLing for zh_tw, and "system" for any other.
                if (Base.lg.Lang == "zh_cn")
                {
                    this.dView.ColumnHeadersDefaultCellStyle.Font = new Font(Base.t_fontname, (float)Base.t_width);
                }
                else if (Base.lg.Lang == "zh_tw")
                {
                    this.dView.ColumnHeadersDefaultCellStyle.Font = new Font("MingLing", (float)Base.t_width);
                }
                else
                {
                    this.dView.ColumnHeadersDefaultCellStyle.Font = new Font("system", (float)Base.t_width);
                }

                ef = g.MeasureString(this.GetText("刷新时间"), this.dView.ColumnHeadersDefaultCellStyle.Font, 0x7d0, StringFormat.GenericTypographic);
                // Headers and rows use the same height, the measured height of the translated 刷新时间
                // header plus 4 pixels.
                num14 = Convert.ToInt32(ef.Height) + 4;
                this.dView.ColumnHeadersHeight = num14;
                this.dView.RowTemplate.Height = num14;
                this.dView.ColumnHeadersDefaultCellStyle.ForeColor = Color.Aqua;
                this.dView.Columns[this.现手].DefaultCellStyle.Format = "F0";
                this.dView.Columns[this.序号].DefaultCellStyle.Format = "F0";
                this.dView.Columns[this.买量].DefaultCellStyle.Format = "F0";
                this.dView.Columns[this.卖量].DefaultCellStyle.Format = "F0";
                this.dView.Columns[this.幅度].DefaultCellStyle.Format = "F2";
                // Every column is set to not sortable and right-aligned. Afterwards 序号 is centred
                // and 名称 is left-aligned.
                for (i = 0; i < this.dView.ColumnCount; i++)
                {
                    this.dView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    this.dView.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                this.dView.Columns[this.序号].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dView.Columns[this.名称].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                // h0 to h9 are narrow spacer columns, 10 pixels wide with empty headers.
                for (i = 0; i < 10; i++)
                {
                    str2 = "h" + i.ToString();
                    this.dView.Columns[str2].Width = 10;
                    this.dView.Columns[str2].HeaderText = "";
                }
                // Columns are looked up by the translated header text, so each column name must
                // equal GetText's output. Each width is the measured text plus 10 pixels, and
                // never less than 80.
                string[] array = new string[] { "序号", "最新", "现手", "买价", "卖价", "买量", "卖量", "成交量", "涨跌", "开盘", "最高", "最低", "昨结", "幅度", "刷新时间" };
                for (i = 0; i < array.Length; i++)
                {
                    str4 = this.GetText(array[i]);
                    ef2 = g.MeasureString(str4, this.dView.ColumnHeadersDefaultCellStyle.Font, 0x7d0, StringFormat.GenericDefault);
                    num17 = Convert.ToInt32(ef2.Width) + 10;
                    if (num17 < 80)
                    {
                        num17 = 80;
                    }
                    this.dView.Columns[str4].Width = num17;
                }
                // The name column is sized from a sample string, not from the longest contract
                // name.
                ef3 = g.MeasureString("刷新时间 8888", this.dView.ColumnHeadersDefaultCellStyle.Font, 0x7d0, StringFormat.GenericDefault);
                g.Dispose();
                num18 = Convert.ToInt32(ef3.Width) + 10;
                this.dView.Columns[this.名称].Width = num18;
                this.dView.Columns[this.代码].Width = 150;
                this.dView.Columns[this.成交量].DefaultCellStyle.Format = "F0";
                this.dView.Columns[this.市场].DefaultCellStyle.Format = "F0";
                // A frozen DataGridView column keeps itself and every column to its left in place
                // during horizontal scrolling.
                this.dView.Columns[this.最新].Frozen = true;
                // These columns hold the keys, the market, the decimal count and the
                // previous-value snapshots, which the grid keeps but does not show.
                strArray = new string[] { this.自选, this.市场, this.索引, "time", "short", "digit", this.最新 + "1", this.现手 + "1", this.幅度 + "1", this.涨跌 + "1", this.买量 + "1", this.卖量 + "1", this.买价 + "1", this.卖价 + "1", this.最高 + "1", this.最低 + "1" };
                for (i = 0; i < strArray.Length; i++)
                {
                    this.dView.Columns[strArray[i]].Visible = false;
                }
                // Each line of GPLIST.INI is a code, and its row's 自选 becomes the line index plus
                // one. Blank lines are skipped but still take a number, which keeps 自选 aligned
                // with the line positions SwapZx swaps. Codes not found in dt are ignored.
                f = System.IO.Directory.GetCurrentDirectory() + "\\GPLIST.INI";
                if (System.IO.File.Exists(f))
                {
                    list = new TStringList();
                    list.LoadFromFile(f);
                    for (i = 0; i < list.Count; i++)
                    {
                        // DoEvents lets the window repaint while a long watch list is matched.
                        Application.DoEvents();
                        line = list[i];
                        if (line.Length != 0)
                        {
                            code = line.ToUpper().GetHashCode().ToString("D10");
                            rowArray2 = this.dt.Select(this.索引 + "=" + code);
                            if (rowArray2.Length > 0)
                            {
                                row2 = rowArray2[0];
                                row2.BeginEdit();
                                row2[this.自选] = i + 1;
                                row2.EndEdit();
                            }
                        }
                    }
                    list.Dispose();
                }
                // Each market entry is "id,name". For Chinese languages the name is translated.
                // For other languages, runs of CJK characters in the range 一-龥 are stripped from
                // it.
                Base.fm.Title("初始化窗口市场列表");
                if (Base.marklist.Length > 0)
                {
                    tsArray = new ToolStripSeparator[] { this.ts1, this.ts2, this.ts3, this.ts4, this.ts5, this.ts6, this.ts7, this.ts8 };
                    tbns = new ToolStripButton[] { this.qhbtn1, this.qhbtn2, this.qhbtn3, this.qhbtn4, this.qhbtn5, this.qhbtn6, this.qhbtn7, this.qhbtn8 };
                    // A market list handled by DataProcess before the window opened has already
                    // filled the drop-down; it is built again here, once.
                    this.qhall.DropDownItems.Clear();
                    count = Base.marklist.Length;
                    for (i = 0; i < count; i++)
                    {
                        strArray4 = Base.marklist[i].Split(new char[] { ',' });
                        str20 = strArray4[1];
                        if (Base.lg.Lang.IndexOf("zh_") > -1)
                            str20 = this.GetText(str20);
                        else
                        {
                            regex = new Regex("[一-龥]+");
                            foreach (Match match in regex.Matches(str20))
                            {
                                repStr = match.ToString();
                                str20 = str20.Replace(repStr, "");
                            }
                        }
                        item = this.qhall.DropDownItems.Add(str20);
                        // The market id goes into the item's Tag, which mkClick reads to filter
                        // the view.
                        item.Tag = Convert.ToInt32(strArray4[0]);
                        item.Click += new EventHandler(this.mkClick);
                        // Only the first eight markets also get a toolbar button. Any others are
                        // reachable from the drop-down alone.
                        if (i < tbns.Length)
                        {
                            tbns[i].Text = str20;
                            tbns[i].Tag = item.Tag;
                            // DataProcess may have attached it already; one click runs mkClick once.
                            tbns[i].Click -= new EventHandler(this.mkClick);
                            tbns[i].Click +=new EventHandler(this.mkClick);
                        }
                    }
                    // Buttons and separators beyond the market count are hidden. With three
                    // markets, for example, buttons and separators 4 to 8 disappear.
                    for (i = count; i < tbns.Length; i++)
                    {
                        tsArray[i].Visible = false;
                        tbns[i].Visible = false;
                    }
                }
                if (Base.StockBaseList.Length > 0)
                {
                    // Refreshing at once fills the grid before the timer's first interval elapses.
                    this.timer2_Tick(null, null);
                    this.timer2.Enabled = true;
                }

                // The horizontal scroll bar takes its range and steps from the grid.
                this.hbar.Maximum = this.dView.GetMaximum();
                this.hbar.Minimum = this.dView.GetMinmum();
                this.hbar.SmallChange = this.dView.GetSmallChange();
                this.hbar.LargeChange = this.dView.GetLargeChange();
                this.hbar.Value = 0;
                Base.fm.Title("初始化窗口布局");
                this.t_board.Dock = DockStyle.Fill;
                this.Board.Dock = DockStyle.Fill;
                this.stock2.Dock = DockStyle.Fill;
                this.stock1.PriceFontSize = this.PriceFontSize;
                this.stock2.PriceFontSize = this.PriceFontSize;
                this.stock3.PriceFontSize = this.PriceFontSize;
                this.SetTab(this.hqmode);
                // The first index chart uses the configured StockIndex1 when Base.data has it.
                // Otherwise it uses the first contract whose id contains "HKEX HSI". When there is
                // no such contract, the configured text is passed even if empty.
                f = XmlConfig.Get("StockIndex1");
                ok = true;
                if (f.Length > 0)
                {
                    if (Base.data.ContainsKey(f))
                    {
                        ok = false;
                    }
                }
                if (ok)
                {
                    qq = (Hashtable)Base.data.Clone();
                    foreach (object q in qq.Values)
                    {
                        obj2 = (MiniTapAPIQuoteWhole)q;
                        if (obj2.ContractNoId.IndexOf("HKEX HSI") > -1)
                        {
                            f = obj2.ContractNoId;
                            break;
                        }
                    }
                }
                this.setstock1(f);
                ok = true;
                // The second chart uses StockIndex2 when it is quoted, and otherwise
                // Base.firstcode. It is set only when the chosen code is not empty.
                f = XmlConfig.Get("StockIndex2");
                if (f.Length > 0)
                {
                    if (Base.data.ContainsKey(f))
                    {
                        ok = false;
                    }
                }
                if (ok)
                {
                    f = Base.firstcode;
                }
                if (f.Length > 0)
                {
                    this.setstock2(f);
                }
            }
            catch (Exception exception)
            {
                Funcoins.ShowError(exception);
            }
            Base.fm.Title("初始化窗口完成");
            Base.fm.Hide();
            // Any Opacity above 1 is taken as 1 by WinForms, so this makes the form fully opaque.
            this.Opacity = 100.0;
            // A server notice, when one is set, is shown as a modal dialog owned by this window.
            if (Base.NoticeStr.Length > 0)
            {
                fn = new fNotice();
                fn.Owner = this;
                fn.notice.Text = Base.NoticeStr;
                fn.ShowDialog();
                fn.Dispose();
            }
        }
        
        /// <summary>
        /// A Tag of -1 shows every market and sets CurMarket to 0. A Tag of 0 or more filters the
        /// view to that market and stores it in CurMarket. Either way the sort is cleared.
        /// </summary>
        private void mkClick(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            int qid = Convert.ToInt32(item.Tag);
            if (qid == -1)
            {
                this.CurMarket = 0;
                this.dv.RowFilter = "[" + this.市场 + "]>-1";
                this.dv.Sort = "";
            }
            if (qid > -1)
            {
                this.dv.RowFilter = "[" + this.市场 + "]=" + qid.ToString();
                this.dv.Sort = "";
                this.CurMarket = qid;
            }
            // 序号 is renumbered in display order after the filter changes. Row 1 of a filtered
            // market reads 1, whatever its place in dt. The timer2 refresh then runs at once.
            for (int i = 0; i < this.dView.Rows.Count; i++)
            {
                this.dView.Rows[i].Cells[this.序号].Value = (i + 1).ToString();
            }
            this.dView.Focus();
            this.timer2_Tick(null, null);
        }

        /// <summary>
        /// The data callback may arrive on a worker thread. There, DataProcess is queued on the UI
        /// thread with BeginInvoke, which returns at once without waiting. On the UI thread it runs
        /// directly.
        /// </summary>
        private void RecvCuLi(int Command, byte[] buf)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new RecvInvoke(this.DataProcess), new object[]{ Command, buf });
            }
            else
            {
                this.DataProcess(Command, buf);
            }
        }
    }
}
