/*
 * Handles messages from the quote server connection for the form. Negative codes report connection
 * events. Other codes are cast to Command and handled by a switch, all under a lock on Process.
 * LOGIN, STOCKCLASS_LIST and STOCK_LIST replies form a start-up chain: a successful login asks for
 * the notice and the class list, the class list asks for STOCK_LIST, and STOCK_LIST fills the Base
 * indexes that later quote messages look symbols up in. Quote and offer pushes rewrite rows of the
 * dt table and feed the chart controls. GETKLINE replies either refresh intraday charts or build
 * HisInfo page by page, sending more GETKLINE requests until the chart holds enough bars, and
 * FitLength bounds every raw copy of records out of a reply buffer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using DataStruct;

namespace FuturesClient
{
    public partial class MainStock : ServerData
    {
        /// <summary>
        /// Takes a command code and its payload bytes. Codes -1, -2 and -3 report connection events
        /// and return at once, other negative codes are ignored, and the rest are cast to Command.
        /// Each case decodes buf itself, so buf must hold the layout that case expects.
        /// </summary>
        private void DataProcess(int command, byte[] buf)
        {
            // Holding Process for the whole call means HisInfo, dt, the Base tables and the chart
            // state are changed by one message at a time; a second caller waits until the current
            // message is done.
            lock (Process)
            {
                // -1 is answered with a login request, and ReLink stays disabled until a failure
                // code enables it again.
                if (command == -1)
                {
                    ReLink.Enabled = false;
                    FConnect.Text = "正在登录...";
                    FConnect.ForeColor = Color.Green;

                    // The login struct carries Config.ServerIp in both the name and password
                    // fields and Base.Version as the version; the server's answer is handled in
                    // the LOGIN case below.
                    UserLogin su = new UserLogin();
                    su.UserName = Config.ServerIp;
                    su.UserPass = Config.ServerIp;
                    su.Version = Base.Version;
                    Base.StockClient.SendStruct(su, Command.LOGIN);

                    return;
                }

                // -2 and -3 put the buttons back so the user can connect again: LinkServer and
                // ReLink enabled, QuitServer disabled. They differ only in the status text and in
                // -2 also writing to the console.
                if (command == -2)
                {
                    FConnect.Text = GetText("连接失败");
                    FConnect.ForeColor = Color.Red;
                    Console.WriteLine("连接失败");

                    LinkServer.Enabled = true;
                    QuitServer.Enabled = false;
                    ReLink.Enabled = true;
                    return;
                }

                if (command == -3)
                {
                    FConnect.Text = GetText("连接中断");
                    FConnect.ForeColor = Color.Red;
                    LinkServer.Enabled = true;
                    QuitServer.Enabled = false;
                    ReLink.Enabled = true;
                    return;
                }

                // Any other negative code has no handler and is dropped before the cast, so only
                // codes from zero upward reach the switch.
                if (command < 0)
                    return;

                Command cmd = (Command)command;

                // This try wraps the whole switch. A decode error, a bad split or a failed parse
                // in any case is logged and the rest of that message is skipped, while rows or
                // lists it already changed stay changed.
                try
                {
                    switch (cmd)
                    {
                        case Command.MARKET_GET:
                            // The payload is UTF-8 text of entries split by '|', each entry an id
                            // and a caption split by ','. For example "1,AA|2,BB" gives two
                            // dropdown items tagged 1 and 2 with captions AA and BB, and the first
                            // two toolbar buttons take the same captions and tags.
                            string market = Encoding.UTF8.GetString(buf);
                            Base.marklist = market.Split('|');
                            Console.WriteLine(market);

                            if (Base.marklist.Length > 0)
                            {
                                ToolStripSeparator[] tssep = { ts1, ts2, ts3, ts4, ts5, ts6, ts7, ts8 };
                                ToolStripButton[] tsbtn = { qhbtn1, qhbtn2, qhbtn3, qhbtn4, qhbtn5, qhbtn6, qhbtn7, qhbtn8 };
                                int n = Base.marklist.Length;
                                int k;
                                // A list received again, as after a reconnect, replaces the entries.
                                qhall.DropDownItems.Clear();

                                for (k = 0; k < n; k++)
                                {
                                    // An entry without a comma has no m[1] and throws, and so does
                                    // an id that Convert.ToInt32 cannot read; the outer catch logs
                                    // it and the entries after it are not added.
                                    string[] m = Base.marklist[k].Split(',');

                                    // Every entry goes into the qhall dropdown; only the first
                                    // eight also get a toolbar button, because tsbtn and tssep
                                    // hold eight each.
                                    ToolStripItem mktn = qhall.DropDownItems.Add(m[1]);
                                    mktn.Tag = Convert.ToInt32(m[0]);
                                    mktn.Click += new EventHandler(mkClick);

                                    if (k < tsbtn.Length)
                                    {
                                        tsbtn[k].Text = m[1];
                                        tsbtn[k].Tag = mktn.Tag;

                                        // The click handler is attached only while the button is
                                        // hidden. A repeated market list that finds the button
                                        // already visible does not subscribe it a second time, and
                                        // one hidden by a shorter list drops its old handler first.
                                        if (!tsbtn[k].Visible)
                                        {
                                            tsbtn[k].Click -= new EventHandler(mkClick);
                                            tsbtn[k].Click += new EventHandler(mkClick);
                                            tssep[k].Visible = true;
                                            tsbtn[k].Visible = true;
                                        }
                                    }
                                }

                                // Buttons past the received count are hidden with their
                                // separators: with five entries, indexes 5 to 7 are hidden, and
                                // with eight or more entries this loop does nothing.
                                for (k = n; k < tsbtn.Length; k++)
                                {
                                    tssep[k].Visible = false;
                                    tsbtn[k].Visible = false;
                                }
                            }

                            break;
                        // Both commands carry an array of MiniTapAPIQuoteWhole records. Each
                        // record is stored in Base.data by ContractNoId even when the symbol is
                        // unknown. It reaches charts and table rows only if STOCK_LIST has already
                        // put the symbol in Base.StockBaseIndex.
                        case Command.UPDATE_STOCK_V4:
                        case Command.PUSHHQTAP:
                            MiniTapAPIQuoteWhole[] qi0 = null;
                            Funcoins.ByteToArray(buf, ref qi0);

                            // A payload that leaves qi0 null ends the case without touching dt.
                            if (qi0 == null)
                                break;

                            // Locking dt keeps any other code that locks the same table out until
                            // the whole batch of quotes has been written.
                            lock (dt)
                            {
                                foreach (MiniTapAPIQuoteWhole qi in qi0)
                                {
                                    string symbol = qi.ContractNoId;
                                    Base.data[symbol] = qi;

                                    if (!Base.StockBaseIndex.ContainsKey(symbol))
                                        continue;

                                    StockBase sb = Base.StockBaseIndex[symbol];
                                    // LastClose on the shared StockBase is set from the previous
                                    // settlement price for every known symbol, whichever view is
                                    // showing.
                                    sb.LastClose = (float)qi.QPreSettlePrice;

                                    // When Stock is visible, only that chart gets the quote, and
                                    // only for GCode; the table rows are left as they are.
                                    // Otherwise the small charts and the table row are updated.
                                    if (Stock.Visible)
                                    {
                                        if (symbol == GCode)
                                            Stock.SetMinTap(qi);
                                    }

                                    else
                                    {

                                        // In hqmode 0, stock1 follows m_code1 while stock2 and
                                        // stock3 both follow m_code2, so one quote can feed two
                                        // charts.
                                        if (hqmode == 0)
                                        {
                                            if (symbol == m_code1)
                                                stock1.SetMinTap(qi);

                                            if (symbol == m_code2)
                                            {
                                                stock2.SetMinTap(qi);
                                                stock3.SetMinTap(qi);
                                            }
                                        }

                                        // The row key is the hash code of the upper-cased symbol.
                                        // Formatting it with D10 and converting it back gives the
                                        // same integer, sign included: 1234 becomes "0000001234"
                                        // and then 1234 again. The select needs exactly one
                                        // matching row in the 索引 column; none or several leave the
                                        // table unchanged for this symbol.
                                        string code = sb.symbol.ToUpper();
                                        string sym = code.GetHashCode().ToString("D10");
                                        int isym = Convert.ToInt32(sym);

                                        DataRow[] drs = dt.Select(索引 + "=" + isym);
                                        if (drs.Length == 1)
                                        {
                                            DataRow row = drs[0];
                                            row.BeginEdit();

                                            // Before new values are written, each listed column's
                                            // current value is copied to the column of the same
                                            // name with "1" appended, so the row keeps the
                                            // previous quote beside the new one. The copy has to
                                            // come first, or both columns would hold the new
                                            // value.
                                            string[] tmp1 = { 最新, 现手, 幅度, 涨跌, 买量, 卖量, 买价, 卖价, 最高, 最低 };

                                            foreach (String kk in tmp1)
                                                row[kk + "1"] = row[kk];

                                            // Convert.ToDateTime throws on a stamp it cannot
                                            // parse. The outer catch then logs it, and the
                                            // remaining quotes of the batch are not applied.
                                            DateTime dt0 = Convert.ToDateTime(qi.DateTimeStamp);
                                            row[刷新时间] = dt0.ToString("HH:mm:ss");

                                            // The row's digit column sets the number of decimals
                                            // for every price: a digit of 2 gives format F2, so
                                            // 3512.5 is shown as 3512.50.
                                            int digit = (int)row["digit"];
                                            string formate;
                                            formate = "F" + digit.ToString();

                                            row[现手] = qi.QLastQty.ToString();
                                            row[开盘] = qi.QOpeningPrice.ToString(formate);
                                            row[最高] = qi.QHighPrice.ToString(formate);
                                            row[最低] = qi.QLowPrice.ToString(formate);
                                            row[最新] = qi.QLastPrice.ToString(formate);
                                            row[昨结] = qi.QPreSettlePrice.ToString(formate);

                                            // Volume above ten million is shown in units of ten
                                            // thousand with 万 appended: 25,000,000 becomes 2500
                                            // and is shown as 2500万, while 9,000,000 is shown as
                                            // it is. The cast to int comes first, so the total
                                            // must fit in an int.
                                            int ii = (int)qi.QTotalQty;
                                            sym = ii.ToString("F0");
                                            if (ii > 10000000)
                                            {
                                                ii = ii / 10000;
                                                sym = ii.ToString("F0") + "万";
                                            }

                                            row[成交量] = sym;

                                            // A last price equal to the previous settlement within
                                            // 0.00001 shows zero change. Otherwise the percentage
                                            // is the difference over the previous settlement times
                                            // 100: a last of 105 against 100 gives 5.00, with a
                                            // change of 5 in the row's format. A last price below
                                            // 0.00001 resets both to zero after they were
                                            // computed.
                                            double xx = Math.Abs(qi.QLastPrice - qi.QPreSettlePrice);
                                            if (xx < 0.00001)
                                            {
                                                row[幅度] = 0;
                                                row[涨跌] = 0;
                                            }
                                            else
                                            {
                                                double x = (qi.QLastPrice - qi.QPreSettlePrice) * 100 / qi.QPreSettlePrice;

                                                row[幅度] = x.ToString("F2");
                                                row[涨跌] = (qi.QLastPrice - qi.QPreSettlePrice).ToString(formate);

                                                if (qi.QLastPrice < 0.00001)
                                                {
                                                    row[幅度] = 0;
                                                    row[涨跌] = 0;
                                                }
                                            }

                                            // Bid and ask prices are formatted like the other
                                            // prices, while the two quantities are stored as they
                                            // come, without formatting.
                                            row[买价] = qi.QBidPrice.ToString(formate);
                                            row[卖价] = qi.QAskPrice.ToString(formate);
                                            row[买量] = qi.QBidQty;
                                            row[卖量] = qi.QAskQty;

                                            row.EndEdit();
                                        }
                                    }
                                }
                            }

                            break;
                        // A single offer must be exactly one StockOffer in size; any other length
                        // is logged as an error and ignored.
                        case Command.PUSHOFFER://单条报价推送
                            if (buf.Length != Marshal.SizeOf(typeof(StockOffer)))
                            {
                                Console.WriteLine(cmd.ToString() + " Error");
                                break;
                            }

                            StockOffer so = (StockOffer)Funcoins.BytesToStuct(buf, typeof(StockOffer));
                            break;
                        // These commands carry an array of StockOffer records and need at least
                        // one record's worth of bytes; a shorter payload is ignored. Unknown
                        // symbols are skipped as in the quote case, and nothing is stored in
                        // Base.data here.
                        case Command.OFFERHQ://行情报价
                        case Command.PUSHOFFERLIST://全部报价
                            int size = Marshal.SizeOf(typeof(StockOffer));
                            if (buf.Length < size)
                            {
                                break;
                            }

                            StockOffer[] list = null;
                            Funcoins.ByteToArray(buf, ref list);

                            if (list != null)
                            {
                                foreach (StockOffer sf in list)
                                {
                                    string symbol = sf.ContractNoId;

                                    if (!Base.StockBaseIndex.ContainsKey(symbol))
                                        continue;

                                    StockBase sb = Base.StockBaseIndex[symbol];


                                    string code = sf.ContractNoId.ToUpper();
                                    string sym = code.GetHashCode().ToString("D10");
                                    int isym = Convert.ToInt32(sym);

                                    // The row is found the same way as in the quote branch, from
                                    // the hash of the upper-cased ContractNoId.
                                    DataRow[] drs = dt.Select(索引 + "=" + isym);
                                    if (drs.Length == 1)
                                    {
                                        DataRow row = drs[0];

                                        string[] tmp1 = { 最新, 现手, 幅度, 涨跌, 买价, 卖价, 买量, 卖量, 最高, 最低 };

                                        foreach (String kk in tmp1)
                                        {
                                            row[kk + "1"] = row[kk];
                                        }

                                        // QuoteTime is a timestamp converted by
                                        // Funcoins.TimeStampConvertToDateTime, where the quote
                                        // case parses DateTimeStamp instead; only the time of day
                                        // is shown.
                                        DateTime dt0 = Funcoins.TimeStampConvertToDateTime(sf.QuoteTime);
                                        row[刷新时间] = dt0.ToString("HH:mm:ss");

                                        int digit = (int)row["digit"];
                                        string formate;

                                        formate = "F" + digit.ToString();

                                        row.BeginEdit();
                                        row[现手] = sf.QLastQty.ToString();
                                        row[开盘] = sf.Open.ToString(formate);
                                        row[最高] = sf.High.ToString(formate);
                                        row[最低] = sf.Low.ToString(formate);
                                        row[最新] = sf.Last.ToString(formate);

                                        row[昨结] = sf.QPreSettlePrice.ToString(formate);

                                        // Volume uses the same ten-million threshold and 万 suffix
                                        // as the quote case, with sf.Volume cast to int first.
                                        int ii = (int)sf.Volume;
                                        sym = ii.ToString("F0");
                                        if (ii > 10000000)
                                        {
                                            ii = ii / 10000;
                                            sym = ii.ToString("F0") + "万";
                                        }
                                        row[成交量] = sym;

                                        double tt = sf.Total;

                                        // The change is measured against sf.LastClose rather than
                                        // the previous settlement. A zero LastClose or zero last
                                        // price shows zero, which also keeps the division from
                                        // running with a zero divisor. With LastClose 200 and Last
                                        // 198 the row shows -1.00, and a change of -2.00 with two
                                        // digits.
                                        if (sf.LastClose == 0f || sf.Last == 0f)
                                        {
                                            row[幅度] = 0;
                                            row[涨跌] = 0;
                                        }
                                        else
                                        {
                                            row[幅度] = ((sf.Last - sf.LastClose) * 100f / sf.LastClose).ToString("F2");
                                            row[涨跌] = (sf.Last - sf.LastClose).ToString(formate);
                                            Console.WriteLine("200" + "  " + row[幅度]);
                                        }

                                        // Only the first level of bid and ask is shown, price and
                                        // lot for each.
                                        row[买价] = sf.Bid1.ToString(formate);
                                        row[卖价] = sf.Ask1.ToString(formate);
                                        row[买量] = sf.BidLot1;
                                        row[卖量] = sf.AskLot1;

                                        row.EndEdit();
                                    }
                                }
                            }

                            break;
                        // A GETKLINE reply starts with a StockHistory header whose len gives the
                        // record count, followed by the records at offset n1, the header's
                        // marshalled size. StockType and overtime select the path: ticks, intraday
                        // minutes, or bars for HisInfo. The header itself is reused as the next
                        // request when more history is needed.
                        case Command.GETKLINE:

                            StockHistory khv = (StockHistory)Funcoins.BytesToStuct(buf, typeof(StockHistory));

                            if (khv == null)
                            {
                                break;
                            }

                            int n1 = Marshal.SizeOf(typeof(StockHistory));
                            int n2 = khv.len;

                            // Ticks are copied straight from the buffer into a pinned array;
                            // pinning keeps the array from moving while Marshal.Copy writes to its
                            // address, and the handle is freed right after. FitLength caps the
                            // copy, so if the buffer holds fewer bytes than len records, the tail
                            // of the array keeps default values.
                            if (khv.StockType == StockDataType.Tick && n2 > 0)
                            {
                                Tick[] ticks = new Tick[n2];
                                GCHandle Hinfo = GCHandle.Alloc(ticks, GCHandleType.Pinned);
                                IntPtr b1 = Hinfo.AddrOfPinnedObject();

                                Marshal.Copy(buf, n1, b1, FitLength(buf, n1, ticks, typeof(Tick)));
                                Hinfo.Free();

                                // Each chart whose code matches and whose ShowBoard is set has its
                                // ticks replaced, not appended. stock2 and stock3 both follow
                                // m_code2, and Stock follows GCode.
                                if (khv.stockcode == m_code1 && stock1.ShowBoard)
                                {
                                    stock1.ClearTick();
                                    stock1.AddTick(ticks);
                                }
                                if (khv.stockcode == m_code2 && stock2.ShowBoard)
                                {
                                    stock2.ClearTick();
                                    stock2.AddTick(ticks);
                                }
                                if (khv.stockcode == m_code2 && stock3.ShowBoard)
                                {
                                    stock3.ClearTick();
                                    stock3.AddTick(ticks);
                                }

                                if (khv.stockcode == GCode && Stock.ShowBoard)
                                {
                                    Stock.ClearTick();
                                    Stock.AddTick(ticks);
                                }

                                return;
                            }

                            // Minute data with overtime 0 is a full intraday series that replaces
                            // what a chart holds. Overtime 1 with one record is a single new
                            // point. Any other minute reply is dropped by the return at the end of
                            // this block.
                            if (khv.StockType == StockDataType.Minute && n2 > 0)
                            {
                                DayInfo[] dayinfos = new DayInfo[n2];
                                GCHandle Hinfo = GCHandle.Alloc(dayinfos, GCHandleType.Pinned);
                                IntPtr b1 = Hinfo.AddrOfPinnedObject();

                                Marshal.Copy(buf, n1, b1, FitLength(buf, n1, dayinfos, typeof(DayInfo)));
                                Hinfo.Free();

                                if (khv.overtime == 0)
                                {
                                    if (khv.stockcode == GCode)
                                    {
                                        // FsXZ on the chart's first FSGS entry returns the records
                                        // that are plotted. Four parallel arrays are built from
                                        // them: the raw timestamp, the clock time as hour times
                                        // 100 plus minute (09:35 gives 935), the close and the
                                        // volume.
                                        DayInfo[] dayinfos1 = Stock.FSGS[0].FsXZ(dayinfos);

                                        int n = dayinfos1.Length;

                                        double[] T1 = new double[n];
                                        double[] T2 = new double[n];
                                        double[] T3 = new double[n];
                                        double[] T4 = new double[n];

                                        for (int i = 0; i < n; i++)
                                        {
                                            T1[i] = dayinfos1[i].time;
                                            DateTime date = Funcoins.TimeStampConvertToDateTime(dayinfos1[i].time);
                                            T2[i] = date.Hour * 100 + date.Minute;
                                            T3[i] = dayinfos1[i].close;
                                            T4[i] = dayinfos1[i].volume;
                                        }

                                        // Old points are cleared only when the chart already has
                                        // some. The four series are loaded between BeginUpdate and
                                        // EndUpdate, with PreClose set first. The vol series is
                                        // added last and is the only one passed true as the last
                                        // argument.
                                        int m = Stock.FSGS[0].getdatalen();
                                        if (m > 0)
                                            Stock.FS_cleardataAll();
                                        Stock.BeginUpdate(); ;
                                        Stock.PreClose = GPreclose;
                                        Stock.FS_AddAll("QuoteTime", T1, n, false);
                                        Stock.FS_AddAll("time", T2, n, false);
                                        Stock.FS_AddAll("close", T3, n, false);
                                        Stock.FS_AddAll("vol", T4, n, true);
                                        Stock.EndUpdate();
                                    }

                                    // In hqmode 0 the same full load is done for stock1 with
                                    // m_preclose1 and for stock2 with m_preclose2, each matched by
                                    // its own code.
                                    if (hqmode == 0)
                                    {

                                        if (khv.stockcode == m_code1)
                                        {
                                            DayInfo[] dayinfos1 = stock1.FSGS[0].FsXZ(dayinfos);

                                            int n = dayinfos1.Length;

                                            double[] T1 = new double[n];
                                            double[] T2 = new double[n];
                                            double[] T3 = new double[n];
                                            double[] T4 = new double[n];

                                            for (int i = 0; i < n; i++)
                                            {
                                                T1[i] = dayinfos1[i].time;
                                                DateTime date = Funcoins.TimeStampConvertToDateTime(dayinfos1[i].time);
                                                T2[i] = date.Hour * 100 + date.Minute;
                                                T3[i] = dayinfos1[i].close;
                                                T4[i] = dayinfos1[i].volume;
                                            }

                                            int m = stock1.FSGS[0].getdatalen();
                                            if (m > 0)
                                                stock1.FS_cleardataAll();
                                            stock1.BeginUpdate();
                                            stock1.PreClose = m_preclose1;
                                            stock1.FS_AddAll("QuoteTime", T1, n, false);
                                            stock1.FS_AddAll("time", T2, n, false);
                                            stock1.FS_AddAll("close", T3, n, false);
                                            stock1.FS_AddAll("vol", T4, n, true);
                                            stock1.EndUpdate();
                                        }
                                        if (khv.stockcode == m_code2)
                                        {
                                            DayInfo[] dayinfos1 = stock2.FSGS[0].FsXZ(dayinfos);

                                            int n = dayinfos1.Length;

                                            double[] T1 = new double[n];
                                            double[] T2 = new double[n];
                                            double[] T3 = new double[n];
                                            double[] T4 = new double[n];

                                            for (int i = 0; i < n; i++)
                                            {
                                                T1[i] = dayinfos1[i].time;
                                                DateTime date = Funcoins.TimeStampConvertToDateTime(dayinfos1[i].time);
                                                T2[i] = date.Hour * 100 + date.Minute;
                                                T3[i] = dayinfos1[i].close;
                                                T4[i] = dayinfos1[i].volume;
                                            }

                                            int m = stock2.FSGS[0].getdatalen();
                                            if (m > 0)
                                                stock2.FS_cleardataAll();
                                            stock2.BeginUpdate();
                                            stock2.PreClose = m_preclose2;
                                            stock2.FS_AddAll("QuoteTime", T1, n, false);
                                            stock2.FS_AddAll("time", T2, n, false);
                                            stock2.FS_AddAll("close", T3, n, false);
                                            stock2.FS_AddAll("vol", T4, n, true);
                                            stock2.EndUpdate();
                                        }
                                    }

                                    return;
                                }

                                // A single new point is compared with the last stored QuoteTime,
                                // read at index count - 1 where count comes from getdatalen, and
                                // b3 is true only when the point is later. An empty or missing
                                // series leaves lastdatetime at 0, so any positive time counts as
                                // later. The four FS_AddOne calls all receive b3, and vol again
                                // comes last with true.
                                if (khv.overtime == 1 && n2 == 1)
                                {
                                    if (khv.stockcode == GCode)
                                    {
                                        DateTime date = Funcoins.TimeStampConvertToDateTime(dayinfos[0].time);
                                        int T1 = date.Hour * 100 + date.Minute;

                                        int count = Stock.FSGS[0].getdatalen();
                                        int lastdatetime = 0;
                                        TBian b = Stock.FSGS[0].GetBian("QuoteTime");
                                        if (b != null)
                                        {
                                            if (b.len > 0)
                                                lastdatetime = Convert.ToInt32(b.value[count - 1]);
                                        }

                                        bool b3 = dayinfos[0].time > lastdatetime;//历史成交数据返回时会比实时数据还早

                                        Stock.FS_AddOne("QuoteTime", dayinfos[0].time, b3, false);
                                        Stock.FS_AddOne("time", T1, b3, false);
                                        Stock.FS_AddOne("close", dayinfos[0].close, b3, false);
                                        Stock.FS_AddOne("vol", dayinfos[0].volume, b3, true);
                                    }

                                    // The same single-point append is done for stock1 and stock2
                                    // in hqmode 0, each against its own last QuoteTime.
                                    if (hqmode == 0)
                                    {
                                        if (khv.stockcode == m_code1)
                                        {
                                            DateTime date = Funcoins.TimeStampConvertToDateTime(dayinfos[0].time);
                                            int T1 = date.Hour * 100 + date.Minute;

                                            int count = stock1.FSGS[0].getdatalen();
                                            int lastdatetime = 0;
                                            TBian b = stock1.FSGS[0].GetBian("QuoteTime");
                                            if (b != null)
                                            {
                                                if (b.len > 0)
                                                    lastdatetime = Convert.ToInt32(b.value[count - 1]);
                                            }

                                            bool b3 = dayinfos[0].time > lastdatetime;//历史成交数据返回时会比实时数据还早

                                            stock1.FS_AddOne("QuoteTime", dayinfos[0].time, b3, false);
                                            stock1.FS_AddOne("time", T1, b3, false);
                                            stock1.FS_AddOne("close", dayinfos[0].close, b3, false);
                                            stock1.FS_AddOne("vol", dayinfos[0].volume, b3, true);
                                        }
                                        if (khv.stockcode == m_code2)
                                        {
                                            DateTime date = Funcoins.TimeStampConvertToDateTime(dayinfos[0].time);
                                            int T1 = date.Hour * 100 + date.Minute;

                                            int count = stock2.FSGS[0].getdatalen();
                                            int lastdatetime = 0;
                                            TBian b = stock2.FSGS[0].GetBian("QuoteTime");
                                            if (b != null)
                                            {
                                                if (b.len > 0)
                                                    lastdatetime = Convert.ToInt32(b.value[count - 1]);
                                            }

                                            bool b3 = dayinfos[0].time > lastdatetime;//历史成交数据返回时会比实时数据还早

                                            stock2.FS_AddOne("QuoteTime", dayinfos[0].time, b3, false);
                                            stock2.FS_AddOne("time", T1, b3, false);
                                            stock2.FS_AddOne("close", dayinfos[0].close, b3, false);
                                            stock2.FS_AddOne("vol", dayinfos[0].volume, b3, true);
                                        }
                                    }

                                    return;
                                }

                                return;
                            }

                            // An empty bar reply sets show and draws whatever HisInfo already
                            // holds.
                            if (khv.len == 0)
                            {
                                show = true;
                                showdayinfo(khv.stockcode, true);
                                break;
                            }

                            // Bars are copied the same way as ticks, with FitLength capping the
                            // byte count.
                            DayInfo[] dayinfos0 = new DayInfo[khv.len];

                            GCHandle Hinfo0 = GCHandle.Alloc(dayinfos0, GCHandleType.Pinned);
                            IntPtr b0 = Hinfo0.AddrOfPinnedObject();

                            Marshal.Copy(buf, n1, b0, FitLength(buf, n1, dayinfos0, typeof(DayInfo)));
                            Hinfo0.Free();

                            if (dayinfos0 == null)
                            {
                                break;
                            }

                            // HisInfo is kept oldest first: history pages go in at the front, and
                            // live bars are added or replaced at the end. n3 is its count before
                            // this message.
                            int n3 = HisInfo.Count;
                            // In mode 0, overtime 0 marks a history page. The page is reversed
                            // before it goes in. When HisInfo already holds bars, the page is
                            // prepended only if its first record, taken before the reversal, is
                            // older than the oldest bar held; otherwise the page is dropped.
                            if (mode == 0)
                            {
                                if (khv.overtime == 0)
                                {
                                    if (n3 == 0)
                                    {
                                        Array.Reverse(dayinfos0);
                                        HisInfo.AddRange(dayinfos0);
                                    }
                                    else
                                    {
                                        //历史数据没有返回之前已经实时返回了
                                        //需要判断一下返回的历史数据的最后一天是不是实时数据的第一天
                                        if (dayinfos0[0].time < HisInfo[0].time)
                                        {
                                            Array.Reverse(dayinfos0);
                                            HisInfo.InsertRange(0, dayinfos0);
                                        }
                                    }

                                    // A page of fewer than 1500 bars ends the paging and the chart
                                    // is shown. A full page of exactly 1500 can lead to another
                                    // request, but only when GZq is above 2 and below 8.
                                    if (khv.len < 1500)
                                    {
                                        show = true;
                                        showdayinfo(khv.stockcode, true);
                                    }
                                    else
                                    {
                                        if (GZq > 2 && GZq < 8 && dayinfos0.Length == 1500)
                                        {
                                            // a is 2 to the power GZq - 3 and b is 30 times that,
                                            // so GZq 3 to 7 gives b of 30, 60, 120, 240 and 480.
                                            // dis is HisInfo.Count divided by b; with GZq 5 and
                                            // 1500 bars, dis is 12. If dis is less than the bar
                                            // width minus HTLEFT, the header is sent back with
                                            // starttime set to the oldest bar and overtime 0, and
                                            // show is cleared so live bars do not redraw until a
                                            // later page shows the chart.
                                            int a = Convert.ToInt32(Math.Pow(2, GZq - 3));
                                            int b = 30 * a;

                                            int n = HisInfo.Count;
                                            int dis = n / b;
                                            int dps = Stock.GetWidthBar() - HTLEFT;

                                            if (dis < dps)
                                            {
                                                khv.starttime = HisInfo[0].time;
                                                DateTime date = Funcoins.TimeStampConvertToDateTime(khv.starttime);
                                                khv.overtime = 0;

                                                Base.StockClient.SendStruct(khv, Command.GETKLINE);

                                                show = false;
                                                break;
                                            }

                                            show = true;
                                            showdayinfo(khv.stockcode, true);
                                        }
                                        else
                                        {
                                            show = true;
                                            showdayinfo(khv.stockcode, true);
                                        }
                                    }
                                }

                                // A live bar in mode 0 is one record with overtime 1, and it needs
                                // at least one stored bar. For Second data it replaces the last
                                // bar when the times match, is appended when newer, and is dropped
                                // when older; for other types it always replaces the last bar. The
                                // chart redraws only when show is set.
                                if (khv.overtime == 1 && khv.len == 1 && HisInfo.Count > 0)
                                {
                                    if (khv.StockType == StockDataType.Second)//判断秒的历史还是刚输出的
                                    {
                                        DayInfo df = HisInfo[HisInfo.Count - 1];

                                        if (dayinfos0[0].time == df.time)//HisInfo中最后一个和接受的第一个相同
                                            HisInfo[n3 - 1] = dayinfos0[0];
                                        if (dayinfos0[0].time > df.time)//转到下一个数据
                                            HisInfo.Add(dayinfos0[0]);
                                    }
                                    else
                                        HisInfo[n3 - 1] = dayinfos0[0];

                                    if (show)
                                        showdayinfo(khv.stockcode, true);
                                }
                            }

                            // Mode 1 accepts only replies whose overtime matches hiszq. A reply
                            // with starttime above zero is a history page: it is added without
                            // reversing, and is prepended only when its last record is older than
                            // the oldest bar held. A one-record reply with starttime 0 is a live
                            // bar, handled like the live bar in mode 0.
                            if (mode == 1 && hiszq == khv.overtime)
                            {
                                if (khv.overtime > HTLEFT && khv.starttime > 0)
                                {
                                    if (n3 == 0)
                                    {
                                        HisInfo.AddRange(dayinfos0);
                                    }
                                    else
                                    {
                                        if (dayinfos0[khv.len - 1].time < HisInfo[0].time)
                                        {
                                            HisInfo.InsertRange(0, dayinfos0);
                                        }
                                    }
                                }

                                if (khv.overtime > HTLEFT && khv.len == 1 && HisInfo.Count > 0 && khv.starttime == 0)
                                {
                                    if (khv.StockType == StockDataType.Second)//判断秒的历史还是刚输出的
                                    {
                                        DayInfo df = HisInfo[HisInfo.Count - 1];

                                        if (dayinfos0[0].time == df.time)//HisInfo中最后一个和接受的第一个相同
                                            HisInfo[n3 - 1] = dayinfos0[0];
                                        if (dayinfos0[0].time > df.time)//转到下一个数据
                                            HisInfo.Add(dayinfos0[0]);
                                    }
                                    else
                                    {
                                        HisInfo[n3 - 1] = dayinfos0[0];
                                    }
                                }

                                // The chart is redrawn after every accepted mode 1 reply, with
                                // false as the second argument where mode 0 passes true.
                                showdayinfo(khv.stockcode, false);

                                // While the left bar index is smaller than the bar width, more
                                // history is requested, ending at the oldest bar held and with
                                // overtime GZq + HTRIGHT. pretime records that start, so a reply
                                // that does not move the oldest bar does not send the same request
                                // again. When GetWidthBar returns 0, the width falls back to
                                // Stock.Width over BarWidth: a width of 800 with BarWidth 8 gives
                                // 100 bars.
                                if (HisInfo.Count > 0)
                                {
                                    int left = Stock.LeftBar;
                                    int wbar = Stock.GetWidthBar();
                                    if (wbar == 0)
                                    {
                                        wbar = (int)(Stock.Width / Stock.BarWidth);
                                    }
                                    int time = HisInfo[0].time;

                                    if ((left < wbar && time != pretime))
                                    {
                                        khv.starttime = time;
                                        DateTime date = Funcoins.TimeStampConvertToDateTime(khv.starttime);

                                        khv.overtime = GZq + HTRIGHT;
                                        Console.WriteLine("再次下载" + GCode + "数据5: " + khv.starttime + " " + date.ToString()
                                            + " newleft=" + left);

                                        Base.StockClient.SendStruct(khv, Command.GETKLINE);
                                        pretime = time;

                                        // A negative LeftBar is clamped to 0 after the request is
                                        // sent.
                                        if (Stock.LeftBar < 0)
                                            Stock.LeftBar = 0;
                                    }
                                }
                            }

                            break;
                        // A negative level means the login was refused: the status shows the
                        // failure and the client is stopped. Otherwise hqid and ReLinkCount are
                        // reset and the user info is stored in Base._UserInfo.
                        case Command.LOGIN:
                            HqUserInfo user = (HqUserInfo)Funcoins.BytesToStuct(buf, typeof(HqUserInfo));

                            if (user.level < 0)
                            {
                                FConnect.Text = GetText("登录失败");
                                FConnect.ForeColor = Color.Red;

                                Base.StockClient.Stop();
                                break;
                            }

                            Base.hqid = 0;
                            ReLinkCount = 0;

                            FConnect.Text = GetText("已连接");
                            FConnect.ForeColor = Color.Green;
                            LinkServer.Enabled = false;
                            QuitServer.Enabled = true;

                            Base._UserInfo = user;

                            Console.WriteLine(" username:" + user.UserName + " userid:" + user.UserId);

                            // A login made with no class list yet starts the loading chain: the
                            // notice message and the class list are requested, and the class list
                            // reply then asks for STOCK_LIST. A login made when the list is
                            // already held clears the chart and requests data again for the
                            // current GCode, GMark and GZq.
                            if (Base.StockClassList == null)
                            {
                                FConnect.Text = GetText("请求市场");
                                Base.StockClient.SendCommand(Command.GET_NOTICMSG);
                                if (Base.StockClassList == null || Base.StockClassList.Length == 0)
                                    Base.StockClient.SendCommand(Command.STOCKCLASS_LIST);
                            }
                            else
                            {
                                Stock.cleardata();
                                GetStockinfo(GCode, GMark, GZq);
                            }

                            break;

                        // The notice text is parsed as a date into Base.ToDay. Text that
                        // DateTime.Parse cannot read throws and is logged by the outer catch, and
                        // Base.ToDay keeps its old value.
                        case Command.GET_NOTICMSG:
                            NoticMsg nr = (NoticMsg)Funcoins.BytesToStuct(buf, typeof(NoticMsg));
                            Base.ToDay = DateTime.Parse(nr.Msg);
                            Console.WriteLine(nr.Msg + " ToDay:" + Base.ToDay.ToString());
                            break;
                        // The inner catch lets a decode failure fall through to the check below
                        // instead of ending the case. A null or empty array leaves
                        // Base.StockClassList as it was, so when no list was ever held the client
                        // is stopped; otherwise STOCK_LIST is requested.
                        case Command.STOCKCLASS_LIST:
                            try
                            {
                                StockClass[] list0 = null;
                                Funcoins.ByteToArray(buf, ref list0);
                                if (list0 != null)
                                {
                                    if (list0.Length > 0)
                                        Base.StockClassList = list0;
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message.ToString());
                                Console.WriteLine(ex.StackTrace.ToString());
                                Console.WriteLine(ex.ToString());
                            }

                            if (Base.StockClassList == null)
                            {
                                FConnect.Text = GetText("请求市场失败");
                                Base.StockClient.Stop();
                            }
                            else
                            {
                                Base.StockClient.SendCommand(Command.STOCK_LIST);
                                FConnect.Text = GetText("请求码表");
                            }

                            break;
                        // Each StockBase is indexed twice: by symbol in StockBaseIndex, which the
                        // quote and offer cases look up, and by MarketIndex in StockIndex. As with
                        // the class list, an empty or undecodable reply keeps any list held
                        // before, and the client stops only when there has never been one.
                        case Command.STOCK_LIST:
                            try
                            {
                                StockBase[] list1 = null;
                                Funcoins.ByteToArray(buf, ref list1);
                                if (list1 != null)
                                {
                                    if (list1.Length > 0)
                                    {
                                        Base.StockBaseList = list1;
                                        for (int i = 0; i < list1.Length; i++)
                                        {
                                            Base.StockBaseIndex[list1[i].symbol] = list1[i];
                                            Base.StockIndex[list1[i].MarketIndex] = list1[i];
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Console.WriteLine(ex.Message.ToString());
                                Console.WriteLine(ex.StackTrace.ToString());
                                Console.WriteLine(ex.ToString());
                            }

                            if (Base.StockBaseList == null)
                            {
                                FConnect.Text = GetText("码表失败");
                                Base.StockClient.Stop();
                            }
                            else
                            {
                                FConnect.Text = GetText("码表成功");
                            }

                            break;
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message.ToString());
                    Console.WriteLine(ex.StackTrace.ToString());
                    Console.WriteLine(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Returns how many bytes to copy from buf, starting at offset, into target: the smaller of
        /// the bytes left after offset and the byte size of target. The product is computed in long
        /// so a large array cannot overflow, and the result is at most buf.Length - offset, so it
        /// fits in an int. For example, ten 16-byte records give room 160; with a 40-byte offset
        /// and a 120-byte buffer it returns 80, filling five records. A buffer shorter than offset
        /// gives a negative length, which makes Marshal.Copy throw.
        /// </summary>
        private static int FitLength(byte[] buf, int offset, Array target, Type elementType)
        {
            long room = (long)target.Length * Marshal.SizeOf(elementType);
            return (int)Math.Min((long)(buf.Length - offset), room);
        }
    }
}
