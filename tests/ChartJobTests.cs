// The chart jobs (Q3-Q7, Q10) through MainStock's own code with the chart stand-in, and the
// paging and live-update branches of its GETKLINE handling. A listener on port 0 stands for the
// quote server and records the history requests the client sends; replies go to DataProcess.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataStruct;
using FuturesClient;
using Xunit;
using Q = FuturesClient.Base;

/// <summary>
/// Each test gets its own listener, temp config file and MainStock, and Dispose puts back the
/// shared Base state and the config file name it changed.
/// </summary>
public class ChartJobTests : IDisposable
{
    const int T0 = 1765533600; // a Friday, 10:00 UTC
    static readonly string[] Codes = { "CU2401", "HKEX AL2401", "ZN2401" };
    readonly TcpListener srv = new TcpListener(IPAddress.Loopback, 0);
    readonly List<StockHistory> sent = new List<StockHistory>();
    readonly MainStock ms;
    /// <summary>
    /// Kept so Dispose can point XmlConfig back at the file that was in use before this test.
    /// </summary>
    readonly string setup = XmlConfig.FileName;

    public ChartJobTests()
    {
        // A fresh temp file per test, so settings the handlers write, such as StockIndex1 in Q10,
        // reach neither the real config nor another test.
        XmlConfig.FileName = Path.Combine(Path.GetTempPath(), "charts" + Guid.NewGuid().ToString("N") + ".xml");
        srv.Start();
        // The port is read only after Start, because port 0 means the system picks a free one when
        // the listener starts.
        Q.StockClient = new StockClient("127.0.0.1", ((IPEndPoint)srv.LocalEndpoint).Port);
        Q.fm = new FormLoading();
        Q.NoticeStr = "";
        // StockBaseList and StockBaseIndex hold the same StockBase objects.
        Q.StockBaseList = new StockBase[Codes.Length];
        Q.StockBaseIndex.Clear();
        Q.data.Clear();
        for (int i = 0; i < Codes.Length; i++)
        {
            StockBase sb = new StockBase { symbol = Codes[i], symbol_name = "名" + i, digit = 1, MarketIndex = i };
            Q.StockBaseList[i] = Q.StockBaseIndex[Codes[i]] = sb;
            // market alternates 1, 2, 1, so only Codes[1] is in market 2 (Q6 filters on that).
            // QPreSettlePrice is 100 + i, which makes Codes[0]'s previous close 100 in Q4.
            Q.data[Codes[i]] = new MiniTapAPIQuoteWhole { ContractNoId = Codes[i], market = (byte)(1 + i % 2), QPreSettlePrice = 100 + i, QLastPrice = 101, DateTimeStamp = "2026-12-13 10:00:00" };
        }
        ms = new MainStock();
        Q.StockClient.Start();
        Socket peer = null;
        // AcceptSocket blocks, so the message loop keeps running until the client's connect is
        // pending, for at most 4 s.
        Pump(() => srv.Pending());
        peer = srv.AcceptSocket();
        // Receive blocks, so reading runs on a background thread that does not hold up the UI
        // thread or keep the process alive.
        new Thread(() => Read(peer)) { IsBackground = true }.Start();
        ms.Show();
        // The shown form sets m_code2 to the first contract, and Q10 starts from that value.
        Pump(() => F<string>("m_code2").Length > 0);
    }

    public void Dispose()
    {
        // The client stops before the listener, and the temp file is deleted before
        // XmlConfig.FileName is reset, because the reset would change the name the delete uses.
        Q.StockClient.Stop();
        ms.Hide();
        ms.Dispose();
        srv.Stop();
        File.Delete(XmlConfig.FileName);
        XmlConfig.FileName = setup;
    }

    /// <summary>
    /// Frame: 13-byte header (int32 payload length at 1, command at 5, unpacked length at 9), then
    /// the payload and one trailing byte. Frames other than GETKLINE are still read in full so the
    /// next header lines up.
    /// </summary>
    void Read(Socket s)
    {
        try
        {
            byte[] head = new byte[13];
            while (Fill(s, head))
            {
                byte[] body = new byte[BitConverter.ToInt32(head, 1) + 1];
                if (!Fill(s, body)) return;
                if (BitConverter.ToInt32(head, 5) != (int)Command.GETKLINE) continue;
                // The trailing byte is not part of the compressed payload, so it is cut off before
                // unpacking.
                byte[] data = Zip.DecompressByte("", body.Take(body.Length - 1).ToArray(), BitConverter.ToInt32(head, 9));
                lock (sent) sent.Add((StockHistory)Funcoins.BytesToStuct(data, typeof(StockHistory)));
            }
        }
        catch (Exception) { }
    }

    static bool Fill(Socket s, byte[] b)
    {
        for (int n = 0, r; n < b.Length; n += r)
            if ((r = s.Receive(b, n, b.Length - n, SocketFlags.None)) <= 0) return false;
        return true;
    }

    static void Pump(Func<bool> until)
    {
        // Returns after 4 s even when the condition is still false; callers assert afterwards.
        DateTime end = DateTime.Now.AddSeconds(4);
        while (!until() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    T F<T>(string name)
    {
        return (T)typeof(MainStock).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ms);
    }

    void Set(string name, object v)
    {
        typeof(MainStock).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ms, v);
    }

    void Call(string name, params object[] a)
    {
        typeof(MainStock).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ms, a);
    }

    TStock Chart(string name) { return F<TStock>(name); }

    // The first request matching p that the server got, waiting a few seconds for it.
    StockHistory Req(Func<StockHistory, bool> p)
    {
        StockHistory r = null;
        // Takes the most recent matching request.
        Pump(() => { lock (sent) return (r = sent.LastOrDefault(p)) != null; });
        Assert.NotNull(r);
        // Every recorded request is dropped, not only the match, so the next Req sees only
        // requests sent after this one.
        lock (sent) sent.Clear();
        return r;
    }

    void Reply(string code, StockDataType type, int start, int over, DayInfo[] d)
    {
        StockHistory h = new StockHistory { stockcode = code, StockType = type, len = d.Length, starttime = start, overtime = over };
        // The reply is a StockHistory header followed by the bars, handed straight to DataProcess
        // as if it came from the server; with no bars only the header is sent.
        Call("DataProcess", (int)Command.GETKLINE, Funcoins.StructToBytes(h).Concat(d.Length > 0 ? Funcoins.ArrayToByte(d) : new byte[0]).ToArray());
    }

    // n bars step seconds apart from first, oldest first, closing at 100 + i.
    static DayInfo[] Bars(int first, int step, int n)
    {
        // Example: Bars(T0, 60, 3) gives times T0, T0 + 60 and T0 + 120, with closes 100, 101 and
        // 102.
        return Enumerable.Range(0, n).Select(i => new DayInfo { time = first + i * step, open = 100 + i, high = 101 + i, low = 99 + i, close = 100 + i, volume = 1 }).ToArray();
    }

    void Open(int row)
    {
        DataGridView grid = F<DataGridView>("dView");
        // The current cell must be in the 代码 column before the double-click handler opens that
        // row's chart.
        grid.CurrentCell = grid.Rows[row].Cells["代码"];
        Call("dView_DoubleClick", grid, EventArgs.Empty);
    }

    [Fact]
    public void Q3_TypedKeysListContractsAndEnterOpensTheChosenOne()
    {
        MyEdit key = F<MyEdit>("KeyCode");
        Call("Stock_KeyPress", Chart("Stock"), new KeyPressEventArgs('z'));
        Assert.True(F<Panel>("GpKey").Visible);
        Call("KeyCode_KeyPress", key, new KeyPressEventArgs((char)27));
        Assert.False(F<Panel>("GpKey").Visible);
        typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(key, new object[] { new KeyEventArgs(Keys.Escape) });
        Assert.True(F<Control>("dView").Focused);
        Call("test_KeyPress", F<Control>("dView"), new KeyPressEventArgs('2'));
        Assert.True(F<Panel>("GpKey").Visible);
        key.Text = "2401";
        // All three codes contain "2401", so each one is listed.
        Assert.Equal(3, F<ListBox>("GpListBox").Items.Count);
        Call("KeyCode_MyKeyDown", key, EventArgs.Empty);
        Call("KeyCode_KeyPress", key, new KeyPressEventArgs('\r'));
        Assert.False(F<Panel>("GpKey").Visible);
        Assert.True(Chart("Stock").Visible);
        // After the key-down, Enter opens the second listed item, not the first.
        Assert.Equal(Codes[1], Chart("Stock").StkCode);
        Req(r => r.stockcode == Codes[1] && r.StockType == StockDataType.tMinute && r.overtime == 0);
    }

    [Fact]
    public void Q4_IntradayLineLoadsThenAddsLivePointsAndTicks()
    {
        Open(0);
        TStock st = Chart("Stock");
        Assert.True(st.Visible && st.ShowFs);
        Req(r => r.stockcode == Codes[0] && r.StockType == StockDataType.tMinute && r.overtime == 0);
        Reply(Codes[0], StockDataType.Minute, 0, 0, Bars(T0, 60, 3));
        Assert.Equal(3, st.FSGS[0].getdatalen());
        Assert.Equal(100F, st.PreClose);
        // overtime 1 marks a live point, which is appended to the three bars already loaded.
        Reply(Codes[0], StockDataType.Minute, 0, 1, Bars(T0 + 180, 60, 1));
        Assert.Equal(4, st.FSGS[0].getdatalen());
        Call("View8_Click", null, EventArgs.Empty);
        Req(r => r.StockType == StockDataType.tTick && r.len > 0);
        StockHistory h = new StockHistory { stockcode = Codes[0], StockType = StockDataType.Tick, len = 2 };
        Tick[] t = { new Tick { time = T0, price = 101, volume = 2 }, new Tick { time = T0 + 1, price = 102, volume = 1 } };
        Call("DataProcess", (int)Command.GETKLINE, Funcoins.StructToBytes(h).Concat(Funcoins.ArrayToByte(t)).ToArray());
        Assert.Equal(2, st.Ticks.Count);
    }

    [Fact]
    public void Q5_PeriodButtonLoadsBarsGroupedAndFetchesOlderPages()
    {
        Open(0);
        ToolStripButton week = F<ToolStripButton>("TB7");
        // The handler is shared, and the sender it is given chooses the period.
        Call("TB6_Click", week, EventArgs.Empty);
        TStock st = Chart("Stock");
        Assert.False(st.ShowFs);
        StockHistory q = Req(r => r.StockType == StockDataType.dtDay && r.starttime > 0);
        Assert.Equal(9 + 100, q.overtime);
        Reply(Codes[0], StockDataType.dtDay, q.starttime, q.overtime, Bars(T0 - 13 * 86400, 86400, 14));
        Assert.Equal(14, F<List<DayInfo>>("HisInfo").Count);
        Assert.Equal(3, st.KGS.getdatalen()); // Sat-Sun | Mon-Sun | Mon-Fri
        // The next older page starts at the oldest bar received and keeps the first request's
        // overtime.
        StockHistory page = Req(r => r.StockType == StockDataType.dtDay && r.starttime == T0 - 13 * 86400);
        Assert.Equal(q.overtime, page.overtime);
        Call("toolStripButton9_Click", null, EventArgs.Empty);
        Assert.Equal(10, st.BarWidth);
    }

    [Fact]
    public void Q6_PageKeysStepThroughTheBoardAndEscGoesBack()
    {
        Open(2);
        TStock st = Chart("Stock");
        Call("Stock_KeyDown", st, new KeyEventArgs(Keys.Next));
        // Paging down from the last row wraps around to the first.
        Assert.Equal(Codes[0], st.StkCode);
        Call("Stock_KeyDown", st, new KeyEventArgs(Keys.Prior));
        Assert.Equal(Codes[2], st.StkCode);
        // hidden by the market filter, the contract pages to the one before it in the table
        Call("mkClick", new ToolStripButton { Tag = 2 }, EventArgs.Empty);
        Call("Stock_KeyDown", st, new KeyEventArgs(Keys.Prior));
        Assert.Equal(Codes[1], st.StkCode);
        // F5 switches the chart from the intraday line to K-line.
        Call("Stock_KeyDown", st, new KeyEventArgs(Keys.F5));
        Assert.False(st.ShowFs);
        Call("Stock_KeyPress", st, new KeyPressEventArgs((char)27));
        Assert.False(st.Visible);
        Assert.True(F<Panel>("Board1").Visible);
    }

    [Fact]
    public void Q7_DisplayMenusChangeWhatTheChartHolds()
    {
        Open(0);
        TStock st = Chart("Stock");
        Call("View7_Click", null, EventArgs.Empty);
        Assert.False(st.ShowFs);
        Call("View10_Click", null, EventArgs.Empty);
        Assert.True(st.ShowFs && st.FsAll);
        Call("View12_Click", null, EventArgs.Empty);
        Assert.True(st.HighPicture);
        Call("mi2_Click", null, EventArgs.Empty);
        Assert.True(st.ShowCursor);
        Call("TechW_Click", F<ToolStripMenuItem>("toolStripMenuItem15"), EventArgs.Empty);
        Assert.Equal(3, st.TechWindows);
        Call("LoadWfc_Click", F<ToolStripMenuItem>("mACDToolStripMenuItem"), EventArgs.Empty);
        Assert.Equal("MACD", st.curgs.Name);
        Call("mi7_Click_1", null, EventArgs.Empty);
        Assert.Equal("MA", st.curgs.Name);
        Call("zoom_in_Click", null, EventArgs.Empty);
        Assert.Equal(18, st.BarWidth);
        Call("toolStripButton3_Click", null, EventArgs.Empty);
        Assert.True(st.ShowDrawBoard);
    }

    [Fact]
    public void Q10_RowDroppedOnTheBoardChartsShowsThereAndOpensLarge()
    {
        Assert.Equal(Codes[0], F<string>("m_code2"));
        Req(r => r.stockcode == Codes[0] && r.StockType == StockDataType.dtMin1 && r.overtime == 0);
        TStock s1 = Chart("stock1");
        // The drop's data is the contract code as text.
        Call("stock1_DragDrop", s1, new DragEventArgs(new DataObject(Codes[2]), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        Assert.Equal(Codes[2], XmlConfig.Get("StockIndex1"));
        Req(r => r.stockcode == Codes[2] && r.StockType == StockDataType.tMinute);
        Reply(Codes[2], StockDataType.Minute, 0, 0, Bars(T0, 60, 5));
        Assert.Equal(5, s1.FSGS[0].getdatalen());
        Reply(Codes[2], StockDataType.Minute, 0, 1, Bars(T0 + 300, 60, 1));
        Assert.Equal(6, s1.FSGS[0].getdatalen());
        Call("stock3_Click", Chart("stock3"), EventArgs.Empty);
        Assert.True(Chart("stock3").ShowFrame && !s1.ShowFrame);
        Call("stock3_DoubleClick", Chart("stock3"), EventArgs.Empty);
        Assert.True(Chart("Stock").Visible && !Chart("Stock").ShowFs);
        Assert.Equal(Codes[0], Chart("Stock").StkCode);
    }

    [Fact]
    public void BoardKLinePagesUntilTheChartIsFullThenTakesLiveBars()
    {
        Set("GZq", 3);
        Chart("Stock").Width = 1200;
        F<List<DayInfo>>("HisInfo").Clear();
        // 1500 one-minute bars ending at T0 - 60, newest first; the client stores them oldest
        // first.
        DayInfo[] full = Bars(T0 - 1500 * 60, 60, 1500).Reverse().ToArray();
        Reply(Codes[0], StockDataType.dtMin1, 0, 0, full);
        // show is still false because the chart is not full, so an older page is requested from
        // the oldest bar's time.
        Assert.False(F<bool>("show"));
        Req(r => r.starttime == T0 - 1500 * 60 && r.overtime == 0);
        Reply(Codes[0], StockDataType.dtMin1, 0, 0, Bars(T0 - 1530 * 60, 60, 30).Reverse().ToArray());
        List<DayInfo> his = F<List<DayInfo>>("HisInfo");
        Assert.Equal(1530, his.Count);
        Assert.Equal(T0 - 1530 * 60, his[0].time);
        // 1530 one-minute bars starting on a quarter hour fill exactly 1530 / 15 = 102
        // fifteen-minute bars.
        Assert.Equal(102, Chart("stock3").KGS.getdatalen()); // 15-minute bars
        // The live bar has the same time as the newest stored bar, so it replaces that bar and the
        // count does not grow.
        Reply(Codes[0], StockDataType.dtMin1, 0, 1, new[] { new DayInfo { time = T0 - 60, close = 7 } });
        Assert.Equal(1530, his.Count);
        Assert.Equal(7, his[1529].close);
    }

    [Fact]
    public void ChartKLinePrependsOlderPagesIgnoresOtherPeriodsAndAppendsNewBars()
    {
        Open(0);
        StockHistory q = Req(r => r.StockType == StockDataType.dtMin1 && r.starttime > 0);
        // Unlike the board test, these bars arrive oldest first.
        Reply(Codes[0], StockDataType.dtMin1, q.starttime, q.overtime, Bars(T0, 60, 5));
        StockHistory page = Req(r => r.starttime == T0);
        Reply(Codes[0], StockDataType.dtMin1, page.starttime, page.overtime, Bars(T0 - 300, 60, 5));
        List<DayInfo> his = F<List<DayInfo>>("HisInfo");
        Assert.Equal(10, his.Count);
        Assert.Equal(T0 - 300, his[0].time);
        // overtime differs from the open request's, so this page is ignored.
        Reply(Codes[0], StockDataType.dtMin1, T0 - 300, q.overtime + 1, Bars(T0 - 600, 60, 5));
        Assert.Equal(10, his.Count);
        // The time equals the last bar's (T0 + 240), so the close is overwritten in place.
        Reply(Codes[0], StockDataType.dtMin1, 0, q.overtime, new[] { new DayInfo { time = T0 + 240, close = 9 } });
        Assert.Equal(9, his[9].close);
        // A new time appends a bar, even though the reply's type is Second: 10 + 1 = 11.
        Reply(Codes[0], StockDataType.Second, 0, q.overtime, new[] { new DayInfo { time = T0 + 300, close = 8 } });
        Assert.Equal(11, Chart("Stock").KGS.getdatalen());
        Set("pretime", 0); // the oldest bar not asked for yet: the next page goes out with the live bar's header
        Reply(Codes[0], StockDataType.Second, 0, q.overtime, new[] { new DayInfo { time = T0 + 300, close = 7 } });
        StockHistory older = Req(r => r.StockType == StockDataType.Second && r.starttime == T0 - 300);
        older.stockcode = "CL2407"; // answered by the stub server's market
        Call("DataProcess", (int)Command.GETKLINE, StubServer.QuoteServer.History(new StubServer.Market(T0), older));
        Assert.Equal(T0 - 300 - StubServer.QuoteServer.Page * 60, his[0].time);
    }
}
