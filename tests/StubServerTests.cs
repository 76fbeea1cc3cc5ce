using System;
using System.Collections.Concurrent;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using DataStruct;
using StubServer;
using Xunit;

// The stub server through DataStruct's own receivers on loopback (ports 18100-18199).
public class StubServerTests : IDisposable
{
    readonly BlockingCollection<Tuple<Command, byte[]>> got = new BlockingCollection<Tuple<Command, byte[]>>();
    Server srv;
    StockRecv quote;
    BaiduRecv trade;

    void Start(int port, int minVersion)
    {
        srv = new Server(port, port + 1, minVersion);
    }

    byte[] Wait(Command cmd, Func<byte[], bool> ok = null)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        Tuple<Command, byte[]> t;
        while (got.TryTake(out t, Math.Max(0, (int)(end - DateTime.Now).TotalMilliseconds)))
            if (t.Item1 == cmd && (ok == null || ok(t.Item2))) return t.Item2;
        throw new TimeoutException(cmd.ToString());
    }

    void QuoteLogin(int port, int version)
    {
        if (quote == null)
        {
            quote = new StockRecv("127.0.0.1", port);
            quote.RecvData += (d, c) => got.Add(Tuple.Create((Command)c, d));
            quote.Connect();
        }
        quote.SendData(Funcoins.StructToBytes(new UserLogin { UserName = "u", UserPass = "p", Version = version }), (int)Command.LOGIN);
    }

    UserInfo TradeLogin(int port, string user, string pass)
    {
        if (trade == null)
        {
            trade = new BaiduRecv("127.0.0.1", port);
            trade.RecvData += (d, c) => got.Add(Tuple.Create((Command)c, d));
            trade.Connect();
        }
        trade.SendData(new UserLogin { UserName = user, UserPass = pass }, Command.Ulogin);
        return (UserInfo)Funcoins.BytesToStuct(Wait(Command.m_info), typeof(UserInfo));
    }

    static DataTable Table(byte[] b)
    {
        return Funcoins.RetrieveDataSet(b).Tables[0];
    }

    // As MainStock.DataProcess reads a GETKLINE answer: the header, then len records after it.
    static DayInfo[] Bars(byte[] buf, out StockHistory h)
    {
        h = (StockHistory)Funcoins.BytesToStuct(buf, typeof(StockHistory));
        DayInfo[] d = new DayInfo[h.len];
        GCHandle g = GCHandle.Alloc(d, GCHandleType.Pinned);
        int n1 = Marshal.SizeOf(typeof(StockHistory));
        Marshal.Copy(buf, n1, g.AddrOfPinnedObject(), buf.Length - n1);
        g.Free();
        return d;
    }

    byte[] History(StockDataType type, int starttime, int overtime)
    {
        quote.SendData(Funcoins.StructToBytes(new StockHistory { mark = 2, stockcode = "CL2407", StockType = type, starttime = starttime, overtime = overtime }), (int)Command.GETKLINE);
        return Wait(Command.GETKLINE, b => ((StockHistory)Funcoins.BytesToStuct(b, typeof(StockHistory))).StockType == type);
    }

    [Fact]
    public void QuoteLoginRefusedBelowMinVersionThenAccepted()
    {
        Start(18100, 2);
        QuoteLogin(18100, 1);
        Assert.True(((HqUserInfo)Funcoins.BytesToStuct(Wait(Command.LOGIN), typeof(HqUserInfo))).level < 0);
        QuoteLogin(18100, 2);
        Assert.True(((HqUserInfo)Funcoins.BytesToStuct(Wait(Command.LOGIN), typeof(HqUserInfo))).level >= 0);
        quote.SendData(new byte[0], (int)Command.STOCK_LIST);
        StockBase[] list = null;
        Funcoins.ByteToArray(Wait(Command.STOCK_LIST), ref list);
        Assert.Contains(list, s => s.symbol.IndexOf("HKEX HSI") > -1);
        Assert.Contains("恒生指数", System.Text.Encoding.UTF8.GetString(Wait(Command.MARKET_GET)));
    }

    [Fact]
    public void HistoryAnswersParseAsTheClientParsesThem()
    {
        Start(18110, 1);
        QuoteLogin(18110, 1);
        Wait(Command.LOGIN);
        StockHistory h;
        DayInfo[] fs = Bars(History(StockDataType.tMinute, 0, 0), out h);
        Assert.True(h.len > 0 && h.stockcode == "CL2407" && h.overtime == 0);
        Assert.True(fs.All(b => Funcoins.TimeStampConvertToDateTime(b.time).Date == DateTime.Today));
        DayInfo[] k = Bars(History(StockDataType.dtMin1, 0, 0), out h);
        Assert.Equal(QuoteServer.Page, k.Length);
        Assert.True(k[0].time > k[1].time);
        DayInfo[] older = Bars(History(StockDataType.dtMin1, k[k.Length - 1].time, 0), out h);
        Assert.True(older.Length > 0 && older[0].time < k[k.Length - 1].time && older[0].time > older[1].time);
    }

    [Fact]
    public void MarketOrderBecomesPositionAndCloseRemovesIt()
    {
        Start(18120, 1);
        Assert.True(TradeLogin(18121, "demo", "bad").Id < 1);
        Assert.True(TradeLogin(18121, "demo", "demo123").Id >= 1);
        trade.SendData(new Order { ContractNoId = "CL2407", Num = 2, Path = TrdePath.Buy, Flag = TrdeFlag.Open, Type = PriceType.Market }, Command.m_EVENTORDERS);
        DataRow git = Table(Wait(Command.m_addgit)).Rows[0];
        Assert.Equal(2, git["num"]);
        int id = (int)git["id"];
        trade.SendData(new Order { GitId = id, ContractNoId = "CL2407", Num = 2, Path = TrdePath.Sell, Flag = TrdeFlag.OffSet, Type = PriceType.Market }, Command.m_EVENTORDERS);
        GitChange chg = (GitChange)Funcoins.BytesToStuct(Wait(Command.m_gitchange), typeof(GitChange));
        Assert.Equal(id, chg.GitId);
        Assert.Equal(0, chg.Num);
        trade.SendData("0", Command.m_git);
        Assert.Equal(0, Table(Wait(Command.m_git)).Rows.Count);
    }

    [Fact]
    public void WaitingLimitOrderIsCancelled()
    {
        Start(18130, 1);
        TradeLogin(18131, "test", "test123");
        trade.SendData(new Order { ContractNoId = "GC2408", Num = 1, Path = TrdePath.Buy, Flag = TrdeFlag.Open, Type = PriceType.Entrust, Price = 100 }, Command.m_EVENTORDERS);
        DataRow row = Table(Wait(Command.m_loit_profit_list)).Rows[0];
        Assert.Equal(0, row["sta"]);
        trade.SendData(new ClearOrder { Id = (int)row["id"] }, Command.m_loit_profit_delete);
        Assert.Equal((int)row["id"], ((EntrstChange)Funcoins.BytesToStuct(Wait(Command.m_entrustchange), typeof(EntrstChange))).EntrustId);
        trade.SendData("0", Command.m_entrust);
        Assert.Equal(2, Table(Wait(Command.m_entrust)).Rows[0]["sta"]);
    }

    public void Dispose()
    {
        if (quote != null) quote.Stop();
        if (trade != null) trade.Stop();
        if (srv != null) srv.Stop();
    }
}
