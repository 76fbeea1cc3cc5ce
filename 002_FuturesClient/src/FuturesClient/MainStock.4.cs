/*
 * Holds the main quote window's fields and its start-up, connection and trading-panel handling.
 * The constructor builds the board's DataTable and a view over it, forces the window handle and
 * only then registers RecvCuLi as the quote socket's receive handler. On load the quote area fills
 * the window while the trading panel and keyboard wizard stay hidden. The ReLink timer retries the
 * connection until it succeeds, the menu items connect or disconnect by hand, and the 交易 button
 * builds ClientMain once, places it inside the Trade panel and toggles that panel, with
 * Trade_Resize keeping the embedded form at the panel's size.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataStruct;
using FuturesClient.Froms;

namespace FuturesClient
{
    public partial class MainStock : ServerData
    {
        // Controls built by InitializeComponent (MainStock.Designer.cs).
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton zoom_in;
        private System.Windows.Forms.ToolStripButton zoom_out;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton TB1;
        private System.Windows.Forms.ToolStripButton TB2;
        private System.Windows.Forms.ToolStripButton TB6;
        private System.Windows.Forms.ToolStripButton TB7;
        private System.Windows.Forms.ToolStripButton TB8;
        private System.Windows.Forms.ToolStripButton TB9;
        private System.Windows.Forms.ToolStripButton tb30;
        private System.Windows.Forms.ToolStripButton TB10;
        private System.Windows.Forms.ToolStripButton TB11;
        private System.Windows.Forms.ToolStripButton TB12;
        private System.Windows.Forms.ToolStripButton TB13;
        private System.Windows.Forms.ToolStripButton TB14;
        private System.Windows.Forms.ToolStripButton TB15;
        private System.Windows.Forms.ToolStripButton TB100;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton TB3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripButton toolStripButton14;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// Docked to fill in test_Load, so it takes whatever room the title and status bars leave.
        /// </summary>
        private System.Windows.Forms.Panel StockBoard;
        private System.Windows.Forms.WebBrowser web;
        /// <summary>
        /// Its visibility decides whether the grid or the chart gets the focus after the keyboard
        /// wizard closes.
        /// </summary>
        private System.Windows.Forms.Panel Board1;
        private System.Windows.Forms.Panel t_board;
        private System.Windows.Forms.Splitter m_sp1;
        private System.Windows.Forms.Panel Board;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip MainMarket;
        private System.Windows.Forms.ToolStripSplitButton qhall;
        private System.Windows.Forms.ToolStripSeparator ts1;
        private System.Windows.Forms.ToolStripButton qhbtn1;
        private System.Windows.Forms.ToolStripSeparator ts2;
        private System.Windows.Forms.ToolStripButton qhbtn2;
        private System.Windows.Forms.ToolStripSeparator ts3;
        private System.Windows.Forms.ToolStripButton qhbtn3;
        private System.Windows.Forms.ToolStripSeparator ts4;
        private System.Windows.Forms.ToolStripButton qhbtn4;
        private System.Windows.Forms.ToolStripSeparator ts5;
        private System.Windows.Forms.ToolStripButton qhbtn5;
        private System.Windows.Forms.ToolStripSeparator ts6;
        private System.Windows.Forms.ToolStripButton qhbtn6;
        private System.Windows.Forms.ToolStripSeparator ts7;
        private System.Windows.Forms.ToolStripButton qhbtn7;
        private System.Windows.Forms.ToolStripSeparator ts8;
        private System.Windows.Forms.ToolStripButton qhbtn8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton zxbtn;
        private System.Windows.Forms.ToolStripSeparator last_sp;
        private System.Windows.Forms.HScrollBar hbar;
        /// <summary>
        /// The board grid; it receives the focus back from the keyboard wizard when Board1 is
        /// visible.
        /// </summary>
        private DBGridViewDoubled dView;
        private System.Windows.Forms.ContextMenuStrip pm1;
        private System.Windows.Forms.ToolStripMenuItem pm11;
        private System.Windows.Forms.ToolStripMenuItem pm12;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 加入自选合约ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除自选ToolStripMenuItem;
        private TStock stock1;
        private System.Windows.Forms.Splitter m_sp2;
        private System.Windows.Forms.Panel b_borard;
        private TStock stock2;
        private System.Windows.Forms.Splitter splitter3;
        private TStock stock3;
        /// <summary>
        /// The chart that cur_stock points at from construction, and the focus target when Board1
        /// is hidden.
        /// </summary>
        private TStock Stock;
        private System.Windows.Forms.Panel gpinfo;
        private System.Windows.Forms.RichTextBox m_gg;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel l_board;
        private LabelEx m_tab4;
        private LabelEx m_tab3;
        private LabelEx m_tab2;
        private LabelEx m_tab1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.Timer timer3;
        /// <summary>
        /// Hidden at load; holds the ClientMain form and opens at half the window's client height.
        /// </summary>
        private System.Windows.Forms.Panel Trade;
        /// <summary>
        /// Shown and hidden together with Trade.
        /// </summary>
        private System.Windows.Forms.Splitter SP;
        /// <summary>
        /// Turned off by its own tick once the socket is connected and by the disconnect menu item.
        /// </summary>
        private System.Windows.Forms.Timer ReLink;
        private System.Windows.Forms.Panel MainTop;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel Tbar;
        private System.Windows.Forms.Panel menu1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 系统SToolStripMenuItem;
        /// <summary>
        /// LinkServer and QuitServer swap their enabled state on disconnect: connect becomes
        /// available, disconnect does not.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem LinkServer;
        private System.Windows.Forms.ToolStripMenuItem QuitServer;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查看VToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem View1;
        private System.Windows.Forms.ToolStripMenuItem View2;
        private System.Windows.Forms.ToolStripMenuItem View3;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem View6;
        private System.Windows.Forms.ToolStripMenuItem View7;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem View8;
        private System.Windows.Forms.ToolStripMenuItem View10;
        private System.Windows.Forms.ToolStripMenuItem View11;
        private System.Windows.Forms.ToolStripMenuItem View12;
        private System.Windows.Forms.ToolStripMenuItem 分析AToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tech2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem mi7;
        private System.Windows.Forms.ToolStripMenuItem func;
        private System.Windows.Forms.ToolStripMenuItem 常用技术指标ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoadWfc;
        private System.Windows.Forms.ToolStripMenuItem vOLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mACDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kDJToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bOOLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dMIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dMAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tRIXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bRARToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oBVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aSIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eMVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rSIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cGIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rOCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mTMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bIASToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mIKEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wVADToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eXPMAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 特色技术指标ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem LoadWfc2;
        private System.Windows.Forms.ToolStripMenuItem 瀑布线PBXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 波段宝塔BD6ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 波段图BDTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 宝塔线一TWRToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 宝塔线二BTXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 股票周期ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ZhouQi;
        private System.Windows.Forms.ToolStripMenuItem mzq1;
        private System.Windows.Forms.ToolStripMenuItem mzq2;
        private System.Windows.Forms.ToolStripMenuItem mzq3;
        private System.Windows.Forms.ToolStripMenuItem mzq4;
        private System.Windows.Forms.ToolStripMenuItem mzq5;
        private System.Windows.Forms.ToolStripMenuItem mzq6;
        private System.Windows.Forms.ToolStripMenuItem mzq7;
        private System.Windows.Forms.ToolStripMenuItem mzq8;
        private System.Windows.Forms.ToolStripMenuItem mzq9;
        private System.Windows.Forms.ToolStripMenuItem mzq10;
        private System.Windows.Forms.ToolStripMenuItem mzq11;
        private System.Windows.Forms.ToolStripMenuItem 窗口个数ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TechW;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem 工具TToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mi2;
        private System.Windows.Forms.ToolStripMenuItem mi3;
        private System.Windows.Forms.ToolStripMenuItem mi4;
        private System.Windows.Forms.ToolStripMenuItem mi5;
        private System.Windows.Forms.ToolStripMenuItem mi6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripMenuItem setup;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助说明ToolStripMenuItem;
        /// <summary>
        /// Hidden at load; KeyCode's KeyUp handler checks its visibility.
        /// </summary>
        private System.Windows.Forms.Panel GpKey;
        private System.Windows.Forms.Panel panel6;
        private MyEdit KeyCode;
        private System.Windows.Forms.ListBox GpListBox;
        private System.Windows.Forms.Panel botbar;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Shows the connection state as text and colour: green while connecting, red after
        /// disconnect.
        /// </summary>
        internal System.Windows.Forms.Label FConnect;
        private System.Windows.Forms.Label ShowTime;

        // Grid column names: each field holds its column's name.
        private string 索引 = "索引";
        private string 序号 = "序号";
        private string 代码 = "代码";
        private string 名称 = "名称";
        private string 市场 = "市场";
        private string 自选 = "自选";
        private string 最新 = "最新";
        /// <summary>
        /// 现手, 幅度, 买量 and 卖量 are the only quote columns typed double in the board table; the other
        /// quote columns hold strings.
        /// </summary>
        private string 现手 = "现手";
        private string 幅度 = "幅度";
        private string 涨跌 = "涨跌";
        private string 买量 = "买量";
        private string 卖量 = "卖量";
        private string 买价 = "买价";
        private string 卖价 = "卖价";
        private string 最高 = "最高";
        private string 最低 = "最低";
        private string 开盘 = "开盘";
        private string 昨结 = "昨结";
        private string 成交量 = "成交量";
        private string 刷新时间 = "刷新时间";

        /// <summary>
        /// The board's rows; its columns are created in the constructor and never come from the
        /// server's schema.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// A view over dt: sorting or filtering it changes what is shown, not the rows held in dt.
        /// </summary>
        private DataView dv;
        private string GCode = "";
        private int GMark;
        private int GZq;
        /// <summary>
        /// The chart currently worked on; starts as Stock.
        /// </summary>
        private TStock cur_stock;
        /// <summary>
        /// Built on the first 交易 click and built again if it has been disposed.
        /// </summary>
        private ClientMain frmClientMain;
        /// <summary>0 = the multi-chart board.</summary>
        private int hqmode;
        /// <summary>Market shown on the board; -2 = the watch list.</summary>
        private int CurMarket;
        private int Count;
        private RecvInvoke DataCuLi;
        private float PriceFontSize = 9F;
        private string m_code1 = "";
        private string m_code2 = "";
        private int m_mark1;
        private int m_mark2;
        private float GPreclose;
        private float m_preclose1;
        private float m_preclose2;
        private object Process = new object();
        private object lock1 = new object();
        private bool show;
        private List<DayInfo> HisInfo = new List<DayInfo>();
        private int mode;
        private const int HTLEFT = 20;
        private const int HTRIGHT = 100;
        private int hiszq;
        private int pretime;
        /// <summary>
        /// Counts reconnect attempts; each attempt prints the running count to the console.
        /// </summary>
        private int ReLinkCount;
        private int topline;

        public MainStock()
        {
            // Must come first: the next line reads Stock, which InitializeComponent creates.
            InitializeComponent();
            cur_stock = Stock;

            // The board's table: the shown columns in board order, the "…1" columns holding each
            // value's previous copy (a cell differing from it is painted blue), and the hidden keys.
            dt = new DataTable("board");
            // Each of these gets a twin column named with a trailing 1 and the same type, e.g. 最新
            // (string) gets 最新1 and 买量 (double) gets 买量1.
            string[] shadowed = { 最新, 现手, 幅度, 涨跌, 买量, 卖量, 买价, 卖价, 最高, 最低 };
            string[] numbers = { 现手, 幅度, 买量, 卖量 };
            dt.Columns.Add(序号, typeof(int));
            dt.Columns.Add(代码, typeof(string));
            dt.Columns.Add(名称, typeof(string));
            // This list fixes the column order after 序号, 代码 and 名称; a name in numbers gets double,
            // any other string, so 最新 and 成交量 are text columns.
            foreach (string c in new string[] { 最新, 涨跌, 幅度, 现手, 买价, 卖价, 买量, 卖量, 成交量, 开盘, 最高, 最低, 昨结, 刷新时间 })
                dt.Columns.Add(c, Array.IndexOf(numbers, c) > -1 ? typeof(double) : typeof(string));
            // Ten string columns h0 to h9 follow the value columns.
            for (int i = 0; i < 10; i++)
                dt.Columns.Add("h" + i.ToString(), typeof(string));
            foreach (string c in shadowed)
                dt.Columns.Add(c + "1", dt.Columns[c].DataType);
            dt.Columns.Add(自选, typeof(int));
            dt.Columns.Add(市场, typeof(int));
            dt.Columns.Add(索引, typeof(int));
            dt.Columns.Add("digit", typeof(int));
            dt.Columns.Add("time", typeof(string));
            dt.Columns.Add("short", typeof(string));
            dv = new DataView(dt);

            // Packets from the socket's thread are handed to the window's thread from the start: a
            // control they fill (the market drop-down) must be made there.
            CreateHandle();
            // Registered last, so a packet arriving at once finds both the table and the window
            // handle already in place.
            Base.StockClient.CuLiHandle = new RecvInvoke(RecvCuLi);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds only non-control designer parts such as the timers; the child
            // controls are disposed by base.Dispose.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void test_Load(object sender, EventArgs e)
        {
            // Runs before the layout steps below, as soon as the form loads.
            Translate(this);
            // The quote area takes the room between the title bar and the status bar.
            StockBoard.Dock = DockStyle.Fill;
            // The trading panel opens from the 交易 button.
            Trade.Visible = false;
            // The splitter would be useless next to a hidden panel, so it hides with Trade.
            SP.Visible = false;
            // The keyboard wizard opens when a key is typed. When a key closes it, the chart or board
            // on show takes the focus as that key comes up (sooner, the board would open its row on
            // Enter's release).
            GpKey.Visible = false;
            // The cast lets the conditional pick either the grid or the chart as the single
            // control to focus.
            KeyCode.KeyUp += delegate { if (!GpKey.Visible) (Board1.Visible ? (Control)dView : Stock).Focus(); };
        }

        private void ReLink_Tick(object sender, EventArgs e)
        {
            // Runs every 3 s after a failed or dropped connection until the server answers again.
            if (Base.StockClient.Connect)
            {
                // Once connected the timer stops, so Start is never called again on a live
                // connection.
                ReLink.Enabled = false;
                return;
            }
            ReLinkCount++;
            Console.WriteLine("ReLink " + ReLinkCount);
            // Each tick makes one new attempt; the next tick checks whether it succeeded.
            Base.StockClient.Start();
        }

        private void LinkServer_Click(object sender, EventArgs e)
        {
            // Already connected: nothing to do.
            if (Base.StockClient.Connect)
                return;
            // The status shows 正在连接 in green before the attempt starts.
            FConnect.Text = GetText("正在连接...");
            FConnect.ForeColor = Color.Green;
            Base.StockClient.Start();
        }

        private void 断开服务器ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The retry timer stops before the socket, so a tick cannot reconnect right after the
            // manual disconnect.
            ReLink.Enabled = false;
            Base.StockClient.Stop();
            FConnect.Text = GetText("断开");
            FConnect.ForeColor = Color.Red;
            LinkServer.Enabled = true;
            QuitServer.Enabled = false;
        }

        private void buttons2_Click(object sender, EventArgs e)
        {
            // 交易 shows the trading panel (ClientMain inside it) or hides it again.
            if (frmClientMain == null || frmClientMain.IsDisposed)
            {
                // A form can only be placed inside another control with TopLevel false; adding a
                // top-level form to Controls throws.
                frmClientMain = new ClientMain();
                frmClientMain.TopLevel = false;
                frmClientMain.FormBorderStyle = FormBorderStyle.None;
                Trade.Controls.Add(frmClientMain);
                frmClientMain.Show();
            }
            // Opening always resets the height to half the client area, e.g. 800 pixels give a
            // 400-pixel panel, whatever height it had when hidden.
            if (!Trade.Visible)
                Trade.Height = ClientSize.Height / 2;
            Trade.Visible = !Trade.Visible;
            SP.Visible = Trade.Visible;
            // Called directly so the embedded form fits the panel even when its size did not
            // change and no Resize event came.
            Trade_Resize(Trade, EventArgs.Empty);
        }

        private void Trade_Resize(object sender, EventArgs e)
        {
            // Nothing to size before the first 交易 click or after the form was disposed; otherwise
            // it fills the panel's client area.
            if (frmClientMain != null && !frmClientMain.IsDisposed)
                frmClientMain.SetBounds(0, 0, Trade.ClientSize.Width, Trade.ClientSize.Height);
        }
    }
}
