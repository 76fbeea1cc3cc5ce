/*
 * Drives the trading panel through its own controls against a stub trade server. Each test gets
 * its own pair of ports and a temporary settings file, which XmlConfig.FileName is pointed at, and
 * logs in through ClientMain. It then sends orders from the order line and raises grid and button
 * events by reflection, polling the position grid (Git) and the order grid (Orders) with Wait
 * until the server's replies have been applied. Config holds static state shared by every test, so
 * the constructor empties the local stops and Dispose stops the client, restores the settings file
 * name and nulls the lists. Trde, and so Git, Orders, Pos and States, can only be used once a
 * login has succeeded.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataStruct;
using FuturesClient;
using FuturesClient.Froms;
using OfficeOpenXml;
using Xunit;

/// <summary>The trading panel (T1-T6, T10): ClientMain and trde_main against the stub trade server.</summary>
public class TradeTests : IDisposable
{
    /// <summary>
    /// Static, and raised by 2 in each constructor, so every test instance gets its own pair of
    /// ports: the first gets 18302 and 18303, and the second of each pair is written as TradePort.
    /// </summary>
    static int port = 18300;
    readonly StubServer.Server srv;
    /// <summary>
    /// The previous settings file name is kept so Dispose can restore it after the temporary file
    /// is deleted.
    /// </summary>
    readonly string settings = Path.GetTempFileName(), oldSettings = XmlConfig.FileName;
    ClientMain cm;

    public TradeTests()
    {
        port += 2;
        srv = new StubServer.Server(port, port + 1, 1);
        File.WriteAllText(settings, "<Setup><TradeIp>127.0.0.1</TradeIp><TradePort>" + (port + 1) + "</TradePort><WinLost>1</WinLost></Setup>");
        XmlConfig.FileName = settings;
        // no local stops left from other tests
        Config.zyzs = Config.LoadZyzs();
        Config.zyzs.Rows.Clear();
    }

    public void Dispose()
    {
        // ContrctList is nulled so that LogIn's wait on ContrctList only passes once the next
        // test's own login has loaded it again.
        if (Config.client != null) Config.client.Stop();
        if (cm != null) cm.Dispose();
        srv.Stop();
        XmlConfig.FileName = oldSettings;
        File.Delete(settings);
        Config.git = null;
        Config.ContrctList = null;
    }

    /// <summary>
    /// Pumps the message loop with DoEvents so that form events and replies marshalled to the UI
    /// thread run while polling every 20 ms. An exception from f counts as not yet true, for
    /// example a grid with no rows yet. After the time runs out, f is evaluated once more without a
    /// catch, so a condition that still throws fails the test with that exception.
    /// </summary>
    static bool Wait(Func<bool> f, int ms = 6000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(ms);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            try { if (f()) return true; } catch (Exception) { }
            Thread.Sleep(20);
        }
        return f();
    }

    static T Find<T>(Control c, string name) where T : Control
    {
        // Searches all descendants and takes the first match, so it throws when no control has
        // that name.
        return (T)c.Controls.Find(name, true)[0];
    }

    /// <summary>Raises a control's event as a user's action would (OnClick, OnCellClick, …).</summary>
    static void Raise(object c, string method, EventArgs e)
    {
        // The method is looked up by the exact runtime type of e, so DataGridViewCellEventArgs
        // selects OnCellClick(DataGridViewCellEventArgs) rather than an overload taking EventArgs.
        c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
    }

    /// <summary>
    /// Null until trde_main has registered itself in Config.Serdata, which T1 checks before and
    /// after login.
    /// </summary>
    static trde_main Trde { get { return Config.Serdata["trde_main"] as trde_main; } }
    static DataGridView Git { get { return Find<DataGridView>(Trde, "dataGridView1"); } }
    static DataGridView Orders { get { return Find<DataGridView>(Trde, "dataGridView2"); } }

    void Login(string user, string pass)
    {
        // The window is created only once, so a failed login followed by a second Login reuses the
        // same form and its tip label.
        if (cm == null)
        {
            cm = new ClientMain();
            cm.Show();
        }
        Find<TextBox>(cm, "user").Text = user;
        Find<TextBox>(cm, "pass").Text = pass;
        Find<Button>(cm, "login").PerformClick();
    }

    void LogIn()
    {
        Login("demo", "demo123");
        // Both grids must be bound and the contract list loaded before any order is sent.
        Assert.True(Wait(() => Git.DataSource != null && Orders.DataSource != null && Config.ContrctList != null));
    }

    /// <summary>Sends an order from the order line: path 0 buy / 1 sell, flag 0 open / 1 close, type 0 market / 1 limit.</summary>
    void Line(string code, int path, int flag, int type, decimal price, int num)
    {
        cm.SetCode(code);
        Find<ComboBox>(cm, "path").SelectedIndex = path;
        Find<ComboBox>(cm, "flag").SelectedIndex = flag;
        Find<ComboBox>(cm, "type").SelectedIndex = type;
        Find<NumericUpDown>(cm, "price").Value = price;
        Find<NumericUpDown>(cm, "num").Value = num;
        Find<Button>(cm, "send").PerformClick();
    }

    /// <summary>Types text in a number box after the box has formatted its value, as it does on losing the focus.</summary>
    static void Typed(NumericUpDown n, string text)
    {
        // Committing first makes Value hold the earlier text, and the new text is then left in the
        // box uncommitted.
        typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(n, null);
        n.Text = text;
    }

    static DataGridViewRow Pos(string code)
    {
        // Returns null when no row holds that contract; a row whose cell is still null throws,
        // which Wait treats as false.
        return Git.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => r.Cells["contract_no"].Value.ToString() == code);
    }

    static string[] States()
    {
        return Orders.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["zt"].Value.ToString()).ToArray();
    }

    static void Select(DataGridView g, DataGridViewRow r)
    {
        // Setting both CurrentCell and Selected makes handlers that read either the current row or
        // the selected rows see the same row.
        g.ClearSelection();
        g.CurrentCell = r.Cells[1];
        r.Selected = true;
    }

    [Fact]
    public void T1_WrongPasswordIsRefusedThenLoginShowsThePanel()
    {
        // A refused login keeps the login panel and registers no trde_main.
        Login("demo", "wrong");
        Label tip = Find<Label>(cm, "tip");
        Assert.True(Wait(() => tip.Text.Contains("登录失败")));
        Assert.True(Find<Panel>(cm, "loginPanel").Visible);
        Assert.Null(Trde);

        LogIn();
        Assert.True(Config.UserInfo.Id > 0);
        Assert.False(Find<Panel>(cm, "loginPanel").Visible);
        Assert.True(Find<ComboBox>(cm, "code").Items.Contains("CL2407"));
        Assert.Equal(1000, Config.Multiplier[2]);

        // of two forms of one type, the older one's closing leaves the newer registered
        ServerData older = new ServerData(), newer = new ServerData();
        older.Dispose();
        Assert.Same(newer, Config.Serdata["ServerData"]);
        newer.Dispose();
    }

    [Fact]
    public void T1_NoServerOrDroppedServerLeavesTheLogin()
    {
        cm = new ClientMain();
        cm.Show();
        // The settings now name port 18399, where no stub listens, so the tip shows 连接失败 at once,
        // without waiting.
        File.WriteAllText(settings, "<Setup><TradeIp>127.0.0.1</TradeIp><TradePort>18399</TradePort></Setup>");
        Login("demo", "demo123");
        Assert.Equal("连接失败", Find<Label>(cm, "tip").Text);

        File.WriteAllText(settings, "<Setup><TradeIp>127.0.0.1</TradeIp><TradePort>" + (port + 1) + "</TradePort></Setup>");
        LogIn();
        // Stopping the stub while logged in must return the window to the login panel and
        // unregister trde_main.
        srv.Stop();
        Assert.True(Wait(() => Find<Panel>(cm, "loginPanel").Visible && Trde == null));
        Assert.Equal("连接中断", Find<Label>(cm, "tip").Text);
    }

    [Fact]
    public void T2_PositionFloatingProfitColoursAndRefresh()
    {
        LogIn();
        Line("CL2407", 0, 0, 0, 0, 2);
        // m_QUOTE sets new_price and yk = (bid - price) * multiplier * num, coloured by its sign
        Assert.True(Wait(() => Pos("CL2407") != null && Convert.ToDouble(Pos("CL2407").Cells["new_price"].Value) != Convert.ToDouble(Pos("CL2407").Cells["price"].Value), 8000));
        DataGridViewRow r = Pos("CL2407");
        // For example, if price is 80.00 and new_price is 80.50 after the 2-lot buy above, then
        // 0.50 * 1000 * 2 = 1000, the cell reads "1000.00USD" and the colour is red.
        double y = (Convert.ToDouble(r.Cells["new_price"].Value) - Convert.ToDouble(r.Cells["price"].Value)) * 1000 * 2;
        Assert.Equal(y.ToString("0.00") + "USD", r.Cells["yk"].Value);
        Assert.Equal(y > 0 ? Color.Red : Color.Green, r.Cells["yk"].Style.ForeColor);
        Assert.Equal(Color.Red, r.Cells["fx"].Style.ForeColor);
        // a position in another currency is coloured as well
        r.Cells["yk"].Style.ForeColor = Color.Empty;
        // The name is changed in the backing table Config.git, found by its id key; the next
        // refresh uses it as the suffix of yk.
        Config.git.Rows.Find(r.Cells["id"].Value.ToString())["name"] = "JPY";
        Assert.True(Wait(() => r.Cells["yk"].Value.ToString().EndsWith("JPY") && r.Cells["yk"].Style.ForeColor != Color.Empty, 8000));
        Assert.True(Wait(() => Orders.Rows[0].Cells["mm"].Style.ForeColor == Color.Red));
        // a close order, then an open one: the open row comes first again and loses the close colour
        Line("CL2407", 1, 1, 0, 0, 1);
        Line("CL2407", 0, 0, 0, 0, 1);
        // Three orders by now: the 2-lot open, the 1-lot close and this 1-lot open.
        Assert.True(Wait(() => Orders.Rows.Count == 3 && Orders.Rows[0].Cells["open_close"].Value.ToString() == "开仓" && Orders.Rows[0].Cells["open_close"].Style.ForeColor != Color.DarkMagenta));

        // With the backing table emptied, the row can only come back if the first context-menu
        // item reloads the positions from the server.
        Config.git.Rows.Clear();
        Raise(Orders.ContextMenuStrip.Items[0], "OnClick", EventArgs.Empty);
        Assert.True(Wait(() => Pos("CL2407") != null));
    }

    [Fact]
    public void T3_OrderLineKcPcAndLimitOrder()
    {
        LogIn();
        Line("GC2408", 0, 0, 0, 0, 3);
        Assert.True(Wait(() => Pos("GC2408") != null));
        cm.SetCode("CL2408");
        Assert.Equal("CL2408", Find<ComboBox>(cm, "code").Text);

        // A single click fills the order line from the row: its code and its own direction, buy
        // and open, as the position was opened.
        Git.ClearSelection();
        Raise(Git, "OnCellClick", new DataGridViewCellEventArgs(1, Pos("GC2408").Index));
        Assert.Equal("GC2408", Find<ComboBox>(cm, "code").Text);
        Assert.Equal(0, Find<ComboBox>(cm, "path").SelectedIndex);
        Assert.Equal(0, Find<ComboBox>(cm, "flag").SelectedIndex);

        // The 2 is left uncommitted, and the double click must replace it with the position's 3
        // lots while switching to sell and close.
        Typed(Find<NumericUpDown>(cm, "num"), "2");
        Select(Git, Pos("GC2408"));
        Raise(Git, "OnCellDoubleClick", new DataGridViewCellEventArgs(1, Pos("GC2408").Index));
        Assert.Equal(1, Find<ComboBox>(cm, "path").SelectedIndex);
        Assert.Equal(1, Find<ComboBox>(cm, "flag").SelectedIndex);
        Assert.Equal("3", Find<NumericUpDown>(cm, "num").Text);
        // typed 2, then 3 over it: the 3 the box shows is sent
        Find<NumericUpDown>(cm, "num").Text = "2";
        Find<NumericUpDown>(cm, "num").Text = "3";
        Find<Button>(cm, "send").PerformClick();
        // Selling 3 lots closes the whole 3-lot position, so its row disappears.
        Assert.True(Wait(() => Pos("GC2408") == null));

        // Every order sent from here on is a limit sell at 99999: this one, the 3 and the resent 3
        // make the three 未成交 rows, and with the market open and close that makes 5.
        Line("GC2408", 1, 0, 1, 99999, 1);
        // 2, Tab, 3 is sent; an emptied box then sends and shows that 3 again
        Find<NumericUpDown>(cm, "num").Text = "2";
        Typed(Find<NumericUpDown>(cm, "num"), "3");
        Find<Button>(cm, "send").PerformClick();
        Find<NumericUpDown>(cm, "num").Text = "";
        Find<Button>(cm, "send").PerformClick();
        Assert.EndsWith(" 3", Find<Label>(cm, "tip").Text);
        Assert.Equal("3", Find<NumericUpDown>(cm, "num").Text);
        Assert.True(Wait(() => Orders.Rows.Count == 5 && States().Count(s => s == "未成交") == 3));
    }

    [Fact]
    public void T4_CancelAndCancelAll()
    {
        LogIn();
        Line("YM2406", 0, 0, 1, 1, 1);
        Line("YM2406", 0, 0, 1, 2, 1);
        Line("YM2406", 0, 0, 1, 3, 1);
        Assert.True(Wait(() => States().Count(s => s == "未成交") == 3));
        Select(Orders, Orders.Rows[0]);
        // garratixBtn7 acts on the selected order only, while garratixBtn6 below acts on all the
        // orders that are still waiting.
        Raise(Find<Control>(Trde, "garratixBtn7"), "OnClick", EventArgs.Empty);
        Assert.True(Wait(() => States().Count(s => s == "已撤单") == 1));
        Raise(Find<Control>(Trde, "garratixBtn6"), "OnClick", EventArgs.Empty);
        Assert.True(Wait(() => States().Count(s => s == "已撤单") == 3));

        // an order list of a new order and one already shown adds the one and replaces the other
        DataTable shown = (DataTable)Orders.DataSource, list = shown.Clone();
        list.ImportRow(shown.Rows[0]);
        list.ImportRow(shown.Rows[1]);
        // The new id makes row 0 an unseen order, while row 1 keeps its id and replaces the shown
        // one: 3 + 1 = 4 rows, and 2 of them are 未成交.
        list.Rows[0]["id"] = 9999;
        list.Rows[0]["e_sta"] = list.Rows[1]["e_sta"] = "未成交";
        DataSet ds = new DataSet();
        ds.Tables.Add(list);
        // The reply is fed straight into RecvData as a serialized DataSet, just as if it had come
        // from the server under that command.
        Trde.RecvData(Funcoins.GetBinaryFormatDataSet(ds), Command.m_loit_profit_list);
        Assert.Equal(4, Orders.Rows.Count);
        Assert.Equal(2, States().Count(s => s == "未成交"));
    }

    [Fact]
    public void T5_QuickCloseReverseLockAndCloseAll()
    {
        LogIn();
        Line("CL2407", 0, 0, 0, 0, 2);
        Assert.True(Wait(() => Pos("CL2407") != null));
        Select(Git, Pos("CL2407"));
        // garratixBtn3 applied to the 2-lot buy leaves a position in the same contract whose
        // direction is 卖.
        Raise(Find<Control>(Trde, "garratixBtn3"), "OnClick", EventArgs.Empty);
        Assert.True(Wait(() => Pos("CL2407") != null && Pos("CL2407").Cells["fx"].Value.ToString() == "卖"));
        // a local stop on the position's 2 lots is trimmed away when they are closed (Setzyzs)
        string id = Pos("CL2407").Cells["id"].Value.ToString();
        Config.zyzs.Rows.Add(id, 1, 2, 1e9, DBNull.Value);
        Select(Git, Pos("CL2407"));
        Raise(Find<Control>(Trde, "garratixBtn2"), "OnClick", EventArgs.Empty);
        // Checked right after the click, without Wait: the stop is removed before any reply from
        // the server arrives.
        Assert.Empty(Config.zyzs.Select("git_id='" + id + "'"));
        Assert.True(Wait(() => Git.Rows.Count == 0));

        Line("CL2407", 0, 0, 0, 0, 2);
        Line("GC2408", 1, 0, 0, 0, 1);
        Assert.True(Wait(() => Pos("CL2407") != null && Pos("GC2408") != null));
        Select(Git, Pos("CL2407"));
        // garratixBtn4 locks the selected position: all 2 lots become locked and none stay free.
        Raise(Find<Control>(Trde, "garratixBtn4"), "OnClick", EventArgs.Empty);
        Assert.True(Wait(() => Pos("CL2407").Cells["lock_num"].Value.ToString() == "2" && Pos("CL2407").Cells["keyong"].Value.ToString() == "0"));
        // 全部平仓 closes the free lots of every position: the locked CL lots stay
        Raise(Find<Control>(Trde, "garratixBtn1"), "OnClick", EventArgs.Empty);
        Assert.True(Wait(() => Pos("GC2408") == null));
        Assert.NotNull(Pos("CL2407"));
    }

    [Fact]
    public void T6_ExportBothGridsToXlsx()
    {
        LogIn();
        Line("FDAX2406", 1, 0, 0, 0, 1);
        Assert.True(Wait(() => Pos("FDAX2406") != null && Orders.Rows.Count == 1));
        // The folder name carries the port, so each run writes into its own directory, which is
        // removed at the end.
        string dir = Path.Combine(Path.GetTempPath(), "trade" + port);
        Directory.CreateDirectory(dir);
        // ExportToSvc ends with a MessageBox: close it as a user would
        System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 200 };
        t.Tick += delegate { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) f.Close(); };
        t.Start();
        // One target has no extension and the other ends in .csv; the reads below expect git.xlsx
        // and orders.xlsx.
        Trde.ExportToSvc(Git, Path.Combine(dir, "git"));
        Trde.ExportToSvc(Orders, Path.Combine(dir, "orders.csv"));
        t.Stop();
        using (ExcelPackage p = new ExcelPackage(new FileInfo(Path.Combine(dir, "git.xlsx"))))
        {
            // Worksheets and Cells are indexed from 1 here: row 1 holds the headers and row 2 the
            // first data row.
            ExcelWorksheet w = p.Workbook.Worksheets[1];
            Assert.Equal("合约", w.Cells[1, 2].Text);
            Assert.Equal("FDAX2406", w.Cells[2, 2].Text);
            Assert.Equal(1, Convert.ToInt32(w.Cells[2, 5].Value));
        }
        using (ExcelPackage p = new ExcelPackage(new FileInfo(Path.Combine(dir, "orders.xlsx"))))
        {
            ExcelWorksheet w = p.Workbook.Worksheets[1];
            Assert.Equal("FDAX2406", w.Cells[2, 3].Text);
            Assert.Equal("已成交", w.Cells[2, 12].Text);
        }
        Directory.Delete(dir, true);
    }

    [Fact]
    public void T10_OrderFilterShowsWaitingOrdersOrAll()
    {
        LogIn();
        // The market buy fills and the limit buy at 1 stays waiting, which gives one row of each
        // state.
        Line("HKEX HSI 2406", 0, 0, 0, 0, 1);
        Line("HKEX HSI 2406", 0, 0, 1, 1, 1);
        Assert.True(Wait(() => Orders.Rows.Count == 2 && States().Contains("已成交") && States().Contains("未成交")));
        Control size = Find<Control>(Trde, "sizeBtn1");
        // The filter labels are the LabelEx children of sizeBtn1, found by their B_Text.
        Control waiting = size.Controls.Cast<Control>().First(c => ((LabelEx)c).B_Text == "挂单");
        Control all = size.Controls.Cast<Control>().First(c => ((LabelEx)c).B_Text == "全部");
        Raise(waiting, "OnClick", EventArgs.Empty);
        // The filter hides rows through Visible rather than removing them, so only the visible
        // rows are compared.
        Assert.Equal(new[] { "未成交" }, Orders.Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => r.Cells["zt"].Value.ToString()));
        Raise(all, "OnClick", EventArgs.Empty);
        Assert.Equal(2, Orders.Rows.Cast<DataGridViewRow>().Count(r => r.Visible));
        // with the waiting order cancelled, 挂单 shows none
        Raise(Find<Control>(Trde, "garratixBtn6"), "OnClick", EventArgs.Empty);
        Assert.True(Wait(() => States().Contains("已撤单")));
        Raise(waiting, "OnClick", EventArgs.Empty);
        Assert.DoesNotContain(Orders.Rows.Cast<DataGridViewRow>(), r => r.Visible);
    }
}
