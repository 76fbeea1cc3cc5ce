/*
 * Drives MainStock's quote board through its private members, using reflection. NewMain resets the
 * static Base state and builds a form whose client points at a fixed loopback port. Board then
 * feeds DataProcess with a contract list, a market list and a first round of quotes, the markets
 * going through StockClient.CuLiHandle on another thread, and raises test_Shown. The tests read
 * the resulting DataTable rows, the DataView filter, the cell styles and the FConnect status
 * label. The connection tests start the client for real against port 18201, first with nothing
 * listening and then with a listener.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataStruct;
using FuturesClient;
using FB = FuturesClient.Base;
using Xunit;

// Jobs B3, Q1 and Q2 through MainStock's own code: DataProcess fed real packets, test_Shown's rows,
// the market filter, the cell colours and the connection handlers.
public class ClientTests
{
    static object F(object o, string name)
    {
        // Public is in the flags as well, so the same helper reads public fields; the lookup uses
        // the object's runtime type.
        return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }

    static void Call(object o, string name, params object[] args)
    {
        // Only non-public methods are found, so the form's private handlers are called directly;
        // an exception inside one arrives wrapped in TargetInvocationException.
        o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
    }

    static MainStock NewMain(int port)
    {
        // Base is static and shared by every test, so contracts, markets and quotes from a
        // previous form are cleared before the next MainStock is built.
        FB.data.Clear();
        FB.StockBaseIndex.Clear();
        FB.StockIndex.Clear();
        FB.StockBaseList = null;
        FB.StockClassList = null;
        FB.marklist = new string[0];
        FB.NoticeStr = "";
        FB.fm = new FormLoading();
        // The client only knows the address here; nothing connects until StockClient.Start is
        // called.
        FB.StockClient = new StockClient("127.0.0.1", port);
        return new MainStock();
    }

    static string Status(MainStock m)
    {
        return ((Label)F(m, "FConnect")).Text;
    }

    static MiniTapAPIQuoteWhole Quote(string code, byte market, double last, double pre, ulong total)
    {
        MiniTapAPIQuoteWhole q = new MiniTapAPIQuoteWhole();
        q.ContractNoId = code;
        q.market = market;
        q.DateTimeStamp = "2024-06-03 10:00:05";
        q.QLastPrice = q.QOpeningPrice = q.QHighPrice = q.QLowPrice = last;
        q.QBidPrice = last - 1;
        q.QAskPrice = last + 1;
        q.QPreSettlePrice = pre;
        q.QTotalQty = total;
        q.QLastQty = 2;
        return q;
    }

    static StockBase Contract(string code, string name, int digit, int index)
    {
        StockBase b = new StockBase();
        b.symbol = code;
        b.symbol_name = name;
        b.digit = digit;
        b.MarketIndex = index;
        return b;
    }

    // Contract list, markets and a first round of quotes, as the server sends them, then the window's Shown.
    static MainStock Board()
    {
        MainStock m = NewMain(18200);
        // IF2406 has 2 decimals and cu2407 has 0, which is why the board shows 3535.50 but 69800.
        Call(m, "DataProcess", (int)Command.STOCK_LIST, Funcoins.ArrayToByte(new StockBase[] { Contract("IF2406", "沪深300", 2, 1), Contract("cu2407", "沪铜", 0, 2) }));
        // CuLiHandle runs on its own thread, as a receiver would call it; after Join, DoEvents
        // runs whatever it posted to the form, and MarketButtons_FilterTheRows checks that the
        // drop-down ended up on the form's thread.
        Thread t = new Thread(() => FB.StockClient.CuLiHandle((int)Command.MARKET_GET, Encoding.UTF8.GetBytes("1,中金所|2,上期所")));
        t.Start(); t.Join(); Application.DoEvents();
        Call(m, "DataProcess", (int)Command.PUSHHQTAP, Funcoins.ArrayToByte(new MiniTapAPIQuoteWhole[] { Quote("IF2406", 1, 3535.5, 3500, 12345678), Quote("cu2407", 2, 69800, 70000, 900) }));
        Call(m, "test_Shown", m, EventArgs.Empty);
        return m;
    }

    static DataRow Row(MainStock m, string code)
    {
        // Select with a [代码] filter; indexing [0] throws when no row has that code.
        return ((DataTable)F(m, "dt")).Select("[代码]='" + code + "'")[0];
    }

    [Fact]
    public void Board_HasOneRowPerContractWithItsDecimalsAndChange()
    {
        MainStock m = Board();
        Assert.Equal(2, ((DataTable)F(m, "dt")).Rows.Count);
        DataRow r = Row(m, "IF2406");
        // 3535.5 against a settle of 3500 gives a change of 35.5, shown with the contract's 2
        // decimals, and a percent of 35.5 / 3500 × 100 = 1.014, checked to 2 places.
        Assert.Equal("3535.50", r["最新"]);
        Assert.Equal("35.50", r["涨跌"]);
        Assert.Equal(1.01, (double)r["幅度"], 2);
        // 12345678 becomes 1234万: divided by 10000 and cut to 1234, not rounded up to 1235.
        Assert.Equal("1234万", r["成交量"]);
        Assert.Equal("69800", Row(m, "cu2407")["最新"]);
        Assert.Equal("-200", Row(m, "cu2407")["涨跌"]);

        // The next quote moves the price and keeps the previous one in the shadow column.
        Call(m, "DataProcess", (int)Command.PUSHHQTAP, Funcoins.ArrayToByte(new MiniTapAPIQuoteWhole[] { Quote("IF2406", 1, 3540, 3500, 900) }));
        Assert.Equal("3540.00", r["最新"]);
        Assert.Equal("3535.50", r["最新1"]);
        // A volume of 900 is below 10000, so it is shown as a plain number.
        Assert.Equal("900", r["成交量"]);
        m.Dispose();
    }

    [Fact]
    public void BoardData_OfferListUpdatesTheRowAgainstLastClose()
    {
        MainStock m = Board();
        StockOffer o = new StockOffer();
        o.ContractNoId = "IF2406";
        o.QuoteTime = 1717380005;
        o.Last = o.Open = o.High = o.Low = 3570;
        o.LastClose = 3500;
        o.Volume = 12345678;
        StockOffer cu = o;
        cu.ContractNoId = "cu2407";
        cu.Last = 70100;
        cu.LastClose = 70000;
        Call(m, "DataProcess", (int)Command.PUSHOFFERLIST, Funcoins.ArrayToByte(new StockOffer[] { o, cu }));
        DataRow r = Row(m, "IF2406");
        Assert.Equal("3570.00", r["最新"]);
        Assert.Equal("70.00", r["涨跌"]);
        // The change is measured from LastClose: 3570 − 3500 = 70, and 70 / 3500 = 2.0 percent.
        Assert.Equal(2.0, (double)r["幅度"], 2);
        Assert.Equal("1234万", r["成交量"]);
        // QuoteTime is converted through TimeStampConvertToDateTime, so the expected text follows
        // the machine's time zone.
        Assert.Equal(Funcoins.TimeStampConvertToDateTime(1717380005).ToString("HH:mm:ss"), r["刷新时间"]);
        Assert.Equal("100", Row(m, "cu2407")["涨跌"]);
        m.Dispose();
    }

    [Fact]
    public void MarketButtons_FilterTheRows()
    {
        MainStock m = Board();
        ToolStripSplitButton all = (ToolStripSplitButton)F(m, "qhall");
        ToolStripButton second = (ToolStripButton)F(m, "qhbtn2");
        DataView dv = (DataView)F(m, "dv");
        Assert.Equal("上期所", second.Text);
        Assert.Equal(2, all.DropDownItems.Count);
        Assert.False(all.DropDown.InvokeRequired);
        // Only two markets were sent, so the third market button stays unavailable.
        Assert.False(((ToolStripButton)F(m, "qhbtn3")).Available);

        // mkClick reads the market from its sender; the second button keeps just the cu2407 row.
        Call(m, "mkClick", second, EventArgs.Empty);
        Assert.Equal(1, dv.Count);
        Assert.Equal("cu2407", dv[0]["代码"]);
        Call(m, "mkClick", all, EventArgs.Empty);
        Assert.Equal(2, dv.Count);

        // a lower-case code added to 自选 is marked there
        string cwd = Directory.GetCurrentDirectory(), dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        // pm15_Click runs with a fresh temp folder as the working directory, so anything it writes
        // there is deleted right after.
        Directory.SetCurrentDirectory(Directory.CreateDirectory(dir).FullName);
        DataGridView g = (DataGridView)F(m, "dView");
        // The table's row index is used as the grid's row index, which holds because the All
        // filter just restored the table order.
        g.CurrentCell = g.Rows[Row(m, "cu2407").Table.Rows.IndexOf(Row(m, "cu2407"))].Cells["代码"];
        Call(m, "pm15_Click", null, EventArgs.Empty);
        Directory.SetCurrentDirectory(cwd);
        Directory.Delete(dir, true);
        Assert.Equal(1, Row(m, "cu2407")["自选"]);
        m.Dispose();
    }

    [Fact]
    public void Cells_AreRedUpGreenDownAndBlueWhenChanged()
    {
        MainStock m = Board();
        DataGridView g = (DataGridView)F(m, "dView");
        Func<string, int, DataGridViewCellStyle> style = delegate (string col, int row)
        {
            // The handler fills the CellStyle of a formatting event built for that cell, and the
            // delegate hands back the style it set.
            DataGridViewCellFormattingEventArgs e = new DataGridViewCellFormattingEventArgs(g.Columns[col].Index, row, g.Rows[row].Cells[col].Value, typeof(string), new DataGridViewCellStyle());
            Call(m, "dView_CellFormatting", g, e);
            return e.CellStyle;
        };
        int up = Row(m, "IF2406").Table.Rows.IndexOf(Row(m, "IF2406"));
        // With exactly two rows, the one that is not IF2406 is cu2407, whose price is down.
        int down = 1 - up;
        // After the timer's copy no cell differs from its previous value.
        Call(m, "timer3_Tick", null, EventArgs.Empty);
        Call(m, "timer3_Tick", null, EventArgs.Empty);
        Call(m, "timer3_Tick", null, EventArgs.Empty);
        // IF2406 is above its settle, so its price is red on the unchanged black background;
        // cu2407 is below, so its percent is green.
        Assert.Equal(Color.Red, style("最新", up).ForeColor);
        Assert.Equal(Color.Black, style("最新", up).BackColor);
        Assert.Equal(Color.FromArgb(0, 231, 0), style("幅度", down).ForeColor);

        Call(m, "DataProcess", (int)Command.PUSHHQTAP, Funcoins.ArrayToByte(new MiniTapAPIQuoteWhole[] { Quote("IF2406", 1, 3540, 3500, 900) }));
        // The new quote moves the price away from the value the timer copied, so the changed cell
        // gets the blue background.
        Assert.Equal(Color.FromArgb(0, 97, 255), style("最新", up).BackColor);
        m.Dispose();
    }

    [Fact]
    public void Connection_FailsThenReLinkLogsInAndReportsTheDrop()
    {
        // Nothing listens on 18201 yet, so Start fails, the status reads 连接失败 and the ReLink timer
        // is turned on.
        MainStock m = NewMain(18201);
        System.Windows.Forms.Timer relink = (System.Windows.Forms.Timer)F(m, "ReLink");
        FB.StockClient.Start();
        Assert.Equal("连接失败", Status(m));
        Assert.True(relink.Enabled);

        TcpListener l = new TcpListener(IPAddress.Loopback, 18201);
        l.Start();
        try
        {
            // With the listener up, one ReLink tick connects, starts the login and turns the timer
            // off.
            Call(m, "ReLink_Tick", null, EventArgs.Empty);
            Assert.Equal("正在登录...", Status(m));
            Assert.False(relink.Enabled);
            Assert.True(FB.StockClient.Connect);
            using (Socket s = l.AcceptSocket())
            {
                // The timeout makes a silent client fail the test instead of hanging it.
                s.ReceiveTimeout = 3000;
                byte[] head = new byte[13];
                int n = 0;
                while (n < 13)
                    n += s.Receive(head, n, 13 - n, SocketFlags.None);
                // The first frame the client sends carries the LOGIN command in the header's int
                // at offset 5.
                Assert.Equal((int)Command.LOGIN, BitConverter.ToInt32(head, 5));
            }
            // Leaving the using block closed the socket; the loop gives the client up to 5 seconds
            // (50 × 100 ms) to notice the drop.
            for (int i = 0; i < 50 && Status(m) != "连接中断"; i++)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            Assert.Equal("连接中断", Status(m));
            Assert.True(relink.Enabled);
        }
        finally
        {
            FB.StockClient.Stop();
            l.Stop();
            m.Dispose();
        }
    }

    [Fact]
    public void Login_RefusedStops_AcceptedAsksForMarkets_DisconnectMenuStops()
    {
        MainStock m = NewMain(18200);
        HqUserInfo u = new HqUserInfo();
        u.UserId = "1";
        u.UserName = "demo";
        u.level = -1;
        // A reply with level −1 is a refused login: the status reads 登录失败 and the client is
        // stopped.
        Call(m, "DataProcess", (int)Command.LOGIN, Funcoins.StructToBytes(u));
        Assert.Equal("登录失败", Status(m));
        Assert.False(FB.StockClient.Connect);

        u.level = 1;
        // A positive level is accepted; the form then asks for markets and swaps which of the
        // connect and disconnect menu items is enabled.
        Call(m, "DataProcess", (int)Command.LOGIN, Funcoins.StructToBytes(u));
        Assert.Equal("请求市场", Status(m));
        Assert.False(((ToolStripMenuItem)F(m, "LinkServer")).Enabled);
        Assert.True(((ToolStripMenuItem)F(m, "QuitServer")).Enabled);

        // Disconnecting by hand also turns ReLink off, so the client does not reconnect on its
        // own.
        Call(m, "断开服务器ToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Equal("断开", Status(m));
        Assert.True(((ToolStripMenuItem)F(m, "LinkServer")).Enabled);
        Assert.False(((System.Windows.Forms.Timer)F(m, "ReLink")).Enabled);
        m.Dispose();
    }
}
