/*
 * Runs MainStock, the quote window, against a stub server from a fresh temporary working
 * directory, so the watch-list file GPLIST.INI is written there and deleted by Dispose. Open
 * resets the static quote state, starts a StockClient and waits for the base list, quote data and
 * notice. It then shows the window while an OnDialog timer captures the text of the start-up
 * notice. Private handlers are run with Call, private fields are read with Get and keys are sent
 * with Key. The grid's 代码 column (Shown) and the lines of the file (File1) are then compared.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FuturesClient;
using Quote = FuturesClient.Base;
using Xunit;

// The watch list, row moves, side tabs, start-up notice and window handlers of MainStock, run
// against the stub server on ports 18600-18699.
public class WindowTests : IDisposable
{
    /// <summary>
    /// The Guid keeps each test's directory separate, so watch lists from other tests never leak
    /// in.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), "wt" + Guid.NewGuid().ToString("N"));
    readonly string cwd = Directory.GetCurrentDirectory();
    StubServer.Server srv;
    MainStock main;
    string shownNotice;

    public WindowTests()
    {
        Directory.CreateDirectory(dir);
        // Relative file names used by the window now resolve here; the old directory is restored
        // before this one is deleted.
        Directory.SetCurrentDirectory(dir);
    }

    public void Dispose()
    {
        if (Quote.StockClient != null) Quote.StockClient.Stop();
        if (main != null) main.Dispose();
        if (srv != null) srv.Stop();
        Directory.SetCurrentDirectory(cwd);
        Directory.Delete(dir, true);
    }

    /// <summary>
    /// Waits up to 8 seconds and returns quietly on timeout, leaving the caller's assertions to
    /// fail.
    /// </summary>
    static void Wait(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(8);
        while (!done() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    // Runs f on the first open form of type T once it shows (a modal dialog), then closes it.
    static System.Windows.Forms.Timer OnDialog<T>(Action<T> f) where T : Form
    {
        // The timer ticks on the UI thread, and those ticks also run inside a modal dialog's own
        // loop, which is how f reaches the dialog. The timer stops once a visible dialog is found,
        // and the dialog is closed if f has not already closed it.
        var t = new System.Windows.Forms.Timer { Interval = 100 };
        t.Tick += (s, e) =>
        {
            T d = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
            if (d == null) return;
            t.Stop();
            f(d);
            if (d.Visible) d.Close();
        };
        t.Start();
        return t;
    }

    // Starts the client as Program.Main does against a stub on port, and shows the main window.
    MainStock Open(int port)
    {
        // The stub is created once per test, so a second Open on the same port reuses it.
        if (srv == null) srv = new StubServer.Server(port, port + 1, 1);
        Quote.StockBaseList = null;
        Quote.StockClassList = null;
        Quote.data.Clear();
        Quote.NoticeStr = "";
        Quote.fm = new FormLoading();
        if (Quote.StockClient != null) Quote.StockClient.Stop();
        Quote.StockClient = new StockClient("127.0.0.1", port);
        MainStock m = new MainStock();
        Quote.StockClient.Start();
        Wait(() => Quote.StockBaseList != null && Quote.data.Count > 0 && Quote.NoticeStr.Length > 0);
        // Armed before Show so that the notice shown on start-up is captured.
        OnDialog<fNotice>(d => shownNotice = d.notice.Text);
        m.Show();
        Wait(() => Get<DataTable>(m, "dt").Rows.Count > 0 && shownNotice != null);
        return m;
    }

    static T Get<T>(object o, string name)
    {
        // Throws when no private instance field has that name.
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static void Call(object o, string name, params object[] args)
    {
        o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    static void Key(DataGridView g, Keys k)
    {
        // Invoked through Control.OnKeyDown, so virtual dispatch reaches the grid's own key
        // handling and its KeyDown subscribers.
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(g, new object[] { new KeyEventArgs(k) });
    }

    DataGridView Grid { get { return Get<DataGridView>(main, "dView"); } }

    string[] Shown()
    {
        return Grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["代码"].Value).ToArray();
    }

    string[] File1()
    {
        return File.ReadAllLines(Path.Combine(dir, "GPLIST.INI"));
    }

    void Add(int row)
    {
        Grid.CurrentCell = Grid.Rows[row].Cells["代码"];
        Call(main, "加入自选合约ToolStripMenuItem_Click", null, EventArgs.Empty);
    }

    [Fact]
    public void WatchListKeepsGplistInOrderAndComesBack()
    {
        main = Open(18601);
        string[] codes = Shown();
        // Trace: rows 2, 0, 2 and 3 are added; the second codes[2] is not stored again, so the
        // file keeps first-add order: c2, c0, c3.
        Add(2);
        Add(0);
        Add(2);
        Add(3);
        Assert.Equal(new[] { codes[2], codes[0], codes[3] }, File1());
        Call(main, "zxbtn_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { codes[2], codes[0], codes[3] }, Shown());

        // Delete on the watch list's first row drops c2, and adding row 1 of the full list then
        // appends c1: c0, c3, c1.
        Grid.CurrentCell = Grid.Rows[0].Cells["代码"];
        Key(Grid, Keys.Delete);
        Call(main, "mkClick", Get<ToolStripItem>(main, "qhall"), EventArgs.Empty);
        Add(1);
        Assert.Equal(new[] { codes[0], codes[3], codes[1] }, File1());
        Call(main, "zxbtn_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { codes[0], codes[3], codes[1] }, Shown());
        Grid.CurrentCell = Grid.Rows[1].Cells["代码"];
        // Ctrl+Down on row 1 swaps c3 and c1, and the full list shown afterwards keeps its own
        // order.
        Key(Grid, Keys.Control | Keys.Down);
        Assert.Equal(new[] { codes[0], codes[1], codes[3] }, Shown());
        Call(main, "mkClick", Get<ToolStripItem>(main, "qhall"), EventArgs.Empty);
        Assert.Equal(codes, Shown());

        // Reopening reads GPLIST.INI back, so the moved order c0, c1, c3 must have been saved to
        // the file.
        Quote.StockClient.Stop();
        main.Dispose();
        main = Open(18601);
        Call(main, "zxbtn_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { codes[0], codes[1], codes[3] }, Shown());
    }

    [Fact]
    public void ZxsetupReordersTheWatchList()
    {
        main = Open(18603);
        string[] codes = Shown();
        // The file is written directly, and moving the third entry up in the dialog gives c0, c2,
        // c1.
        File.WriteAllLines(Path.Combine(dir, "GPLIST.INI"), new[] { codes[0], codes[1], codes[2] });
        OnDialog<zxsetup>(d =>
        {
            ListBox list = d.Controls.OfType<ListBox>().First();
            list.SelectedIndex = 2;
            d.Controls.OfType<Button>().First(b => b.Text == "上移").PerformClick();
            d.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
        });
        Call(main, "zx_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { codes[0], codes[2], codes[1] }, File1());
        Call(main, "zxbtn_Click", null, EventArgs.Empty);
        Assert.Equal(new[] { codes[0], codes[2], codes[1] }, Shown());
    }

    [Fact]
    public void CtrlDownAndUpMoveTheCurrentRow()
    {
        main = Open(18605);
        string[] codes = Shown();
        Grid.CurrentCell = Grid.Rows[0].Cells["代码"];
        // Trace: row 0 moved down twice gives c1, c2, c0, c3; then Up gives c1, c0, c2, c3, and
        // the current row follows to index 1.
        Key(Grid, Keys.Control | Keys.Down);
        Key(Grid, Keys.Control | Keys.Down);
        Assert.Equal(new[] { codes[1], codes[2], codes[0], codes[3] }, Shown().Take(4));
        Key(Grid, Keys.Control | Keys.Up);
        Assert.Equal(new[] { codes[1], codes[0], codes[2], codes[3] }, Shown().Take(4));
        Assert.Equal(1, Grid.CurrentCell.RowIndex);
        Call(main, "mkClick", Get<ToolStripItem>(main, "qhbtn2"), EventArgs.Empty);
        Grid.CurrentCell = Grid.Rows[0].Cells["代码"];
        // In the qhbtn2 view, moving row 0 down leaves c3 followed by c2.
        Key(Grid, Keys.Control | Keys.Down);
        Assert.Equal(new[] { codes[3], codes[2] }, Shown());
    }

    [Fact]
    public void ServerNoticeReachesFNoticeAndTheNoticeTab()
    {
        main = Open(18607);
        Assert.Contains(StubServer.QuoteServer.NoticeText, Quote.NoticeStr);
        Assert.Equal(Quote.NoticeStr, shownNotice);
        Call(main, "m_tab3_Click", null, EventArgs.Empty);
        Assert.True(Get<Control>(main, "gpinfo").Visible);
        Assert.Equal(Quote.NoticeStr, Get<RichTextBox>(main, "m_gg").Text);
        Call(main, "m_tab4_Click", null, EventArgs.Empty);
        Assert.True(Get<Control>(main, "web").Visible);
        Assert.False(Get<Control>(main, "gpinfo").Visible);
        Call(main, "m_tab1_Click", null, EventArgs.Empty);
        Assert.True(Get<Control>(main, "Board1").Visible);
    }

    [Fact]
    public void SettingsDialogWritesTheSettingsFile()
    {
        main = Open(18609);
        string old = XmlConfig.FileName;
        // The dialog writes to a copy inside the temporary directory; the real settings file name
        // is restored in finally.
        XmlConfig.FileName = Path.Combine(dir, "Setup.xml");
        File.Copy(old, XmlConfig.FileName);
        try
        {
            OnDialog<SetupForm>(d =>
            {
                d.Controls.OfType<NumericUpDown>().First().Value = 18699;
                d.Controls.OfType<Button>().First(b => b.Text == "确定").PerformClick();
            });
            Call(main, "setup_Click", null, EventArgs.Empty);
            Assert.Equal("18699", XmlConfig.Get("ServerPort"));
            // Only the port set in the dialog changes; TradePort keeps the value copied from the
            // old file.
            Assert.Equal("8102", XmlConfig.Get("TradePort"));
        }
        finally
        {
            XmlConfig.FileName = old;
        }
    }
}
