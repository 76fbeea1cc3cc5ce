/*
 * Runs the stop-loss, take-profit and conditional-order forms against StubServer.Server, after
 * logging in through ClientMain's own login button. Each test uses its own port pair, writes a
 * Setup.xml in a temp working folder that points trading there, and uses Pump to wait until the
 * server's replies have filled the Config tables. The stops are kept in Config.zyzs and in
 * zyzs.xml in the working folder, so the constructor moves into the temp folder and clears the
 * static Config state, and Dispose undoes both. The last test calls trde_main.Setzyzs directly on
 * tables it builds itself, with no login.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataStruct;
using FuturesClient;
using FuturesClient.Froms;
using Xunit;

// Jobs T7 止损止盈 (AutoCond, StopFloat), T8 自动止损止盈 (UserSet) and T9 条件单 (CondOrder) against the
// stub server, logged in through ClientMain's own login line (ports 18400-18499); and Setzyzs.
public class StopTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), "stops" + Guid.NewGuid().ToString("N"));
    readonly string cwd = Environment.CurrentDirectory;
    readonly string setup = XmlConfig.FileName;
    StubServer.Server srv;
    ClientMain cm;

    public StopTests()
    {
        // zyzs.xml lives in the working folder.
        Directory.CreateDirectory(dir);
        // zyzs.xml is read from and written to the current directory, so each test gets its own
        // empty folder.
        Environment.CurrentDirectory = dir;
        Config.zyzs = null;
        Config.git = null;
        Config.ContrctList = null;
        Config.ui = null;
        Config.WinPoint.Clear();
        Config.LostPoint.Clear();
    }

    public void Dispose()
    {
        // The client is stopped before the form and the server, so nothing is still reading when
        // they go.
        if (Config.client != null) Config.client.Stop();
        if (cm != null) cm.Dispose();
        if (srv != null) srv.Stop();
        XmlConfig.FileName = setup;
        Environment.CurrentDirectory = cwd;
        Config.zyzs = null;
        Config.git = null;
        Directory.Delete(dir, true);
    }

    static bool Pump(Func<bool> done)
    {
        // Waits up to 8 seconds while running the form's message queue, and returns the last check
        // so callers can assert on it.
        DateTime end = DateTime.Now.AddSeconds(8);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    static T Find<T>(Control c, string name) where T : Control
    {
        // Searches child controls at every depth; indexing [0] throws when no control has that
        // name.
        return (T)c.Controls.Find(name, true)[0];
    }

    trde_main Login(int port)
    {
        // The server listens on port and port + 1, and port + 1 is written to the config as the
        // trade port.
        srv = new StubServer.Server(port, port + 1, 1);
        XmlConfig.FileName = Path.Combine(dir, "Setup.xml");
        XmlConfig.Set("TradeIp", "127.0.0.1");
        XmlConfig.Set("TradePort", (port + 1).ToString());
        XmlConfig.Set("WinLost", "1");
        cm = new ClientMain();
        cm.Show();
        Find<Control>(cm, "user").Text = "demo";
        Find<Control>(cm, "pass").Text = "demo123";
        Find<Button>(cm, "login").PerformClick();
        // The login has finished once positions, contracts and the trde_main window are all in
        // Config.
        Assert.True(Pump(() => Config.git != null && Config.ContrctList != null && Config.Serdata["trde_main"] != null));
        return (trde_main)Config.Serdata["trde_main"];
    }

    /// <summary>A market buy of the first contract; its position row.</summary>
    static DataRow Buy(int n)
    {
        // The new position is expected as the row appended after the existing ones, at index
        // before.
        int before = Config.git.Rows.Count;
        Order o = new Order { ContractNoId = Config.ContrctList.Rows[0]["contract_no"].ToString(), Path = TrdePath.Buy, Flag = TrdeFlag.Open, Type = PriceType.Market, Num = n };
        Config.client.SendData(o, Command.m_EVENTORDERS);
        Assert.True(Pump(() => Config.git.Rows.Count > before));
        return Config.git.Rows[before];
    }

    static bool Closed(string id)
    {
        // A position counts as closed once no row with its id is left in Config.git.
        return Config.git.Select("id=" + id).Length == 0;
    }

    static string Cell(trde_main t, string id, string col)
    {
        foreach (DataGridViewRow r in Find<DataGridView>(t, "dataGridView1").Rows)
            if (r.Cells["id"].Value.ToString() == id) return r.Cells[col].Value as string;
        return null;
    }

    [Fact]
    public void AutoCondStopIsKeptShownAndCarriedOutByStopFloat()
    {
        trde_main t = Login(18400);
        DataRow g = Buy(2);
        string id = g["id"].ToString();
        decimal bid = Convert.ToDecimal(g["new_price"]);

        AutoCond ac = new AutoCond(id);
        ac.Show();
        // The stop-loss is set well below and the take-profit well above the price, so neither is
        // reached yet.
        Find<NumericUpDown>(ac, "price_k").Value = Math.Floor(bid / 2);
        Find<NumericUpDown>(ac, "price_y").Value = Math.Round(bid * 2, 2);
        Find<NumericUpDown>(ac, "num").Value = 1;
        Find<Button>(ac, "ok").PerformClick();
        ac.Dispose();
        t.set_zyzs();
        // The decimal is cast to double so the text has no trailing zeros: a bid of 10.5 gives
        // [5/1] and [21/1].
        Assert.Equal("[" + (double)Math.Floor(bid / 2) + "/1]", Cell(t, id, "zs_num"));
        Assert.Equal("[" + (double)Math.Round(bid * 2, 2) + "/1]", Cell(t, id, "zy_num"));
        // Saving the stop also writes one row to zyzs.xml.
        Assert.Single(Config.LoadZyzs().Rows);

        // Reopened, it shows the stop; a stop-loss above the price is reached at once.
        ac = new AutoCond(id);
        ac.Show();
        Assert.Equal(Math.Round(bid * 2, 2), Find<NumericUpDown>(ac, "price_y").Value);
        Find<NumericUpDown>(ac, "price_k").Value = Math.Round(bid * 2, 2);
        Find<Button>(ac, "ok").PerformClick();
        ac.Dispose();
        // A stop-loss above the price is reached at once, so one of the two lots is closed and the
        // stop is removed.
        Assert.True(Pump(() => Config.zyzs.Rows.Count == 0 && Convert.ToInt32(Config.git.Rows.Find(id)["num"]) == 1));
        Assert.Empty(Config.LoadZyzs().Rows);
        Assert.Equal("", Cell(t, id, "zs_num"));
    }

    [Fact]
    public void UserSetPointsAreStoredShownAgainCarriedOutAndCleared()
    {
        trde_main t = Login(18410);
        DataRow g = Buy(1);
        string id = g["id"].ToString();
        int market = Convert.ToInt32(g["market_id"]);
        // The helper opens UserSet and collects the two boxes tagged with the position's market,
        // win first and loss second; a negative win leaves them untouched and returns the open
        // form for reading.
        Func<decimal, decimal, UserSet> set = (win, lost) =>
        {
            UserSet us = new UserSet(Config.UserInfo.Id);
            us.Show();
            List<NumericUpDown> n = new List<NumericUpDown>();
            Pump(() => Find<Panel>(us, "setb").Controls.Count > 0);
            foreach (Control c in Find<Panel>(us, "setb").Controls)
                if (c is NumericUpDown && (int)c.Tag == market) n.Add((NumericUpDown)c);
            if (win >= 0)
            {
                n[0].Value = win;
                n[1].Value = lost;
                Find<Button>(us, "button2").PerformClick();
            }
            return us;
        };
        set(1000, 900).Dispose();
        // The saved points show in the position grid as [1000点] for take-profit and [900点] for
        // stop-loss.
        Assert.True(Pump(() => Config.WinPoint.ContainsKey(market) && Cell(t, id, "zy_num") == "[1000点]"));
        Assert.Equal("[900点]", Cell(t, id, "zs_num"));

        UserSet again = set(-1, -1);
        NumericUpDown[] shown = { null, null };
        foreach (Control c in Find<Panel>(again, "setb").Controls)
            if (c is NumericUpDown && (int)c.Tag == market) shown[shown[0] == null ? 0 : 1] = (NumericUpDown)c;
        Assert.Equal(1000, shown[0].Value);
        Assert.Equal(900, shown[1].Value);
        again.Dispose();

        // Points smaller than any move: the server closes the position.
        set(0.00001m, 0.00001m).Dispose();
        Assert.True(Pump(() => Closed(id)));

        // Nothing entered sends the clear request (type -1).
        set(0, 0).Dispose();
        // The clear request leaves Config.ui empty and no win points stored.
        Assert.True(Pump(() => Config.ui != null && Config.ui.Length == 0 && Config.WinPoint.Count == 0));
    }

    [Fact]
    public void CondOrderAddsListsDeletesAndTheServerRunsIt()
    {
        trde_main t = Login(18420);
        DataRow g = Buy(2);
        string id = g["id"].ToString();
        decimal bid = Convert.ToDecimal(g["new_price"]);
        CondOrder co = new CondOrder();
        co.Show();
        DataGridView grid = Find<DataGridView>(co, "grid");
        Find<ComboBox>(co, "mode").SelectedIndex = 1;
        // In mode 1 the target list starts on the bought position, shown by its id.
        Assert.StartsWith(id + " ", Find<ComboBox>(co, "target").Text);
        Find<NumericUpDown>(co, "price1").Value = Math.Round(bid / 2, 2);
        Find<NumericUpDown>(co, "price2").Value = 0;
        Find<NumericUpDown>(co, "num").Text = "1";
        Find<Button>(co, "add").PerformClick();
        Assert.True(Pump(() => grid.Rows.Count == 1));
        // The condition also shows in the position grid as [price/lots].
        Assert.True(Pump(() => Cell(t, id, "zs_num") == "[" + (double)Math.Round(bid / 2, 2) + "/1]"));

        // Delete acts on the grid's current row, so it is selected first.
        grid.CurrentCell = grid.Rows[0].Cells[0];
        Find<Button>(co, "del").PerformClick();
        Assert.True(Pump(() => grid.Rows.Count == 0));

        // A stop-loss above the price: the server runs it and the condition is done.
        Find<NumericUpDown>(co, "price1").Value = Math.Round(bid * 2, 2);
        Find<NumericUpDown>(co, "num").Text = "2";
        Find<Button>(co, "add").PerformClick();
        Assert.True(Pump(() => Closed(id)));
        // After the server runs it, the condition stays listed, with c_start at 0.
        Assert.True(Pump(() => grid.Rows.Count == 1 && grid.Rows[0].Cells["c_start"].Value.ToString() == "0"));
        co.Dispose();
    }

    [Fact]
    public void SetzyzsTrimsTheStopsToWhatStaysOpen()
    {
        Config.client = new BaiduRecv("127.0.0.1", 18499);
        // This test needs no login; building trde_main is what gives Config.zyzs a table again
        // after the constructor set it to null.
        trde_main t = new trde_main(new ClientMain());
        Config.git = new DataTable("git");
        Config.git.Columns.Add("id", typeof(int));
        Config.git.Columns.Add("num", typeof(int));
        Config.git.Rows.Add(7, 10);
        // Position 7 has stops of 5 and 3 lots, 8 lots in all; position 8 has a stop of 4 lots.
        Config.zyzs.Rows.Add("7", 0, 5, 100.0, DBNull.Value);
        Config.zyzs.Rows.Add("7", 0, 3, DBNull.Value, 120.0);
        Config.zyzs.Rows.Add("8", 0, 4, 100.0, DBNull.Value);
        MethodInfo setzyzs = typeof(trde_main).GetMethod("Setzyzs", BindingFlags.Instance | BindingFlags.NonPublic);

        // Closing 2 of 10 leaves 8, still covering the stops' 8 lots: nothing changes.
        setzyzs.Invoke(t, new object[] { "7", "1", 2 });
        Assert.Equal(new[] { 5, 3 }, Array.ConvertAll(Config.zyzs.Select("git_id='7'"), r => (int)r["num"]));
        // Closing 4 leaves 6: the first stop gives up 2 lots.
        setzyzs.Invoke(t, new object[] { "7", "1", 4 });
        Assert.Equal(new[] { 3, 3 }, Array.ConvertAll(Config.zyzs.Select("git_id='7'"), r => (int)r["num"]));
        // Closing 8 of 10 (the stops now hold 6) leaves 2: the first stop goes, the second keeps 2.
        setzyzs.Invoke(t, new object[] { "7", "1", 8 });
        Assert.Equal(new[] { 2 }, Array.ConvertAll(Config.zyzs.Select("git_id='7'"), r => (int)r["num"]));
        // The other position's stop stays, and zyzs.xml holds what is left.
        Assert.Equal(2, Config.LoadZyzs().Rows.Count);
        t.Dispose();
    }
}
