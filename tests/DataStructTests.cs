/*
 * Checks the three socket receivers, StockRecv, BaiduRecv and OldRecv, through one Link adapter,
 * and then the Funcoins conversion helpers. Against a loopback listener, each receiver sends a
 * large payload that the test unpacks, takes in a frame built by Zip.DatagramResolver, and reports
 * the drop when the server closes, whether cleanly or inside a frame. A port that nothing listens
 * on shows how each receiver reports a failed connect. The helper test round-trips structs, struct
 * arrays, a DataSet and a saved DataTable, and checks that short buffers give null.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DataStruct;
using Xunit;

public class DataStructTests
{
    // One receiver seen through the members the three classes share.
    class Link
    {
        /// <summary>
        /// Each field is bound to the matching member of one receiver, so the theory body can drive
        /// all three kinds the same way.
        /// </summary>
        public Func<bool> Connect; public Action<byte[], Command> Send; public Action Stop;
        public ManualResetEvent Dropped = new ManualResetEvent(false), Got = new ManualResetEvent(false);
        /// <summary>
        /// Hold the last RecvData payload and command; Got is set right after they are written.
        /// </summary>
        public byte[] Data; public int Cmd;
    }

    static Link Stock(int port)
    {
        var r = new StockRecv("127.0.0.1", port); var l = new Link();
        r.RecvData += (d, c) => { l.Data = d; l.Cmd = c; l.Got.Set(); };
        // StockRecv's ServerFail also sets Dropped, so a connect that fails counts as a drop for
        // this receiver.
        r.ServerDisconnect += () => l.Dropped.Set(); r.ServerFail += () => l.Dropped.Set();
        // StockRecv.SendData takes the command as an int, hence the cast.
        l.Connect = r.Connect; l.Send = (d, c) => r.SendData(d, (int)c); l.Stop = r.Stop; return l;
    }

    static Link Baidu(int port)
    {
        var r = new BaiduRecv("127.0.0.1", port); var l = new Link();
        r.RecvData += (d, c) => { l.Data = d; l.Cmd = c; l.Got.Set(); };
        r.ServerDisconnect += () => l.Dropped.Set();
        l.Connect = r.Connect; l.Send = r.SendData; l.Stop = r.Stop; return l;
    }

    static Link Old(int port)
    {
        var r = new OldRecv("127.0.0.1", port); var l = new Link();
        r.RecvData += (d, c) => { l.Data = d; l.Cmd = c; l.Got.Set(); };
        r.ServerDisconnect += () => l.Dropped.Set();
        l.Connect = r.Connect; l.Send = r.SendData; l.Stop = r.Stop; return l;
    }

    static byte[] ReadFrame(NetworkStream s, out int cmd)
    {
        // The header is 13 bytes; its first byte must be 60, the int at offset 5 is the command,
        // the int at 1 is the packed length and the int at 9 goes to DecompressByte.
        byte[] h = ReadN(s, 13);
        Assert.Equal(60, h[0]);
        cmd = BitConverter.ToInt32(h, 5);
        byte[] packed = ReadN(s, BitConverter.ToInt32(h, 1));
        // One byte, which must be 62, closes every frame after the packed data.
        Assert.Equal(62, ReadN(s, 1)[0]);
        return Zip.DecompressByte("", packed, BitConverter.ToInt32(h, 9));
    }

    static byte[] ReadN(NetworkStream s, int n)
    {
        byte[] b = new byte[n];
        for (int got = 0, r; got < n; got += r)
            if ((r = s.Read(b, got, n - got)) == 0) throw new EndOfStreamException();
        return b;
    }

    [Theory]
    [InlineData("stock", false)]
    [InlineData("baidu", false)]
    [InlineData("old", false)]
    [InlineData("stock", true)]
    [InlineData("baidu", true)]
    [InlineData("old", true)]
    public void ReceiverSendsReceivesAndReportsTheDrop(string kind, bool midFrame)
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Link l = kind == "stock" ? Stock(port) : kind == "baidu" ? Baidu(port) : Old(port);
        try
        {
            Assert.True(l.Connect());
            // OldRecv opens one extra connection first, which is accepted and closed so that the
            // next accept gets the data connection.
            if (kind == "old") listener.AcceptTcpClient().Close(); // Zip.speed's probe comes first
            using (TcpClient server = listener.AcceptTcpClient())
            {
                NetworkStream s = server.GetStream();
                s.ReadTimeout = 5000;
                byte[] big = new byte[5000];
                // The fixed seed keeps the 5000 bytes the same on every run.
                new Random(1).NextBytes(big);
                l.Send(big, Command.m_git);
                int cmd;
                Assert.Equal(big, ReadFrame(s, out cmd));
                Assert.Equal((int)Command.m_git, cmd);

                byte[] frame = Zip.DatagramResolver("", Encoding.UTF8.GetBytes("行情"), (int)Command.MARKET_GET);
                s.Write(frame, 0, frame.Length);
                Assert.True(l.Got.WaitOne(5000));
                Assert.Equal("行情", Encoding.UTF8.GetString(l.Data));
                Assert.Equal((int)Command.MARKET_GET, l.Cmd);
                // The 15 bytes are the 13-byte header plus two bytes of payload; the receiver must
                // still report the drop when the socket closes there.
                if (midFrame) s.Write(frame, 0, 15); // the line drops inside a payload
            }
            Assert.True(l.Dropped.WaitOne(5000));
        }
        finally
        {
            l.Stop();
            listener.Stop();
        }
    }

    [Fact]
    public void ServerThatIsNotThereIsReported()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        // The port was free a moment ago and now nothing listens on it, so the connect is refused.
        listener.Stop();
        Link stock = Stock(port), old = Old(port);
        stock.Connect();
        old.Connect();
        // WaitOne(0) does not wait, so StockRecv and OldRecv must already have raised their events
        // by the time Connect returned; BaiduRecv reports the failure through its return value
        // instead.
        Assert.True(stock.Dropped.WaitOne(0));
        Assert.True(old.Dropped.WaitOne(0));
        Assert.False(Baidu(port).Connect());
    }

    [Fact]
    public void StructHelpersRoundTripAndRejectBadBuffers()
    {
        var h = new StockHistory { mark = 3, stockcode = "CL", StockType = StockDataType.Second, len = 2, starttime = 100, overtime = 1 };
        var back = (StockHistory)Funcoins.BytesToStuct(Funcoins.StructToBytes(h), typeof(StockHistory));
        Assert.Equal("CL", back.stockcode);
        Assert.Equal(StockDataType.Second, back.StockType);
        // A 5-byte buffer is too short for a StockHistory, so BytesToStuct gives null.
        Assert.Null(Funcoins.BytesToStuct(new byte[5], typeof(StockHistory)));

        var ticks = new[] { new Tick { time = 1, price = 2.5f, volume = 3 }, new Tick { time = 4, price = 5f, volume = 6, sellorbuy = 1 } };
        byte[] b = Funcoins.ArrayToByte(ticks);
        Tick[] got = null;
        Funcoins.ByteToArray(b, ref got);
        Assert.Equal(ticks, got);
        Array.Resize(ref b, b.Length - 1);
        // With one byte cut off, the length is no longer a whole number of Tick structs, and the
        // output array comes back null.
        Funcoins.ByteToArray(b, ref got);
        Assert.Null(got);

        var ds = new DataSet();
        DataTable t = ds.Tables.Add("git");
        t.Columns.Add("id", typeof(int));
        t.Rows.Add(7);
        Assert.Equal(7, Funcoins.RetrieveDataSet(Funcoins.GetBinaryFormatDataSet(ds)).Tables[0].Rows[0]["id"]);

        string f = Path.GetTempFileName();
        Funcoins.SaveDataTable(t, f);
        var read = new DataTable();
        read.ReadXml(f);
        File.Delete(f);
        Assert.Equal(7, read.Rows[0]["id"]);
        // 1577836800 seconds are converted and then compared in UTC, so the check does not depend
        // on the machine's time zone.
        Assert.Equal(new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc), Funcoins.TimeStampConvertToDateTime(1577836800).ToUniversalTime());
    }
}
