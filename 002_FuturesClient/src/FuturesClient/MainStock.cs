/*
 * Event handlers of the market-data form run a timed refresh cycle, a code-lookup popup, period
 * and view switches, board grid styling and a watchlist. On each timer tick requests are sent to
 * the server. The set sent depends on which view is visible: the single-contract view Stock, the
 * multi-contract layout (hqmode 0) or the board grid Board1. Shared fields GCode, GMark and GZq
 * hold the current contract, market and period, and the table dt holds every contract row. Most
 * handlers bring Stock forward the same way: if it is hidden they hide gpinfo and Board1, set
 * cur_stock, show Stock and then focus it. The watchlist is kept both as the GPLIST.INI file in
 * the current directory and as positions in dt's 自选 column, and those positions must match the
 * file's line order.
 */
#define _DDE
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Data;
using System.Drawing.Printing;
using System.Collections;
using System.Windows.Forms;
using MParray = System.Collections.Hashtable;

namespace FuturesClient
{
    /// <summary>
    /// MainStock 股票行情分析系统
    /// </summary>
    public partial class MainStock : ServerData
	{
		
		/// <summary>
		/// Sends the periodic refresh requests for whatever is on screen. It is also called
		/// directly from dView_Scroll with null arguments, so it must not use sender or e.
		/// </summary>
		private void timer2_Tick(object sender, EventArgs e)
		{
            // All requests of one tick are sent while lock1 is held, so any other holder of the
            // same lock waits until the whole batch has gone out.
            lock (lock1)
            {
                // With no client or no connection the tick does nothing, and nothing is queued for
                // a later tick.
                if (Base.StockClient == null) return;
                if (!Base.StockClient.Connect) return;

                // While the single view is visible only its requests go out and the method returns
                // early, so the multi-contract and board requests below are skipped.
                if (Stock.Visible == true)   //发送每报时间请求
                {
                    // The code travels as ASCII bytes, so any non-ASCII character in GCode would
                    // be sent as '?'.
                    byte[] bytes = System.Text.Encoding.ASCII.GetBytes(GCode);
                    Base.StockClient.SendBytes(bytes, DataStruct.Command.TIMEUPDATE);
                 
                    // In intraday mode one minute-series request is sent, with len and starttime 0
                    // and overtime 1.
                    if (Stock.ShowFs)
                    {
                        DataStruct.StockHistory request = new DataStruct.StockHistory();
                        request.mark = GMark;		//300
                        request.stockcode = GCode;		//000001
                        request.StockType = DataStruct.StockDataType.tMinute;
                        request.len = 0;
                        request.starttime = 0;
                        request.overtime = 1;
                        Base.StockClient.SendStruct(request, DataStruct.Command.ReqTStockHistoryData);
                    }
                    else
                    {
                        // The two mode checks are independent: mode 0 with show false sends no
                        // K-line request, and mode 0 and mode 1 never both apply.
                        if (mode == 0 && show)
                        {
                            DataStruct.StockHistory request = new DataStruct.StockHistory();
                            request.mark = GMark;		//300
                            request.stockcode = GCode;		//000001

                            // The data type is GZq divided by 8 in integer division. For example,
                            // GZq 9 gives type 1 and GZq 5 gives type 0.
                            request.StockType = (DataStruct.StockDataType)(GZq / 8);
                            request.overtime = 1;
                            Base.StockClient.SendStruct(request, DataStruct.Command.ReqTStockHistoryData);
                        }
                        if (mode == 1)
                        {
                            DataStruct.StockHistory request = new DataStruct.StockHistory();
                            request.mark = GMark;		//300
                            request.stockcode = GCode;		//000001

                            request.StockType = (DataStruct.StockDataType)(GZq / 8);
                            // Mode 1 differs from mode 0 by putting the period plus HTRIGHT in
                            // overtime and setting len and starttime explicitly.
                            request.overtime = GZq + HTRIGHT;
                            request.starttime = 0;
                            request.len = 0;
                            Base.StockClient.SendStruct(request, DataStruct.Command.ReqTStockHistoryData);
                        }
                    }
                    // The tick (buy/sell levels) request goes out on every tick while Stock is
                    // visible, in both intraday and K-line mode.
                    DataStruct.StockHistory request1 = new DataStruct.StockHistory();  //买卖档
                    request1.mark = GMark;		//300
                    request1.stockcode = GCode;		//000001
                    request1.StockType = DataStruct.StockDataType.tTick;
                    // len asks for as many tick lines as the view currently shows.
                    request1.len = this.Stock.TickLines;
                    request1.starttime = 0;
                    request1.overtime = 0;
                    Base.StockClient.SendStruct(request1, DataStruct.Command.ReqTStockHistoryData);

                    return;
                }

                // hqmode 0 is the multi-contract layout. The tick request below always uses the
                // second contract's code, even when only stock3 shows its board.
                if (hqmode == 0)
                {
                    if (stock2.ShowBoard || stock3.ShowBoard)
                    {
                        DataStruct.StockHistory request1 = new DataStruct.StockHistory();  //买卖档
                        request1.mark = m_mark2;		//300
                        request1.stockcode = m_code2;		//000001
                        request1.StockType = DataStruct.StockDataType.tTick;
                        request1.len = stock2.TickLines;
                        request1.starttime = 0;
                        request1.overtime = 0;
                        Base.StockClient.SendStruct(request1, DataStruct.Command.ReqTStockHistoryData);
                    }
                    // Both m_code1 and m_code2 must be non-null strings because their Length is
                    // read. An empty code skips its requests.
                    if (m_code1.Length > 0)
                    {
                        DataStruct.StockHistory request = new DataStruct.StockHistory();
                        request.mark = m_mark1;		//300
                        request.stockcode = m_code1;		//000001
                        request.StockType = DataStruct.StockDataType.tMinute;
                        request.len = 0;
                        request.starttime = 0;
                        request.overtime = 1;
                        Base.StockClient.SendStruct(request, DataStruct.Command.ReqTStockHistoryData);

                    }
                    if (m_code2.Length > 0)
                    {
                        // When both panels show the same code the minute series is requested only
                        // once.
                        if (m_code1 != m_code2)
                        {
                            DataStruct.StockHistory request = new DataStruct.StockHistory();
                            request.mark = m_mark2;		//300
                            request.stockcode = m_code2;		//000001
                            request.StockType = DataStruct.StockDataType.tMinute;
                            request.len = 0;
                            request.starttime = 0;
                            request.overtime = 1;
                            Base.StockClient.SendStruct(request, DataStruct.Command.ReqTStockHistoryData);
                        }
                        // Only the second contract gets a K-line request, and it uses the shared
                        // period GZq.
                        DataStruct.StockHistory request2 = new DataStruct.StockHistory();
                        request2.mark = m_mark2;		//300
                        request2.stockcode = m_code2;		//000001

                        request2.StockType = (DataStruct.StockDataType)(GZq / 8);
                        request2.overtime = 1;
                        Base.StockClient.SendStruct(request2, DataStruct.Command.ReqTStockHistoryData);
                    }
                }

                // This runs for any hqmode, but it is reached only when Stock is hidden, because
                // the single-view branch returns earlier.
                if (Board1.Visible == true)
                {
                    Base.StockClient.SendCommand(DataStruct.Command.ReqTAllBoardData);   //发送请求成分股数据
                }
            }
            
		}
		/// <summary>
		/// Clicking the panel closes the lookup popup and sets KeyPreview back to true, as every
		/// other path that closes the popup does.
		/// </summary>
		private void panel6_Click(object sender, EventArgs e)
		{
			GpKey.Visible = false;
			KeyPreview = true;
		}



		/// <summary>
		/// Digits and ASCII letters open the lookup popup with that character already typed. Escape
		/// leaves the current view through TB1_Click. Other keys do nothing here.
		/// </summary>
		private void test_KeyPress(object sender, KeyPressEventArgs e)
		{
            int i = e.KeyChar;
            string str = e.KeyChar.ToString();
            str = str.ToUpper();
            if ((i >= 48 && i <= 57) || (i >= 'A' && i <= 'Z') || (i >= 'a' && i <= 'z'))
            {
                // The popup sits 3 pixels in from the right edge of the client area, with its
                // bottom on top of botbar when botbar shows, otherwise at the form height. For
                // example, a client width of 1000 and a popup width of 200 put it at x = 797.
                int h = this.Height;
                if (botbar.Visible) h = botbar.Top;
                GpKey.SetBounds(this.ClientRectangle.Width - GpKey.Width - 3, h - GpKey.Height, GpKey.Width, GpKey.Height);
                GpKey.Visible = true;
                GpKey.BringToFront();
                // Setting the text raises KeyCode_TextChanged, which fills the match list from
                // this first character.
                KeyCode.Text = str;   //自动输入数字
                KeyCode.Focus();
                // The text holds exactly one character here, so position 1 puts the caret after
                // it.
                KeyCode.SelectionStart = 1;   //设置光标位置 到最后
                KeyCode.SelectionLength = 0;
            }
            // Escape (code 27) is ignored while the board is visible, and otherwise goes to
            // TB1_Click with a null event argument.
            if (e.KeyChar == 27)
            {
                if (Board1.Visible) return;
                TB1_Click(sender, null);
                return;
            }
		}

		/// <summary>
		/// Rebuilds the popup's match list from the typed text each time it changes, and closes the
		/// popup when the text becomes empty.
		/// </summary>
		private void KeyCode_TextChanged(object sender, EventArgs e)
		{
			// The upper-cased key is taken before Text is rewritten and is what the filter uses.
			string key = KeyCode.Text.ToUpper();

            // Deleting the last character closes the popup in the same way Escape does.
            if (KeyCode.Text.Length == 0) 
            {
                KeyPreview = true;
                GpKey.Visible = false;
                return;
            }
            // This assignment can raise TextChanged again. Either way the list is built from the
            // same upper-case key, so the result is the same.
            KeyCode.Text = KeyCode.Text.ToUpper();

            // Replacing Text moves the caret, so it is put back at the end for further typing.
            KeyCode.SelectionStart = KeyCode.Text.Length;   //设置光标位置 到最后
            KeyCode.SelectionLength = 0;

            GpListBox.Items.Clear();
            // zz is the padding source. Each code is padded with spaces to HTLEFT characters, so a
            // code longer than HTLEFT, or an HTLEFT longer than zz, makes Substring throw.
            string zz = "                                                       ";
            // The typed text is matched anywhere inside the code column. Single quotes are doubled
            // so a quote in the input cannot end the filter string early, and the pattern's own
            // characters [ ] * % are bracketed so they match as typed.
            DataRow[] rows = dt.Select("[" + 代码 + "] like '%" + System.Text.RegularExpressions.Regex.Replace(key, @"[\[\]*%]", "[$0]").Replace("'", "''") + "%'");

            for (int i = 0; i < rows.Length; i++)
            {
                string str = (string)rows[i][代码];
                // For example, with HTLEFT 10 a six-character code gets four spaces and then the
                // name. GPDouble cuts the name back out at that same offset.
                string st = str+zz.Substring(0,HTLEFT-str.Length) + (string)rows[i][名称];
                GpListBox.Items.Add(st);
            }
            // The first match is preselected so that Enter opens it without any arrow key.
            if (GpListBox.Items.Count > 0) GpListBox.SelectedIndex = 0;
		}

		/// <summary>
		/// Escape only closes the popup. Enter closes it and opens the selected entry through
		/// GPDouble.
		/// </summary>
		private void KeyCode_KeyDown(object sender, KeyEventArgs e)
		{
			Keys k = e.KeyCode;
			if (k == Keys.Escape)
			{
				KeyPreview = true;
				GpKey.Visible = false;
			}
			if (k == Keys.Enter)
			{
				GpKey.Visible = false;
				KeyPreview = true;
				GPDouble(sender, null);
				return;
			}
		}

		/// <summary>
		/// Opens the contract chosen in the popup list in the single view, using the current period
		/// GZq.
		/// </summary>
		private void GPDouble(object sender, EventArgs e)
		{
			int k = GpListBox.SelectedIndex;
			// With nothing selected (index -1) the popup stays as it is.
			if (k == -1) return;

			string str = (string)GpListBox.SelectedItem;
            // The name is the text after the code column, which KeyCode_TextChanged pads to HTLEFT.
			// The row is looked up by name, not code, so when two contracts share a name the first
			// match is opened.
			DataRow[] rows = dt.Select(名称 + "='" + str.Substring(HTLEFT).Replace("'", "''") + "'");
			if (rows.Length > 0)
			{
				// The single view becomes the current chart, and the information panel and board
				// are hidden before Stock is shown.
				cur_stock = Stock;
        		gpinfo.Visible = false;
				Board1.Visible = false;
                Stock.Visible = true;
				Stock.Focus();

                string Gcode = (string)rows[0][代码];
                // The 代码 column must hold a string and the 市场 column a boxed int, or these casts
                // throw.
                int Mark = (int)rows[0][市场];

                // The period is left unchanged, so the contract opens in whatever period was last
                // chosen.
                GetStockinfo(Gcode, Mark,GZq);

				GpKey.Visible = false;
				KeyPreview = true;
			}
		}
        #region 周期
        /// <summary>
        /// The menu item's own text names what is passed to LoadWfc. Nothing happens when no
        /// current item is set on Stock.
        /// </summary>
        private void LoadWfc_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            
             if (Stock.curgs != null) Stock.curgs.LoadWfc(mi.Text); 
        }

        /// <summary>
        /// Same as LoadWfc_Click, but the name is taken from the tooltip text instead of the
        /// caption.
        /// </summary>
        private void LoadWfc2_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            if(Stock.curgs !=null) Stock.curgs.LoadWfc(mi.ToolTipText);
        }

        /// <summary>
        /// Menu items and toolbar buttons both carry the period number in Tag and both go through
        /// showkzq. A null Tag converts to 0.
        /// </summary>
        private void ZhouQi_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            int kz = Convert.ToInt32(mi.Tag);
            showkzq(kz);
        }

        private void TB6_Click(object sender, EventArgs e)
        {
            ToolStripButton tb=(ToolStripButton)sender;
            int zq = Convert.ToInt32(tb.Tag);
            showkzq(zq);
        }

        /// <summary>
        /// Selects period zq: it marks the matching button and menu item, then either reloads the
        /// second panel of the multi-contract layout or reloads the single view with the new
        /// period.
        /// </summary>
        private void showkzq(int zq)
        {
            // Every item whose Tag equals zq is checked and every other item is cleared, so two
            // items sharing a Tag would both show as checked.
            ToolStripMenuItem[] mi ={ mzq1, mzq2, mzq3, mzq4, mzq5,mzq6,
                                 mzq7,mzq8,mzq9,mzq10,mzq11};
            ToolStripButton[] tb ={ TB6, TB7, TB8, TB9, TB10,TB11,TB12,TB13,TB14,TB15,tb30};
            for (int i = 0; i < tb.Length; i++)
            {
                int zqm = Convert.ToInt32(tb[i].Tag);
                tb[i].Checked = (zqm == zq);
            }
            for (int i = 0; i < mi.Length; i++)
            {
                int zqm = Convert.ToInt32(mi[i].Tag);
                mi[i].Checked = (zqm == zq);
            }
            // In multi-contract mode with the board showing, only the shared period changes and the
            // second panel reloads; the single view is left untouched.
            if (hqmode == 0 && !Stock.Visible)  //多股同列
            {
                 GZq = zq;
                 setstock2(m_code2);
                 return;
            }

            // GCode is emptied while the target is chosen, and s carries the code on to
            // GetStockinfo.
            string s = GCode;
            GCode = "";
            // When the board is showing, the selected row's code and market replace the current
            // ones, so the new period opens that row's contract.
            if (Board1.Visible)
            {
                DataGridViewCell cell = dView.CurrentCell;
                // With the board visible but no row selected, the method returns with GCode put
                // back.
                if (cell == null) { GCode = s; return; }
                int index = cell.RowIndex;
                // The board's 代码 cell must be a string and its 市场 cell a boxed int.
                s = (string)dView.Rows[index].Cells[代码].Value;
                GMark = (int)dView.Rows[index].Cells[市场].Value;
            }
             if (Stock.Visible == false)
             {
                 gpinfo.Visible = false;
                 Board1.Visible = false;
                 cur_stock = Stock;
                 Stock.Visible = true;
             }
             Stock.Focus();
             // A period change always needs the K-line view, so intraday mode is switched off and
             // the old K-line data is cleared before the new request.
             if(Stock.ShowFs) Stock.ShowFs = false;
             Stock.K_cleardata();
              GetStockinfo(s, GMark,zq);
        }
        #endregion
        /// <summary>
        /// Sets the number of indicator windows from the menu item's Tag, which must be a string
        /// holding a number. It then shows the single view in K-line mode.
        /// </summary>
        private void TechW_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            string techw=(string)mi.Tag;
            int tw=Convert.ToInt32(techw);
            Stock.TechWindows = tw;
             if (Stock.Visible == false)
            {
                gpinfo.Visible = false;
                Board1.Visible = false;
                cur_stock = Stock;
                Stock.Visible = true;
            }
            Stock.Focus();

            if (Stock.ShowFs) Stock.ShowFs = false;
        }

        /// <summary>
        /// The clicked menu caption is handed to Stock as a command name.
        /// </summary>
        private void CmdClick (object sender, EventArgs e)
        {
	        ToolStripMenuItem mi = (ToolStripMenuItem)sender;
	        Stock.Command (mi.Text);
        }

        /// <summary>
        /// Enter on the board acts as a double-click. F5 opens the selected board row in the single
        /// view's intraday mode.
        /// </summary>
        private void dView_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) dView_DoubleClick(sender, null);
            // F5 is ignored when the board is hidden or no cell is current.
            if (e.KeyCode == Keys.F5)
            {
                if (!Board1.Visible) return;
                DataGridViewCell cell = dView.CurrentCell;
                if (cell == null) return;
                int index = cell.RowIndex;
                string Gcode = (string)dView.Rows[index].Cells[代码].Value;
                int Mark = (int)dView.Rows[index].Cells[市场].Value;
                Stock.cleardata();
                if (Stock.Visible == false)
                {
                    gpinfo.Visible = false;
                    Board1.Visible = false;
                    cur_stock = Stock;
                    Stock.Visible = true;
                }
                Stock.Focus();
                Stock.ShowFs = true;
                GetStockinfo(Gcode, Mark,GZq);
            }
        }
      
        /// <summary>
        /// Down-arrow in the lookup box moves the list selection one row down, stopping at the last
        /// row, while focus stays in the text box.
        /// </summary>
        private void KeyCode_MyKeyDown(object sender, EventArgs e)
        {
            int total= GpListBox.Items.Count;  
            if (total - 1 > GpListBox.SelectedIndex)
            {
                GpListBox.SelectedIndex = GpListBox.SelectedIndex + 1;
            }
            KeyCode.SelectionStart = KeyCode.Text.Length;   //设置光标位置 到最后
        }

        /// <summary>
        /// Up-arrow moves the list selection one row up, stopping at the first row.
        /// </summary>
        private void KeyCode_MyKeyUp(object sender, EventArgs e)
        {
            int item = GpListBox.SelectedIndex;
            if (item > 0)
            {
                GpListBox.SelectedIndex = GpListBox.SelectedIndex - 1;
            }
            KeyCode.SelectionStart = KeyCode.Text.Length+1;   //设置光标位置 到最后        
           
        }

        // The cell fonts are made once: formatting runs for every cell on every paint.
        private System.Drawing.Font nameFont, cellFont;

        /// <summary>
        /// Styles every board cell by its column name. Every cell first gets right alignment and a
        /// grey selection background, and later branches override these. Price columns are coloured
        /// against 昨结, change columns by sign, and tracked columns are shown blue when they differ
        /// from their companion column.
        /// </summary>
        private void dView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            string key = dView.Columns[e.ColumnIndex].Name;
            // The fonts are created the first time they are needed and then reused, so later
            // changes to Base's font settings do not reach the grid.
            e.CellStyle.SelectionBackColor = Color.FromArgb(75, 75, 75);
            e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            if (key == 名称)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                e.CellStyle.Font = nameFont ?? (nameFont = new System.Drawing.Font(Base.t_fontname, Base.t_width));
            }
            else
                e.CellStyle.Font = cellFont ?? (cellFont = new System.Drawing.Font(Base.p_fontname, 12));

            if (key == 序号)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // The 代码 column and any other of the first three columns are yellow on black. The
            // second case returns at once because its selection colour is already set.
            if (key == 代码)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                e.CellStyle.BackColor = Color.Black;
                e.CellStyle.ForeColor = Color.Yellow;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
            }
            else
            if (e.ColumnIndex < 3)
            {
                e.CellStyle.BackColor = Color.Black;
                e.CellStyle.ForeColor = Color.Yellow;
                e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                return;
            }
            else
            {
                // A column with an empty name gets plain white on black and no further styling.
                if (key.Length == 0)
                {
                    e.CellStyle.BackColor = Color.Black;
                    e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                    return;
                }
                // ss is a space-joined list of price column names. IndexOf is a substring test, so
                // any key that is part of a listed name also counts as a price column.
                string ss = 开盘 + " " + 最高 + " " + 最低 + " " + 最新 +
                            " " + 买量 + " " + 卖量 + " " + 买价 + " " + 卖价;
                if (ss.IndexOf(key) > -1)
                {
                    // A row whose 昨结 is DBNull is shown white on black and returns before the
                    // change highlight below.
                    object o = dView.Rows[e.RowIndex].Cells[昨结].Value;
                    if (o is DBNull)
                    {
                        e.CellStyle.BackColor = Color.Black;
                        e.CellStyle.ForeColor = Color.White;
                        return;
                    }
                    // 昨结 must convert to a number. A price cell that is null or empty counts as 0.
                    double zrjs = Convert.ToDouble(dView.Rows[e.RowIndex].Cells[昨结].Value);
                    object oo = dView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    double val = 0;
                    if (oo != null)
                    {
                        string z1 = oo.ToString();
                        if (z1.Length > 0) val = Convert.ToDouble(z1);
                    }
                    // Higher than 昨结 is red and lower is green. Zero is tested last, so a price of
                    // 0 with 昨结 at 3500 ends up white even though the previous line made it green.
                    if (val > zrjs) e.CellStyle.ForeColor = Color.Red;
                    if (val < zrjs) e.CellStyle.ForeColor = Color.FromArgb(0, 231, 0);
                    if (val == zrjs || val == 0) e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Black;
                    e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                }
                else if (key == 幅度 || key == 涨跌)
                {
                    // 幅度 and 涨跌 are coloured by sign alone: positive red, negative green, zero or
                    // empty white.
                    object oo = dView.Rows[e.RowIndex].Cells[key].Value;
                    if (oo is DBNull)
                    {
                        e.CellStyle.BackColor = Color.Black;
                        e.CellStyle.ForeColor = Color.White;
                        return;
                    }
                    string z1;
                    double val = 0;
                    if (oo != null)
                    {
                        z1 = oo.ToString();
                        if (z1.Length > 0) val = Convert.ToDouble(z1);
                    }
                    if (val > 0) e.CellStyle.ForeColor = Color.Red;
                    if (val < 0) e.CellStyle.ForeColor = Color.FromArgb(0, 231, 0);
                    if (val == 0) e.CellStyle.ForeColor = Color.White;
                    e.CellStyle.BackColor = Color.Black;
                }
                else
                {
                    // Any other named column is white on black. A key that is part of the 成交量 name
                    // is dark yellow instead and returns, so it never gets the change highlight.
                    e.CellStyle.BackColor = Color.Black;
                    e.CellStyle.ForeColor = Color.White;
                    string s1 = 成交量;
                    if (s1.IndexOf(key) > -1)
                    {
                        e.CellStyle.ForeColor = Color.FromArgb(192, 192, 0);
                        e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
                        return;
                    }
                }
                // Price and change columns fall through to this step. Keys are wrapped in brackets
                // so that only whole column names in the list match.
                try
                {
                    //设置代码 选中状态
                    string s = "[" + key + "]";
                    string ss1 = "[" + 最新 + "][" + 现手 + "][" + 幅度 + "][" + 涨跌 + "][" + 买量 + "][" + 卖量 + "][" + 买价 + "][" + 卖价 + "][" + 最高 + "][" + 最低 + "]";
                    if (ss1.IndexOf(s) > -1)
                    {
                        object ocode = dView.Rows[e.RowIndex].Cells[key].Value;
                        // Each tracked column is compared with the column of the same name plus
                        // "1". When the two texts differ the cell turns blue with white text.
                        object ovalue = dView.Rows[e.RowIndex].Cells[key + "1"].Value;
                        if (ocode is DBNull || ovalue is DBNull)
                        {
                            return;
                        }
                        string code1 = ocode.ToString();
                        string value1 = ovalue.ToString();

                        if (code1 != value1)
                        {
                            e.CellStyle.BackColor = Color.FromArgb(0, 97, 255);
                            e.CellStyle.SelectionBackColor = e.CellStyle.BackColor;
                            e.CellStyle.ForeColor = Color.White;
                        }
                        else
                            e.CellStyle.BackColor = Color.Black;
                    }
                }
                catch (Exception e1)
                {
                    // An error here, for example a missing companion column, is reported through
                    // ShowError and the cell keeps the colours set so far.
                    DataStruct.Funcoins.ShowError(e1);
                }
            }
            // This keeps selected text in the same colour as unselected text for every branch that
            // reaches the end.
            e.CellStyle.SelectionForeColor = e.CellStyle.ForeColor;
        }

        /// <summary>
        /// Refreshes the data after a larger scroll and keeps the separate scrollbar hbar in step
        /// with the grid.
        /// </summary>
        private void dView_Scroll(object sender, ScrollEventArgs e)
        {
            int linenow = dView.FirstDisplayedScrollingRowIndex;
            // A refresh is sent only when the first visible row is more than 3 rows from the one
            // at the last refresh. For example, from topline 10, row 14 triggers a refresh but row
            // 13 does not.
            if (topline != linenow && Math.Abs(linenow - topline) > 3)
            {
                topline = dView.FirstDisplayedScrollingRowIndex;
                timer2_Tick(null, null);
            }
            // Range and step sizes are set before Value, because a scrollbar throws when Value is
            // set outside its current range.
            hbar.Maximum = dView.GetMaximum();
            hbar.Minimum = dView.GetMinmum();
            hbar.SmallChange = dView.GetSmallChange();
            hbar.LargeChange = dView.GetLargeChange();
            hbar.Value = dView.GetPostion();
        }

        private void dView_SizeChanged(object sender, EventArgs e)
        {
            hbar.Maximum = dView.GetMaximum();
            hbar.Minimum = dView.GetMinmum();
            hbar.SmallChange = dView.GetSmallChange();
            hbar.LargeChange = dView.GetLargeChange();
            hbar.Value = dView.GetPostion();
        }

        /// <summary>
        /// Paints row header cells (column -1) with every part except ContentBackground, and
        /// Handled stops the default painting for those cells.
        /// </summary>
        private void dView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == -1)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border |
                    DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon |
                    DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);
                e.Handled = true;
            }
        }
        /// <summary>
        /// After the watchlist dialog reports a change, every 自选 position is reset to 0 and then
        /// rebuilt from the file's line order, so line i gets position i + 1.
        /// </summary>
        private void zxsetup_Click(object sender, EventArgs e)
        {
            zxsetup dlg = new zxsetup();
            dlg.Owner = this;
            dlg.dt = dt;
            dlg.ShowDialog();
            // If the dialog made no change, the table is left as it is.
            if (dlg.modi == true)
            {
                DataRow[] rows = dt.Select(自选 + ">0");  //清空自选股
                for (int i=0;i<rows.Length;i++)
                {
                    rows[i].BeginEdit();
                    rows[i][自选] = 0;
                    rows[i].EndEdit();
                }
              

                //重新设置自选股
                string s = Directory.GetCurrentDirectory() + "\\GPLIST.INI";
                if (File.Exists(s))
                {
                    TStringList slist = new TStringList();
                    slist.LoadFromFile(s);
                    for (int i = 0; i < slist.Count; i++)
                    {
                        // DoEvents lets other handlers, such as timer ticks, run between lines
                        // while the list is rebuilt.
                        Application.DoEvents();
                        // The watchlist file holds codes, and the table's index column holds each
                        // upper-cased code's string hash as a ten-digit number. The same conversion
                        // is used here, in pm15_Click and in dp1_Click, so all three must stay in
                        // step.
                        // String.GetHashCode is not promised to be stable across runtimes.
                        string key = slist[i].ToUpper().GetHashCode().ToString("D10");
                        // A code with no matching row is skipped, which leaves a gap in the
                        // positions. A code listed twice gets the position of its later line.
                        DataRow[] rows1 = dt.Select(索引 + "=" + key);
                        if (rows1.Length > 0)
                        {
                            DataRow row = rows1[0];
                            row.BeginEdit();
                            row[自选] = i + 1;
                            row.EndEdit();
                        }
                    }
                    slist.Dispose();
                }
            }
            dlg.Dispose();
        }
        /// <summary>
        /// 保存代码列表
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            // Writes one "code name" line per table row, in table order. Both columns must hold
            // strings, since DBNull fails the cast.
            if(sfd.ShowDialog()==DialogResult.OK)
            {
                string s=sfd.FileName;
                TStringList slist = new TStringList();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row=dt.Rows[i];
                    slist.Add((string)row[代码]+" "+(string)row[名称]);
                }
                // When the table is empty no file is written at all.
                if(slist.Count>0)slist.SaveToFile(s);
            }

        }
        /// <summary>
        /// Shows the single view, entering intraday mode only if the view was hidden, and then
        /// toggles PR10.
        /// </summary>
        private void TB10_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                Board1.Visible = false;
                gpinfo.Visible = false;
                cur_stock = Stock;
                Stock.ShowFs = true;
                Stock.Visible = true;
            }
            Stock.Focus();                           
            Stock.PR10 = !Stock.PR10;
        }

        /// <summary>
        /// Steps to the next period for the board's selected row, or for the current contract when
        /// no row is selected or the board is hidden.
        /// </summary>
        private void View6_Click(object sender, EventArgs e)
        {
            string Gcode = GCode;
            int mark = GMark;
            if (Board1.Visible)
            {
            DataGridViewCell cell = dView.CurrentCell;
            if (cell != null)
            {
                int index = cell.RowIndex;
                Gcode = (string)dView.Rows[index].Cells[代码].Value;
                mark = (int)dView.Rows[index].Cells[市场].Value;
            }
            }
            if (Stock.Visible == false)
            {
                Board1.Visible = false;
                gpinfo.Visible = false;
                Stock.ShowFs = false;
                cur_stock = Stock;
                Stock.Visible = true;                
            }
            Stock.Focus();
            Stock.ShowFs =false;  //不允许分时线

            // Periods cycle from 0 to 9: for example, 4 becomes 5 and 9 wraps to 0.
            int zq = GZq + 1;
            if (zq > 9) zq = 0;
             GetStockinfo(Gcode, mark,zq);
        }

        /// <summary>
        /// Shows the single view and toggles between intraday and K-line mode.
        /// </summary>
        private void View7_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                Stock.Visible = true;
                Board1.Visible = false;
                gpinfo.Visible = false;
            }
            Stock.Focus();
            Stock.ShowFs = !Stock.ShowFs;
        }
        /// <summary>
        /// Shows the single view and toggles its board panel.
        /// </summary>
        private void View8_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                Stock.Visible = true;
                Board1.Visible = false;
                gpinfo.Visible = false;
            }
            Stock.Focus();
            Stock.ShowBoard = !Stock.ShowBoard;
        }
        /// <summary>
        /// View10, View11 and View12 each run TB2_Click's handling first and then flip one Stock
        /// display flag.
        /// </summary>
        private void View10_Click(object sender, EventArgs e)
        {
            TB2_Click(null, null);
            Stock.FsAll = !Stock.FsAll;
        }
        private void View11_Click(object sender, EventArgs e)
        {
            TB2_Click(null, null);
            Stock.FsFull = !Stock.FsFull;
        }
        private void View12_Click(object sender, EventArgs e)
        {
            TB2_Click(null, null);
            Stock.HighPicture = !Stock.HighPicture;
        }

        /// <summary>
        /// Opens a contract named by the menu Tag, which must be exactly eight characters: two
        /// digits and then the code. For example, "12ABCDEF" gives 12 and "ABCDEF".
        /// </summary>
        private void dp1_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem mi = (ToolStripMenuItem)sender;
            string s = (string)mi.Tag;
            // A Tag of any other length is ignored. Non-digits in the first two characters make
            // Convert.ToInt32 throw.
            if (s.Length != 8) return;
            int index = Convert.ToInt32(s.Substring(0, 2));
            string key = s.Substring(2);
            string s1 = key;

            // The code is turned into the same ten-digit hash form as the table's 索引 column, and
            // unknown codes do nothing.
            s1 = s1.ToUpper().GetHashCode().ToString("D10");
            DataRow[] rows = dt.Select(索引 + "=" + s1);
            if (rows.Length > 0)
            {
                TB2_Click(null, null);
               
                string code = (string)rows[0][代码];
                int mark = (int)rows[0][市场];

                // Old chart data is cleared before the view is shown and the contract is requested
                // with the current period.
                Stock.cleardata();
                if (Stock.Visible == false)
                {
                    gpinfo.Visible = false;
                    Board1.Visible = false;
                    Stock.Visible = true;
                }
                Stock.Focus();
                GetStockinfo(code, mark,GZq);
            }
        }

        /// <summary>
        /// Shows the single view and toggles its cursor.
        /// </summary>
        private void mi2_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                gpinfo.Visible = false;
                Board1.Visible = false;
                Stock.Visible = true;
            }
            Stock.Focus();

            Stock.ShowCursor = !Stock.ShowCursor;
        }

        /// <summary>
        /// Shows the single view, leaves intraday mode, and toggles ShowTab.
        /// </summary>
        private void mi4_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                gpinfo.Visible = false;
                Board1.Visible = false;
                Stock.Visible = true;
            }
            Stock.Focus();
            if (Stock.ShowFs) Stock.ShowFs = false;
            Stock.ShowTab = !Stock.ShowTab;
        }

        /// <summary>
        /// mi5 and mi6 only toggle the toolbar and the bottom bar, and do not touch the chart
        /// views.
        /// </summary>
        private void mi5_Click(object sender, EventArgs e)
        {
            Tool.Visible = !Tool.Visible;
        }

        private void mi6_Click(object sender, EventArgs e)
        {
            botbar.Visible = !botbar.Visible;
        }

        private void mi7_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                gpinfo.Visible = false;
                Board1.Visible = false;
                Stock.Visible = true;
            }
            Stock.Focus();
            // mi7, mi8 and mi9 send a command whose name is looked up through GetText, so the text
            // must match what Stock.Command expects.
            Stock.Command(GetText ("恢复默认指标"));
        }

        private void mi8_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                gpinfo.Visible = false;
                Board1.Visible = false;
                Stock.Visible = true;
            }
            Stock.Focus();
            Stock.Command(GetText("保存指标图像"));
        }

        private void mi9_Click(object sender, EventArgs e)
        {
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                gpinfo.Visible = false;
                Board1.Visible = false;
                Stock.Visible = true;
            }
            Stock.Focus();
            Stock.Command(GetText("保存整个图像"));
        }

        /// <summary>
        /// pm11 and pm12 open the board's selected row in the single view, in intraday mode and
        /// K-line mode respectively.
        /// </summary>
        private void pm11_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = dView.CurrentCell;
            if (cell == null) return;
            int index = cell.RowIndex;
            string Gcode = (string)dView.Rows[index].Cells[代码].Value;
            int Mark = (int)dView.Rows[index].Cells[市场].Value;
            Stock.cleardata();
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                gpinfo.Visible = false;
                Board1.Visible = false;
                Stock.Visible = true;
            }
            Stock.Focus();
            Stock.ShowFs = true;
            GetStockinfo(Gcode, Mark,GZq);
        }

        private void pm12_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = dView.CurrentCell;
            if (cell == null) return;
            int index = cell.RowIndex;
            string Gcode = (string)dView.Rows[index].Cells[代码].Value;
            int Mark = (int)dView.Rows[index].Cells[市场].Value;
            Stock.cleardata();
            if (Stock.Visible == false)
            {
                cur_stock = Stock;
                gpinfo.Visible = false;
                Board1.Visible = false;
                Stock.Visible = true;
            }
            Stock.Focus();
            Stock.ShowFs = false;
            GetStockinfo(Gcode, Mark,GZq);
        }

        /// <summary>
        /// Adds the board's selected row to the watchlist by appending its code to GPLIST.INI. The
        /// file is created if it is missing.
        /// </summary>
        private void pm15_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = dView.CurrentCell;
            if (cell == null) return;
            int index = cell.RowIndex;
            int zx = (int)dView.Rows[index].Cells[自选].Value;
            // A row that already has a watchlist position (自选 greater than 0) is not added twice.
            if (zx > 0) return;
            string Gcode = (string)dView.Rows[index].Cells[代码].Value;
            string s = Directory.GetCurrentDirectory() + "\\GPLIST.INI";
            //添加到自选股
            TStringList slist = new TStringList();
            if (File.Exists(s)) slist.LoadFromFile(s);
            slist.Add(Gcode);

            slist.SaveToFile(s);
            slist.Dispose();


            // The hash text is parsed back to an int before the lookup. A negative hash such as
            // "-0012345678" parses to the same number.
            string key = Gcode.ToUpper().GetHashCode().ToString("D10");
            int id = Convert.ToInt32(key);
            DataRow[] rows1 = dt.Select (索引+"="+id.ToString ());
            // If no row matches, the file still gains the line, and the table stays unchanged
            // until zxsetup_Click rebuilds it.
            if (rows1.Length > 0)
            {
                DataRow row = rows1[0];
                row.BeginEdit();
                // A new entry's position is its line in the file (the last one).
                row[自选] = File.ReadAllLines(s).Length;
                row.EndEdit();
            }
        }

        /// <summary>
        /// Removes the board's selected row from the watchlist, both in the file and in dt, and
        /// keeps later positions in step.
        /// </summary>
        private void pm16_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = dView.CurrentCell;
            if (cell == null) return;
            int index = cell.RowIndex;
            int zx = (int)dView.Rows[index].Cells[自选].Value;
            // A row with no watchlist position (0) is left alone.
            if (zx == 0) return;
            // The row is found again through its own 索引 value rather than through a new hash of
            // its code.
            int keyvalue = (int)dView.Rows[index].Cells[索引].Value;
            string Gcode = (string)dView.Rows[index].Cells[代码].Value;
            string s = Directory.GetCurrentDirectory() + "\\GPLIST.INI";
            //从自选股删除
            TStringList slist;
            if (File.Exists(s))
            {
                slist = new TStringList();
                slist.LoadFromFile(s);
                string str = Gcode;
                // Only the first line equal to the code is removed. The file is rewritten only
                // when a line was found.
                int k = slist.IndexOf(str);
                if (k > -1)
                {
                    slist.RemoveAt(k);
                    slist.SaveToFile(s);
                }
                slist.Dispose();
            }

            // For example, with positions 1, 2 and 3, removing 2 sets it to 0 and the shift below
            // turns 3 into 2.
            DataRow[] rows1 = dt.Select(索引 + "=" + keyvalue.ToString());
            if (rows1.Length > 0)
            {
                DataRow row = rows1[0];
                row.BeginEdit();
                row[自选] = 0;
                row.EndEdit();
            }
            // The codes after it move up a line in the file, and so in 自选.
            foreach (DataRow r in dt.Select(自选 + ">" + zx)) r[自选] = (int)r[自选] - 1;
            if (dView.Rows.Count > 0)
            {
                // 序号 is renumbered 1 to n in the grid's current display order, and focus goes back
                // to the grid.
                for (int i = 0; i < dView.Rows.Count; i++) dView.Rows[i].Cells[序号].Value = (i + 1).ToString();
                dView.Focus();
            }
        }

        /// <summary>
        /// 进入键盘精灵窗
        /// </summary>
        private void KeyCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Escape (code 27) closes the popup.
            if (e.KeyChar == 27)
            {
                KeyPreview = true;
                GpKey.Visible = false;
            }
            // Enter opens the selected entry through GPDouble.
            if (e.KeyChar == '\r')
            {
                GpKey.Visible = false;
                KeyPreview = true;
                GPDouble(sender, null);
                // Handled stops the text box from processing the Enter character itself.
                e.Handled=true;
                return;
            }

        }     
    }
}
