namespace FuturesClient
{
    partial class MainStock
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainStock));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.Tool = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.zoom_in = new System.Windows.Forms.ToolStripButton();
            this.zoom_out = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.TB1 = new System.Windows.Forms.ToolStripButton();
            this.TB2 = new System.Windows.Forms.ToolStripButton();
            this.TB6 = new System.Windows.Forms.ToolStripButton();
            this.TB7 = new System.Windows.Forms.ToolStripButton();
            this.TB8 = new System.Windows.Forms.ToolStripButton();
            this.TB9 = new System.Windows.Forms.ToolStripButton();
            this.tb30 = new System.Windows.Forms.ToolStripButton();
            this.TB10 = new System.Windows.Forms.ToolStripButton();
            this.TB11 = new System.Windows.Forms.ToolStripButton();
            this.TB12 = new System.Windows.Forms.ToolStripButton();
            this.TB13 = new System.Windows.Forms.ToolStripButton();
            this.TB14 = new System.Windows.Forms.ToolStripButton();
            this.TB15 = new System.Windows.Forms.ToolStripButton();
            this.TB100 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TB3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton14 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.StockBoard = new System.Windows.Forms.Panel();
            this.web = new System.Windows.Forms.WebBrowser();
            this.Board1 = new System.Windows.Forms.Panel();
            this.t_board = new System.Windows.Forms.Panel();
            this.m_sp1 = new System.Windows.Forms.Splitter();
            this.Board = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.MainMarket = new System.Windows.Forms.ToolStrip();
            this.qhall = new System.Windows.Forms.ToolStripSplitButton();
            this.ts1 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn1 = new System.Windows.Forms.ToolStripButton();
            this.ts2 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn2 = new System.Windows.Forms.ToolStripButton();
            this.ts3 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn3 = new System.Windows.Forms.ToolStripButton();
            this.ts4 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn4 = new System.Windows.Forms.ToolStripButton();
            this.ts5 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn5 = new System.Windows.Forms.ToolStripButton();
            this.ts6 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn6 = new System.Windows.Forms.ToolStripButton();
            this.ts7 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn7 = new System.Windows.Forms.ToolStripButton();
            this.ts8 = new System.Windows.Forms.ToolStripSeparator();
            this.qhbtn8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.zxbtn = new System.Windows.Forms.ToolStripButton();
            this.last_sp = new System.Windows.Forms.ToolStripSeparator();
            this.hbar = new System.Windows.Forms.HScrollBar();
            this.dView = new DBGridViewDoubled();
            this.pm1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pm11 = new System.Windows.Forms.ToolStripMenuItem();
            this.pm12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.加入自选合约ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除自选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stock1 = new TStock();
            this.m_sp2 = new System.Windows.Forms.Splitter();
            this.b_borard = new System.Windows.Forms.Panel();
            this.stock2 = new TStock();
            this.splitter3 = new System.Windows.Forms.Splitter();
            this.stock3 = new TStock();
            this.Stock = new TStock();
            this.gpinfo = new System.Windows.Forms.Panel();
            this.m_gg = new System.Windows.Forms.RichTextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.l_board = new System.Windows.Forms.Panel();
            this.m_tab4 = new LabelEx();
            this.m_tab3 = new LabelEx();
            this.m_tab2 = new LabelEx();
            this.m_tab1 = new LabelEx();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.Trade = new System.Windows.Forms.Panel();
            this.SP = new System.Windows.Forms.Splitter();
            this.ReLink = new System.Windows.Forms.Timer(this.components);
            this.MainTop = new System.Windows.Forms.Panel();
            this.Title = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.Tbar = new System.Windows.Forms.Panel();
            this.menu1 = new System.Windows.Forms.Panel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.系统SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LinkServer = new System.Windows.Forms.ToolStripMenuItem();
            this.QuitServer = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.View1 = new System.Windows.Forms.ToolStripMenuItem();
            this.View2 = new System.Windows.Forms.ToolStripMenuItem();
            this.View3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.View6 = new System.Windows.Forms.ToolStripMenuItem();
            this.View7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.View8 = new System.Windows.Forms.ToolStripMenuItem();
            this.View10 = new System.Windows.Forms.ToolStripMenuItem();
            this.View11 = new System.Windows.Forms.ToolStripMenuItem();
            this.View12 = new System.Windows.Forms.ToolStripMenuItem();
            this.分析AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tech2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.mi7 = new System.Windows.Forms.ToolStripMenuItem();
            this.常用技术指标ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadWfc = new System.Windows.Forms.ToolStripMenuItem();
            this.vOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mACDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kDJToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bOOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dMIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dMAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tRIXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bRARToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oBVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aSIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eMVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rSIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cGIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rOCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mTMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bIASToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mIKEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wVADToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eXPMAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.特色技术指标ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.LoadWfc2 = new System.Windows.Forms.ToolStripMenuItem();
            this.瀑布线PBXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波段宝塔BD6ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.波段图BDTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.宝塔线一TWRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.宝塔线二BTXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.股票周期ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ZhouQi = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq6 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq7 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq8 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq9 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq10 = new System.Windows.Forms.ToolStripMenuItem();
            this.mzq11 = new System.Windows.Forms.ToolStripMenuItem();
            this.窗口个数ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TechW = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.工具TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mi2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mi6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.setup = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GpKey = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.KeyCode = new MyEdit();
            this.GpListBox = new System.Windows.Forms.ListBox();
            this.botbar = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.FConnect = new System.Windows.Forms.Label();
            this.ShowTime = new System.Windows.Forms.Label();
            this.Tool.SuspendLayout();
            this.StockBoard.SuspendLayout();
            this.Board1.SuspendLayout();
            this.t_board.SuspendLayout();
            this.Board.SuspendLayout();
            this.panel1.SuspendLayout();
            this.MainMarket.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dView)).BeginInit();
            this.pm1.SuspendLayout();
            this.b_borard.SuspendLayout();
            this.gpinfo.SuspendLayout();
            this.l_board.SuspendLayout();
            this.MainTop.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.menu1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.GpKey.SuspendLayout();
            this.botbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.Tool.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.Tool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripButton7,
            this.zoom_in,
            this.zoom_out,
            this.toolStripButton8,
            this.toolStripButton3,
            this.toolStripButton12,
            this.toolStripButton11,
            this.toolStripSeparator7,
            this.TB1,
            this.TB2,
            this.TB6,
            this.TB7,
            this.TB8,
            this.TB9,
            this.tb30,
            this.TB10,
            this.TB11,
            this.TB12,
            this.TB13,
            this.TB14,
            this.TB15,
            this.TB100,
            this.toolStripButton2,
            this.toolStripSeparator4,
            this.TB3,
            this.toolStripSeparator1,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripButton14,
            this.toolStripButton13,
            this.toolStripSeparator2});
            this.Tool.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.Tool.Location = new System.Drawing.Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new System.Windows.Forms.Padding(0);
            this.Tool.Size = new System.Drawing.Size(826, 24);
            this.Tool.TabIndex = 19;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::FuturesClient.Properties.Resources.rk1;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton1.Text = "返回";
            this.toolStripButton1.Click += new System.EventHandler(this.TB1_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = global::FuturesClient.Properties.Resources.rk2;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton4.Text = "首页";
            this.toolStripButton4.Click += new System.EventHandler(this.TB1_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = global::FuturesClient.Properties.Resources.rk15;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(23, 20);
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton6.Image = global::FuturesClient.Properties.Resources.rk16;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(23, 20);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton7.Image = global::FuturesClient.Properties.Resources.rk17;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton7.Text = "刷新";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // zoom_in
            // 
            this.zoom_in.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoom_in.Image = global::FuturesClient.Properties.Resources.rk18;
            this.zoom_in.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoom_in.Name = "zoom_in";
            this.zoom_in.Size = new System.Drawing.Size(23, 20);
            this.zoom_in.Text = "放大";
            this.zoom_in.Click += new System.EventHandler(this.zoom_in_Click);
            // 
            // zoom_out
            // 
            this.zoom_out.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.zoom_out.Image = global::FuturesClient.Properties.Resources.rk19;
            this.zoom_out.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zoom_out.Name = "zoom_out";
            this.zoom_out.Size = new System.Drawing.Size(23, 20);
            this.zoom_out.Text = "缩小";
            this.zoom_out.Click += new System.EventHandler(this.zoom_out_Click);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton8.Image = global::FuturesClient.Properties.Resources.rk20;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton8.Text = "风格";
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.toolStripButton3.Image = global::FuturesClient.Properties.Resources.rk3;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton3.Text = "自画线";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton12
            // 
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton12.Image = global::FuturesClient.Properties.Resources.rk21;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(23, 20);
            // 
            // toolStripButton11
            // 
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton11.Image = global::FuturesClient.Properties.Resources.rk22;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(23, 20);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 23);
            // 
            // TB1
            // 
            this.TB1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB1.Image = global::FuturesClient.Properties.Resources.rk14;
            this.TB1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB1.Name = "TB1";
            this.TB1.Size = new System.Drawing.Size(23, 20);
            this.TB1.ToolTipText = "报价分析";
            this.TB1.Click += new System.EventHandler(this.TB1_Click);
            // 
            // TB2
            // 
            this.TB2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB2.Image = global::FuturesClient.Properties.Resources.rk13;
            this.TB2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB2.Name = "TB2";
            this.TB2.Size = new System.Drawing.Size(23, 20);
            this.TB2.Text = "走势图";
            this.TB2.ToolTipText = "即时分析";
            this.TB2.Click += new System.EventHandler(this.TB2_Click);
            // 
            // TB6
            // 
            this.TB6.BackgroundImage = global::FuturesClient.Properties.Resources.rk23;
            this.TB6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TB6.Checked = true;
            this.TB6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TB6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TB6.ForeColor = System.Drawing.Color.White;
            this.TB6.ImageTransparentColor = System.Drawing.Color.White;
            this.TB6.Name = "TB6";
            this.TB6.Size = new System.Drawing.Size(24, 21);
            this.TB6.Tag = "8";
            this.TB6.Text = "日";
            this.TB6.ToolTipText = "日线图";
            this.TB6.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB7
            // 
            this.TB7.BackgroundImage = global::FuturesClient.Properties.Resources.rk23;
            this.TB7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TB7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TB7.ForeColor = System.Drawing.Color.White;
            this.TB7.Image = global::FuturesClient.Properties.Resources.rk5;
            this.TB7.ImageTransparentColor = System.Drawing.Color.White;
            this.TB7.Name = "TB7";
            this.TB7.Size = new System.Drawing.Size(24, 21);
            this.TB7.Tag = "9";
            this.TB7.Text = "周";
            this.TB7.ToolTipText = "周线图";
            this.TB7.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB8
            // 
            this.TB8.BackgroundImage = global::FuturesClient.Properties.Resources.rk23;
            this.TB8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TB8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TB8.ForeColor = System.Drawing.Color.White;
            this.TB8.Image = global::FuturesClient.Properties.Resources.rk6;
            this.TB8.ImageTransparentColor = System.Drawing.Color.White;
            this.TB8.Name = "TB8";
            this.TB8.Size = new System.Drawing.Size(24, 21);
            this.TB8.Tag = "10";
            this.TB8.Text = "月";
            this.TB8.ToolTipText = "月线图";
            this.TB8.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB9
            // 
            this.TB9.BackColor = System.Drawing.Color.Transparent;
            this.TB9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB9.Image = global::FuturesClient.Properties.Resources.rk7;
            this.TB9.ImageTransparentColor = System.Drawing.Color.White;
            this.TB9.Name = "TB9";
            this.TB9.Size = new System.Drawing.Size(23, 20);
            this.TB9.Tag = "0";
            this.TB9.Text = "1";
            this.TB9.ToolTipText = "1分钟图";
            this.TB9.Click += new System.EventHandler(this.TB6_Click);
            // 
            // tb30
            // 
            this.tb30.BackgroundImage = global::FuturesClient.Properties.Resources.rk23;
            this.tb30.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tb30.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tb30.ForeColor = System.Drawing.Color.White;
            this.tb30.ImageTransparentColor = System.Drawing.Color.White;
            this.tb30.Name = "tb30";
            this.tb30.Size = new System.Drawing.Size(23, 21);
            this.tb30.Tag = "1";
            this.tb30.Text = "3";
            this.tb30.ToolTipText = "3分钟图";
            this.tb30.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB10
            // 
            this.TB10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB10.Image = global::FuturesClient.Properties.Resources.rk8;
            this.TB10.ImageTransparentColor = System.Drawing.Color.White;
            this.TB10.Name = "TB10";
            this.TB10.Size = new System.Drawing.Size(23, 20);
            this.TB10.Tag = "2";
            this.TB10.Text = "5";
            this.TB10.ToolTipText = "5分钟图";
            this.TB10.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB11
            // 
            this.TB11.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.TB11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB11.Image = global::FuturesClient.Properties.Resources.rk9;
            this.TB11.ImageTransparentColor = System.Drawing.Color.White;
            this.TB11.Name = "TB11";
            this.TB11.Size = new System.Drawing.Size(23, 20);
            this.TB11.Tag = "3";
            this.TB11.Text = "15";
            this.TB11.ToolTipText = "15分钟图";
            this.TB11.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB12
            // 
            this.TB12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB12.Image = global::FuturesClient.Properties.Resources.rk10;
            this.TB12.ImageTransparentColor = System.Drawing.Color.White;
            this.TB12.Name = "TB12";
            this.TB12.Size = new System.Drawing.Size(23, 20);
            this.TB12.Tag = "4";
            this.TB12.Text = "30";
            this.TB12.ToolTipText = "30分钟图";
            this.TB12.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB13
            // 
            this.TB13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB13.Image = global::FuturesClient.Properties.Resources.rk11;
            this.TB13.ImageTransparentColor = System.Drawing.Color.White;
            this.TB13.Name = "TB13";
            this.TB13.Size = new System.Drawing.Size(23, 20);
            this.TB13.Tag = "5";
            this.TB13.Text = "60";
            this.TB13.ToolTipText = "60分钟图";
            this.TB13.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB14
            // 
            this.TB14.BackgroundImage = global::FuturesClient.Properties.Resources.rk23;
            this.TB14.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TB14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TB14.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB14.ForeColor = System.Drawing.Color.White;
            this.TB14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB14.Name = "TB14";
            this.TB14.Size = new System.Drawing.Size(26, 20);
            this.TB14.Tag = "6";
            this.TB14.Text = "2H";
            this.TB14.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB15
            // 
            this.TB15.BackgroundImage = global::FuturesClient.Properties.Resources.rk23;
            this.TB15.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.TB15.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TB15.Font = new System.Drawing.Font("微软雅黑", 7.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TB15.ForeColor = System.Drawing.Color.White;
            this.TB15.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB15.Name = "TB15";
            this.TB15.Size = new System.Drawing.Size(26, 20);
            this.TB15.Tag = "7";
            this.TB15.Text = "4H";
            this.TB15.Click += new System.EventHandler(this.TB6_Click);
            // 
            // TB100
            // 
            this.TB100.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB100.Enabled = false;
            this.TB100.Image = global::FuturesClient.Properties.Resources.T18;
            this.TB100.ImageTransparentColor = System.Drawing.Color.White;
            this.TB100.Name = "TB100";
            this.TB100.Size = new System.Drawing.Size(23, 20);
            this.TB100.Text = "toolStripButton3";
            this.TB100.Visible = false;
            this.TB100.Click += new System.EventHandler(this.TB10_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Enabled = false;
            this.toolStripButton2.Image = global::FuturesClient.Properties.Resources.T70;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton2.Text = "toolStripButton2";
            this.toolStripButton2.Visible = false;
            this.toolStripButton2.Click += new System.EventHandler(this.zx_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 23);
            this.toolStripSeparator4.Visible = false;
            // 
            // TB3
            // 
            this.TB3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB3.Enabled = false;
            this.TB3.Image = ((System.Drawing.Image)(resources.GetObject("TB3.Image")));
            this.TB3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB3.Name = "TB3";
            this.TB3.Size = new System.Drawing.Size(23, 20);
            this.TB3.ToolTipText = "技术分析";
            this.TB3.Visible = false;
            this.TB3.Click += new System.EventHandler(this.TB3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripButton9
            // 
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton9.Image = global::FuturesClient.Properties.Resources.放大;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton9.Text = "水平放大";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            this.toolStripButton9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton9_MouseDown);
            this.toolStripButton9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton9_MouseUp);
            // 
            // toolStripButton10
            // 
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton10.Image = global::FuturesClient.Properties.Resources.缩小;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton10.Text = "水平缩小";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            this.toolStripButton10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton10_MouseDown);
            this.toolStripButton10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton10_MouseUp);
            // 
            // toolStripButton14
            // 
            this.toolStripButton14.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton14.Image = global::FuturesClient.Properties.Resources.左移;
            this.toolStripButton14.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton14.Name = "toolStripButton14";
            this.toolStripButton14.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton14.Text = "左移K线";
            this.toolStripButton14.Click += new System.EventHandler(this.toolStripButton14_Click);
            this.toolStripButton14.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton14_MouseDown);
            this.toolStripButton14.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton14_MouseUp);
            // 
            // toolStripButton13
            // 
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton13.Image = global::FuturesClient.Properties.Resources.右移;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton13.Text = "右移K线";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            this.toolStripButton13.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStripButton13_MouseDown);
            this.toolStripButton13.MouseUp += new System.Windows.Forms.MouseEventHandler(this.toolStripButton13_MouseUp);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 23);
            // 
            // StockBoard
            // 
            this.StockBoard.BackColor = System.Drawing.Color.Transparent;
            this.StockBoard.Controls.Add(this.web);
            this.StockBoard.Controls.Add(this.Board1);
            this.StockBoard.Controls.Add(this.Stock);
            this.StockBoard.Controls.Add(this.gpinfo);
            this.StockBoard.Controls.Add(this.l_board);
            this.StockBoard.Controls.Add(this.Tool);
            this.StockBoard.Dock = System.Windows.Forms.DockStyle.Left;
            this.StockBoard.Location = new System.Drawing.Point(0, 26);
            this.StockBoard.Name = "StockBoard";
            this.StockBoard.Size = new System.Drawing.Size(826, 452);
            this.StockBoard.TabIndex = 20;
            // 
            // web
            // 
            this.web.Location = new System.Drawing.Point(531, 291);
            this.web.MinimumSize = new System.Drawing.Size(20, 20);
            this.web.Name = "web";
            this.web.ScriptErrorsSuppressed = true;
            this.web.Size = new System.Drawing.Size(141, 88);
            this.web.TabIndex = 24;
            this.web.Visible = false;
            this.web.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.web_DocumentCompleted);
            this.web.NewWindow += new System.ComponentModel.CancelEventHandler(this.web_NewWindow);
            // 
            // Board1
            // 
            this.Board1.BackColor = System.Drawing.Color.Transparent;
            this.Board1.Controls.Add(this.t_board);
            this.Board1.Controls.Add(this.m_sp2);
            this.Board1.Controls.Add(this.b_borard);
            this.Board1.Location = new System.Drawing.Point(48, 46);
            this.Board1.Name = "Board1";
            this.Board1.Size = new System.Drawing.Size(443, 311);
            this.Board1.TabIndex = 22;
            this.Board1.Resize += new System.EventHandler(this.Board1_Resize);
            // 
            // t_board
            // 
            this.t_board.Controls.Add(this.m_sp1);
            this.t_board.Controls.Add(this.Board);
            this.t_board.Controls.Add(this.stock1);
            this.t_board.Dock = System.Windows.Forms.DockStyle.Top;
            this.t_board.Location = new System.Drawing.Point(0, 0);
            this.t_board.Name = "t_board";
            this.t_board.Size = new System.Drawing.Size(443, 190);
            this.t_board.TabIndex = 0;
            // 
            // m_sp1
            // 
            this.m_sp1.BackColor = System.Drawing.Color.Gray;
            this.m_sp1.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_sp1.Location = new System.Drawing.Point(285, 0);
            this.m_sp1.Name = "m_sp1";
            this.m_sp1.Size = new System.Drawing.Size(2, 190);
            this.m_sp1.TabIndex = 21;
            this.m_sp1.TabStop = false;
            // 
            // Board
            // 
            this.Board.BackColor = System.Drawing.Color.Transparent;
            this.Board.Controls.Add(this.panel1);
            this.Board.Controls.Add(this.dView);
            this.Board.Dock = System.Windows.Forms.DockStyle.Left;
            this.Board.Location = new System.Drawing.Point(0, 0);
            this.Board.Name = "Board";
            this.Board.Size = new System.Drawing.Size(238, 190);
            this.Board.TabIndex = 20;
            this.Board.Resize += new System.EventHandler(this.Board1_Resize);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.MainMarket);
            this.panel1.Controls.Add(this.hbar);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 169);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 21);
            this.panel1.TabIndex = 12;
            this.panel1.Resize += new System.EventHandler(this.panel1_Resize);
            // 
            // MainMarket
            // 
            this.MainMarket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainMarket.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.MainMarket.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.qhall,
            this.ts1,
            this.qhbtn1,
            this.ts2,
            this.qhbtn2,
            this.ts3,
            this.qhbtn3,
            this.ts4,
            this.qhbtn4,
            this.ts5,
            this.qhbtn5,
            this.ts6,
            this.qhbtn6,
            this.ts7,
            this.qhbtn7,
            this.ts8,
            this.qhbtn8,
            this.toolStripSeparator3,
            this.zxbtn,
            this.last_sp});
            this.MainMarket.Location = new System.Drawing.Point(0, 0);
            this.MainMarket.Name = "MainMarket";
            this.MainMarket.Size = new System.Drawing.Size(154, 21);
            this.MainMarket.TabIndex = 12;
            // 
            // qhall
            // 
            this.qhall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhall.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhall.Name = "qhall";
            this.qhall.Size = new System.Drawing.Size(72, 18);
            this.qhall.Tag = "-1";
            this.qhall.Text = "所有市场";
            this.qhall.ButtonClick += new System.EventHandler(this.mkClick);
            // 
            // ts1
            // 
            this.ts1.Name = "ts1";
            this.ts1.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn1
            // 
            this.qhbtn1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn1.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn1.Image")));
            this.qhbtn1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn1.Name = "qhbtn1";
            this.qhbtn1.Size = new System.Drawing.Size(53, 18);
            this.qhbtn1.Text = "qhbtn1";
            // 
            // ts2
            // 
            this.ts2.Name = "ts2";
            this.ts2.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn2
            // 
            this.qhbtn2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn2.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn2.Image")));
            this.qhbtn2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn2.Name = "qhbtn2";
            this.qhbtn2.Size = new System.Drawing.Size(53, 21);
            this.qhbtn2.Text = "qhbtn2";
            // 
            // ts3
            // 
            this.ts3.Name = "ts3";
            this.ts3.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn3
            // 
            this.qhbtn3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn3.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn3.Image")));
            this.qhbtn3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn3.Name = "qhbtn3";
            this.qhbtn3.Size = new System.Drawing.Size(53, 21);
            this.qhbtn3.Text = "qhbtn3";
            // 
            // ts4
            // 
            this.ts4.Name = "ts4";
            this.ts4.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn4
            // 
            this.qhbtn4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn4.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn4.Image")));
            this.qhbtn4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn4.Name = "qhbtn4";
            this.qhbtn4.Size = new System.Drawing.Size(53, 21);
            this.qhbtn4.Text = "qhbtn4";
            // 
            // ts5
            // 
            this.ts5.Name = "ts5";
            this.ts5.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn5
            // 
            this.qhbtn5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn5.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn5.Image")));
            this.qhbtn5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn5.Name = "qhbtn5";
            this.qhbtn5.Size = new System.Drawing.Size(53, 21);
            this.qhbtn5.Text = "qhbtn5";
            // 
            // ts6
            // 
            this.ts6.Name = "ts6";
            this.ts6.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn6
            // 
            this.qhbtn6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn6.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn6.Image")));
            this.qhbtn6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn6.Name = "qhbtn6";
            this.qhbtn6.Size = new System.Drawing.Size(53, 21);
            this.qhbtn6.Text = "qhbtn6";
            // 
            // ts7
            // 
            this.ts7.Name = "ts7";
            this.ts7.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn7
            // 
            this.qhbtn7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn7.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn7.Image")));
            this.qhbtn7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn7.Name = "qhbtn7";
            this.qhbtn7.Size = new System.Drawing.Size(53, 21);
            this.qhbtn7.Text = "qhbtn7";
            // 
            // ts8
            // 
            this.ts8.Name = "ts8";
            this.ts8.Size = new System.Drawing.Size(6, 21);
            // 
            // qhbtn8
            // 
            this.qhbtn8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.qhbtn8.Image = ((System.Drawing.Image)(resources.GetObject("qhbtn8.Image")));
            this.qhbtn8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.qhbtn8.Name = "qhbtn8";
            this.qhbtn8.Size = new System.Drawing.Size(53, 21);
            this.qhbtn8.Text = "qhbtn8";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 21);
            // 
            // zxbtn
            // 
            this.zxbtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.zxbtn.Image = ((System.Drawing.Image)(resources.GetObject("zxbtn.Image")));
            this.zxbtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.zxbtn.Name = "zxbtn";
            this.zxbtn.Size = new System.Drawing.Size(36, 21);
            this.zxbtn.Text = "自选";
            this.zxbtn.Click += new System.EventHandler(this.zxbtn_Click);
            // 
            // last_sp
            // 
            this.last_sp.Name = "last_sp";
            this.last_sp.Size = new System.Drawing.Size(6, 21);
            // 
            // hbar
            // 
            this.hbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.hbar.Location = new System.Drawing.Point(154, 0);
            this.hbar.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.hbar.Name = "hbar";
            this.hbar.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.hbar.Size = new System.Drawing.Size(84, 21);
            this.hbar.TabIndex = 11;
            this.hbar.ValueChanged += new System.EventHandler(this.hbar_ValueChanged);
            // 
            // dView
            // 
            this.dView.AllowDrop = true;
            this.dView.AllowUserToAddRows = false;
            this.dView.AllowUserToDeleteRows = false;
            this.dView.AllowUserToResizeRows = false;
            this.dView.BackgroundColor = System.Drawing.Color.Black;
            this.dView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dView.CausesValidation = false;
            this.dView.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dView.ColumnHeadersHeight = 30;
            this.dView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dView.ContextMenuStrip = this.pm1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Format = "N3";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dView.DefaultCellStyle = dataGridViewCellStyle2;
            this.dView.Dock = System.Windows.Forms.DockStyle.Top;
            this.dView.EnableHeadersVisualStyles = false;
            this.dView.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.dView.Location = new System.Drawing.Point(0, 0);
            this.dView.MultiSelect = false;
            this.dView.Name = "dView";
            this.dView.ReadOnly = true;
            this.dView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dView.RowHeadersVisible = false;
            this.dView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Cambria", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(75)))), ((int)(((byte)(75)))), ((int)(((byte)(75)))));
            this.dView.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dView.RowTemplate.Height = 30;
            this.dView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dView.Size = new System.Drawing.Size(238, 190);
            this.dView.TabIndex = 11;
            this.dView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dView_CellFormatting);
            this.dView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dView_CellPainting);
            this.dView.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dView_RowPostPaint);
            this.dView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dView_Scroll);
            this.dView.SizeChanged += new System.EventHandler(this.dView_SizeChanged);
            this.dView.DragEnter += new System.Windows.Forms.DragEventHandler(this.dView_DragEnter);
            this.dView.DragOver += new System.Windows.Forms.DragEventHandler(this.dView_DragOver);
            this.dView.DoubleClick += new System.EventHandler(this.dView_DoubleClick);
            this.dView.Enter += new System.EventHandler(this.dView_Enter);
            this.dView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dView_KeyDown);
            this.dView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dView_KeyUp);
            this.dView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.test_KeyPress);
            this.dView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dView_MouseDown);
            // 
            // pm1
            // 
            this.pm1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pm11,
            this.pm12,
            this.toolStripMenuItem3,
            this.加入自选合约ToolStripMenuItem,
            this.删除自选ToolStripMenuItem,
            new System.Windows.Forms.ToolStripMenuItem("自选设置", null, this.zx_Click),
            new System.Windows.Forms.ToolStripMenuItem("保存代码列表", null, this.save_Click)});
            this.pm1.Name = "pm1";
            this.pm1.Size = new System.Drawing.Size(125, 98);
            // 
            // pm11
            // 
            this.pm11.Name = "pm11";
            this.pm11.Size = new System.Drawing.Size(124, 22);
            this.pm11.Text = "打开分时";
            this.pm11.Click += new System.EventHandler(this.pm11_Click);
            // 
            // pm12
            // 
            this.pm12.Name = "pm12";
            this.pm12.Size = new System.Drawing.Size(124, 22);
            this.pm12.Text = "技术分析";
            this.pm12.Click += new System.EventHandler(this.pm12_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(121, 6);
            // 
            // 加入自选合约ToolStripMenuItem
            // 
            this.加入自选合约ToolStripMenuItem.Name = "加入自选合约ToolStripMenuItem";
            this.加入自选合约ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.加入自选合约ToolStripMenuItem.Text = "加入自选";
            this.加入自选合约ToolStripMenuItem.Click += new System.EventHandler(this.加入自选合约ToolStripMenuItem_Click);
            // 
            // 删除自选ToolStripMenuItem
            // 
            this.删除自选ToolStripMenuItem.Name = "删除自选ToolStripMenuItem";
            this.删除自选ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.删除自选ToolStripMenuItem.Text = "删除自选";
            this.删除自选ToolStripMenuItem.Click += new System.EventHandler(this.pm16_Click);
            // 
            // stock1
            // 
            this.stock1.AllowDrop = true;
            this.stock1.BackColor = System.Drawing.Color.Black;
            this.stock1.BarType = KBarType.ktNone;
            this.stock1.BarWidth = 9D;
            this.stock1.Dock = System.Windows.Forms.DockStyle.Right;
            this.stock1.FsAll = false;
            this.stock1.FsFull = false;
            this.stock1.HighPicture = false;
            this.stock1.LeftBar = 0;
            this.stock1.Location = new System.Drawing.Point(287, 0);
            this.stock1.Margin = new System.Windows.Forms.Padding(0);
            this.stock1.MaxWin = false;
            this.stock1.myBackColor = System.Drawing.Color.Black;
            this.stock1.myBoardColor = System.Drawing.Color.Maroon;
            this.stock1.Name = "stock1";
            this.stock1.Padding = new System.Windows.Forms.Padding(1);
            this.stock1.PR10 = false;
            this.stock1.PreClose = -1E+07F;
            this.stock1.PriceFontSize = 9F;
            this.stock1.Quan = QuanType.qsNone;
            this.stock1.ShowBar = false;
            this.stock1.ShowBoard = false;
            this.stock1.ShowBottom = true;
            this.stock1.ShowCursor = false;
            this.stock1.ShowDrawBoard = false;
            this.stock1.ShowFrame = false;
            this.stock1.ShowFs = true;
            this.stock1.ShowLeft = true;
            this.stock1.ShowRight = true;
            this.stock1.ShowTab = true;
            this.stock1.ShowTop = true;
            this.stock1.ShowZoom = true;
            this.stock1.Size = new System.Drawing.Size(156, 190);
            this.stock1.StkCode = "";
            this.stock1.StkName = "";
            this.stock1.StkWeek = "";
            this.stock1.TabIndex = 22;
            this.stock1.Tag = "2";
            this.stock1.TechWindows = 2;
            this.stock1.Train = false;
            this.stock1.TrainEnd = ((uint)(0u));
            this.stock1.Windows = 2;
            this.stock1.ZhouQi = 7;
            this.stock1.StockClick += new TStock.StockEventHandler(this.stock1_StockClick);
            this.stock1.Click += new System.EventHandler(this.stock1_Click);
            this.stock1.DragDrop += new System.Windows.Forms.DragEventHandler(this.stock1_DragDrop);
            this.stock1.DragOver += new System.Windows.Forms.DragEventHandler(this.stock1_DragOver);
            this.stock1.DoubleClick += new System.EventHandler(this.stock1_DoubleClick);
            // 
            // m_sp2
            // 
            this.m_sp2.BackColor = System.Drawing.Color.Gray;
            this.m_sp2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_sp2.Location = new System.Drawing.Point(0, 219);
            this.m_sp2.Name = "m_sp2";
            this.m_sp2.Size = new System.Drawing.Size(443, 2);
            this.m_sp2.TabIndex = 2;
            this.m_sp2.TabStop = false;
            // 
            // b_borard
            // 
            this.b_borard.BackColor = System.Drawing.Color.Transparent;
            this.b_borard.Controls.Add(this.stock2);
            this.b_borard.Controls.Add(this.splitter3);
            this.b_borard.Controls.Add(this.stock3);
            this.b_borard.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.b_borard.Location = new System.Drawing.Point(0, 221);
            this.b_borard.Name = "b_borard";
            this.b_borard.Size = new System.Drawing.Size(443, 90);
            this.b_borard.TabIndex = 1;
            // 
            // stock2
            // 
            this.stock2.AllowDrop = true;
            this.stock2.BackColor = System.Drawing.Color.Black;
            this.stock2.BarType = KBarType.ktNone;
            this.stock2.BarWidth = 9D;
            this.stock2.Dock = System.Windows.Forms.DockStyle.Left;
            this.stock2.FsAll = false;
            this.stock2.FsFull = false;
            this.stock2.HighPicture = false;
            this.stock2.LeftBar = 0;
            this.stock2.Location = new System.Drawing.Point(0, 0);
            this.stock2.Margin = new System.Windows.Forms.Padding(0);
            this.stock2.MaxWin = false;
            this.stock2.myBackColor = System.Drawing.Color.Black;
            this.stock2.myBoardColor = System.Drawing.Color.Maroon;
            this.stock2.Name = "stock2";
            this.stock2.Padding = new System.Windows.Forms.Padding(1);
            this.stock2.PR10 = false;
            this.stock2.PreClose = -1E+07F;
            this.stock2.PriceFontSize = 9F;
            this.stock2.Quan = QuanType.qsNone;
            this.stock2.ShowBar = false;
            this.stock2.ShowBoard = false;
            this.stock2.ShowBottom = true;
            this.stock2.ShowCursor = false;
            this.stock2.ShowDrawBoard = false;
            this.stock2.ShowFrame = false;
            this.stock2.ShowFs = true;
            this.stock2.ShowLeft = true;
            this.stock2.ShowRight = true;
            this.stock2.ShowTab = true;
            this.stock2.ShowTop = true;
            this.stock2.ShowZoom = true;
            this.stock2.Size = new System.Drawing.Size(198, 90);
            this.stock2.StkCode = "";
            this.stock2.StkName = "";
            this.stock2.StkWeek = "";
            this.stock2.TabIndex = 23;
            this.stock2.Tag = "3";
            this.stock2.TechWindows = 2;
            this.stock2.Train = false;
            this.stock2.TrainEnd = ((uint)(0u));
            this.stock2.Windows = 2;
            this.stock2.ZhouQi = 7;
            this.stock2.StockClick += new TStock.StockEventHandler(this.stock2_StockClick);
            this.stock2.Click += new System.EventHandler(this.stock2_Click);
            this.stock2.DragDrop += new System.Windows.Forms.DragEventHandler(this.stock2_DragDrop);
            this.stock2.DragOver += new System.Windows.Forms.DragEventHandler(this.stock2_DragOver);
            this.stock2.DoubleClick += new System.EventHandler(this.stock2_DoubleClick);
            // 
            // splitter3
            // 
            this.splitter3.BackColor = System.Drawing.Color.Gray;
            this.splitter3.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter3.Location = new System.Drawing.Point(239, 0);
            this.splitter3.Name = "splitter3";
            this.splitter3.Size = new System.Drawing.Size(2, 90);
            this.splitter3.TabIndex = 25;
            this.splitter3.TabStop = false;
            // 
            // stock3
            // 
            this.stock3.AllowDrop = true;
            this.stock3.BackColor = System.Drawing.Color.Black;
            this.stock3.BarType = KBarType.ktNone;
            this.stock3.BarWidth = 9D;
            this.stock3.Dock = System.Windows.Forms.DockStyle.Right;
            this.stock3.FsAll = false;
            this.stock3.FsFull = false;
            this.stock3.HighPicture = false;
            this.stock3.LeftBar = 0;
            this.stock3.Location = new System.Drawing.Point(241, 0);
            this.stock3.Margin = new System.Windows.Forms.Padding(0);
            this.stock3.MaxWin = false;
            this.stock3.myBackColor = System.Drawing.Color.Black;
            this.stock3.myBoardColor = System.Drawing.Color.Maroon;
            this.stock3.Name = "stock3";
            this.stock3.Padding = new System.Windows.Forms.Padding(1);
            this.stock3.PR10 = false;
            this.stock3.PreClose = -1E+07F;
            this.stock3.PriceFontSize = 9F;
            this.stock3.Quan = QuanType.qsNone;
            this.stock3.ShowBar = true;
            this.stock3.ShowBoard = true;
            this.stock3.ShowBottom = true;
            this.stock3.ShowCursor = false;
            this.stock3.ShowDrawBoard = false;
            this.stock3.ShowFrame = false;
            this.stock3.ShowFs = false;
            this.stock3.ShowLeft = true;
            this.stock3.ShowRight = true;
            this.stock3.ShowTab = true;
            this.stock3.ShowTop = true;
            this.stock3.ShowZoom = true;
            this.stock3.Size = new System.Drawing.Size(202, 90);
            this.stock3.StkCode = "";
            this.stock3.StkName = "";
            this.stock3.StkWeek = "";
            this.stock3.TabIndex = 24;
            this.stock3.Tag = "4";
            this.stock3.TechWindows = 3;
            this.stock3.Train = false;
            this.stock3.TrainEnd = ((uint)(0u));
            this.stock3.Windows = 2;
            this.stock3.ZhouQi = 7;
            this.stock3.StockClick += new TStock.StockEventHandler(this.stock3_StockClick);
            this.stock3.Click += new System.EventHandler(this.stock3_Click);
            this.stock3.DragDrop += new System.Windows.Forms.DragEventHandler(this.stock3_DragDrop);
            this.stock3.DragOver += new System.Windows.Forms.DragEventHandler(this.stock3_DragOver);
            this.stock3.DoubleClick += new System.EventHandler(this.stock3_DoubleClick);
            // 
            // Stock
            // 
            this.Stock.BackColor = System.Drawing.Color.Black;
            this.Stock.BarType = KBarType.ktNone;
            this.Stock.BarWidth = 9D;
            this.Stock.FsAll = false;
            this.Stock.FsFull = false;
            this.Stock.HighPicture = false;
            this.Stock.LeftBar = 0;
            this.Stock.Location = new System.Drawing.Point(531, 31);
            this.Stock.Margin = new System.Windows.Forms.Padding(0);
            this.Stock.MaxWin = false;
            this.Stock.myBackColor = System.Drawing.Color.Black;
            this.Stock.myBoardColor = System.Drawing.Color.Maroon;
            this.Stock.Name = "Stock";
            this.Stock.Padding = new System.Windows.Forms.Padding(1);
            this.Stock.PR10 = false;
            this.Stock.PreClose = -1E+07F;
            this.Stock.PriceFontSize = 9F;
            this.Stock.Quan = QuanType.qsNone;
            this.Stock.ShowBar = true;
            this.Stock.ShowBoard = false;
            this.Stock.ShowBottom = true;
            this.Stock.ShowCursor = false;
            this.Stock.ShowDrawBoard = false;
            this.Stock.ShowFrame = false;
            this.Stock.ShowFs = true;
            this.Stock.ShowLeft = true;
            this.Stock.ShowRight = true;
            this.Stock.ShowTab = true;
            this.Stock.ShowTop = true;
            this.Stock.ShowZoom = false;
            this.Stock.Size = new System.Drawing.Size(141, 77);
            this.Stock.StkCode = "";
            this.Stock.StkName = "";
            this.Stock.StkWeek = "";
            this.Stock.TabIndex = 12;
            this.Stock.Tag = "1";
            this.Stock.TechWindows = 2;
            this.Stock.Train = false;
            this.Stock.TrainEnd = ((uint)(0u));
            this.Stock.Visible = false;
            this.Stock.Windows = 2;
            this.Stock.ZhouQi = 7;
            this.Stock.StockClick += new TStock.StockEventHandler(this.Stock_StockClick);
            this.Stock.DoubleClick += new System.EventHandler(this.tStock1_DoubleClick);
            this.Stock.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Stock_KeyDown);
            this.Stock.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Stock_KeyPress);
            // 
            // gpinfo
            // 
            this.gpinfo.BackColor = System.Drawing.Color.Black;
            this.gpinfo.Controls.Add(this.m_gg);
            this.gpinfo.Controls.Add(this.panel4);
            this.gpinfo.Controls.Add(this.label2);
            this.gpinfo.Location = new System.Drawing.Point(531, 125);
            this.gpinfo.Name = "gpinfo";
            this.gpinfo.Size = new System.Drawing.Size(141, 148);
            this.gpinfo.TabIndex = 21;
            this.gpinfo.Visible = false;
            // 
            // m_gg
            // 
            this.m_gg.BackColor = System.Drawing.Color.Black;
            this.m_gg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_gg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_gg.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_gg.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.m_gg.Location = new System.Drawing.Point(0, 32);
            this.m_gg.Name = "m_gg";
            this.m_gg.Size = new System.Drawing.Size(141, 116);
            this.m_gg.TabIndex = 1;
            this.m_gg.Text = "";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 31);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(141, 1);
            this.panel4.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 31);
            this.label2.TabIndex = 0;
            this.label2.Text = "系统公告";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // l_board
            // 
            this.l_board.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(213)))), ((int)(((byte)(213)))));
            this.l_board.Controls.Add(this.m_tab4);
            this.l_board.Controls.Add(this.m_tab3);
            this.l_board.Controls.Add(this.m_tab2);
            this.l_board.Controls.Add(this.m_tab1);
            this.l_board.Dock = System.Windows.Forms.DockStyle.Left;
            this.l_board.Location = new System.Drawing.Point(0, 24);
            this.l_board.Name = "l_board";
            this.l_board.Padding = new System.Windows.Forms.Padding(1);
            this.l_board.Size = new System.Drawing.Size(20, 428);
            this.l_board.TabIndex = 23;
            // 
            // m_tab4
            // 
            this.m_tab4.B_Text = "新闻资讯";
            this.m_tab4.BackColor = System.Drawing.Color.Silver;
            this.m_tab4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tab4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_tab4.Def_img = global::FuturesClient.Properties.Resources.lb1;
            this.m_tab4.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tab4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tab4.ForeColor = System.Drawing.Color.Black;
            this.m_tab4.Hover_img = global::FuturesClient.Properties.Resources.lb2;
            this.m_tab4.lback = false;
            this.m_tab4.Location = new System.Drawing.Point(1, 247);
            this.m_tab4.Name = "m_tab4";
            this.m_tab4.Selected = false;
            this.m_tab4.Size = new System.Drawing.Size(18, 82);
            this.m_tab4.TabIndex = 4;
            this.m_tab4.UcDirection = LabelEx.TextDirection.Default_0;
            this.m_tab4.Click += new System.EventHandler(this.m_tab4_Click);
            // 
            // m_tab3
            // 
            this.m_tab3.B_Text = "系统公告";
            this.m_tab3.BackColor = System.Drawing.Color.Silver;
            this.m_tab3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tab3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_tab3.Def_img = global::FuturesClient.Properties.Resources.lb1;
            this.m_tab3.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tab3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tab3.ForeColor = System.Drawing.Color.Black;
            this.m_tab3.Hover_img = global::FuturesClient.Properties.Resources.lb2;
            this.m_tab3.lback = false;
            this.m_tab3.Location = new System.Drawing.Point(1, 165);
            this.m_tab3.Name = "m_tab3";
            this.m_tab3.Selected = false;
            this.m_tab3.Size = new System.Drawing.Size(18, 82);
            this.m_tab3.TabIndex = 3;
            this.m_tab3.UcDirection = LabelEx.TextDirection.Default_0;
            this.m_tab3.Click += new System.EventHandler(this.m_tab3_Click);
            // 
            // m_tab2
            // 
            this.m_tab2.B_Text = "市场列表";
            this.m_tab2.BackColor = System.Drawing.Color.Silver;
            this.m_tab2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tab2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_tab2.Def_img = global::FuturesClient.Properties.Resources.lb1;
            this.m_tab2.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tab2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tab2.ForeColor = System.Drawing.Color.White;
            this.m_tab2.Hover_img = global::FuturesClient.Properties.Resources.lb2;
            this.m_tab2.lback = false;
            this.m_tab2.Location = new System.Drawing.Point(1, 83);
            this.m_tab2.Name = "m_tab2";
            this.m_tab2.Selected = false;
            this.m_tab2.Size = new System.Drawing.Size(18, 82);
            this.m_tab2.TabIndex = 2;
            this.m_tab2.UcDirection = LabelEx.TextDirection.Default_0;
            this.m_tab2.Click += new System.EventHandler(this.m_tab2_Click);
            // 
            // m_tab1
            // 
            this.m_tab1.B_Text = "期货板块";
            this.m_tab1.BackColor = System.Drawing.Color.Silver;
            this.m_tab1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_tab1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_tab1.Def_img = global::FuturesClient.Properties.Resources.lb1;
            this.m_tab1.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tab1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tab1.ForeColor = System.Drawing.Color.Black;
            this.m_tab1.Hover_img = global::FuturesClient.Properties.Resources.lb2;
            this.m_tab1.lback = false;
            this.m_tab1.Location = new System.Drawing.Point(1, 1);
            this.m_tab1.Name = "m_tab1";
            this.m_tab1.Selected = false;
            this.m_tab1.Size = new System.Drawing.Size(18, 82);
            this.m_tab1.TabIndex = 1;
            this.m_tab1.UcDirection = LabelEx.TextDirection.Default_0;
            this.m_tab1.Click += new System.EventHandler(this.m_tab1_Click);
            // 
            // timer2
            // 
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // Trade
            // 
            this.Trade.BackColor = System.Drawing.SystemColors.Control;
            this.Trade.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Trade.Location = new System.Drawing.Point(0, 481);
            this.Trade.Name = "Trade";
            this.Trade.Size = new System.Drawing.Size(1123, 132);
            this.Trade.TabIndex = 22;
            this.Trade.Resize += new System.EventHandler(this.Trade_Resize);
            // 
            // SP
            // 
            this.SP.BackColor = System.Drawing.SystemColors.Control;
            this.SP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SP.Location = new System.Drawing.Point(0, 478);
            this.SP.Name = "SP";
            this.SP.Size = new System.Drawing.Size(1123, 3);
            this.SP.TabIndex = 23;
            this.SP.TabStop = false;
            // 
            // ReLink
            // 
            this.ReLink.Interval = 3000;
            this.ReLink.Tick += new System.EventHandler(this.ReLink_Tick);
            // 
            // MainTop
            // 
            this.MainTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(249)))));
            this.MainTop.BackgroundImage = global::FuturesClient.Properties.Resources.p12;
            this.MainTop.Controls.Add(this.Title);
            this.MainTop.Controls.Add(this.panel2);
            this.MainTop.Controls.Add(this.panel3);
            this.MainTop.Controls.Add(this.Tbar);
            this.MainTop.Controls.Add(this.menu1);
            this.MainTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainTop.Location = new System.Drawing.Point(0, 0);
            this.MainTop.Name = "MainTop";
            this.MainTop.Padding = new System.Windows.Forms.Padding(1);
            this.MainTop.Size = new System.Drawing.Size(1123, 26);
            this.MainTop.TabIndex = 20;
            // 
            // Title
            // 
            this.Title.BackColor = System.Drawing.Color.Transparent;
            this.Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Title.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.Title.Location = new System.Drawing.Point(285, 1);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(593, 24);
            this.Title.TabIndex = 6;
            this.Title.Text = "行情终端-示例期货";
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titile_MouseDown);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.BackgroundImage = global::FuturesClient.Properties.Resources.btn2;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel2.Controls.Add(this.label5);
            this.panel2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(878, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(79, 24);
            this.panel2.TabIndex = 44;
            this.panel2.Click += new System.EventHandler(this.buttons2_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(28, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(44, 14);
            this.label5.TabIndex = 0;
            this.label5.Text = "交易";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label5.Click += new System.EventHandler(this.buttons2_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = global::FuturesClient.Properties.Resources.btn1;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel3.Controls.Add(this.label6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Location = new System.Drawing.Point(957, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(79, 24);
            this.panel3.TabIndex = 47;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Red;
            this.label6.Location = new System.Drawing.Point(28, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(44, 14);
            this.label6.TabIndex = 0;
            this.label6.Text = "论坛";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Tbar
            // 
            this.Tbar.BackgroundImage = global::FuturesClient.Properties.Resources.p13;
            this.Tbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.Tbar.Location = new System.Drawing.Point(1036, 1);
            this.Tbar.Name = "Tbar";
            this.Tbar.Size = new System.Drawing.Size(86, 24);
            this.Tbar.TabIndex = 7;
            this.Tbar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Tbar_MouseClick);
            // 
            // menu1
            // 
            this.menu1.BackColor = System.Drawing.Color.Transparent;
            this.menu1.Controls.Add(this.menuStrip1);
            this.menu1.Dock = System.Windows.Forms.DockStyle.Left;
            this.menu1.Location = new System.Drawing.Point(1, 1);
            this.menu1.Name = "menu1";
            this.menu1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.menu1.Size = new System.Drawing.Size(284, 24);
            this.menu1.TabIndex = 0;
            this.menu1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Titile_MouseDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.系统SToolStripMenuItem,
            this.查看VToolStripMenuItem,
            this.分析AToolStripMenuItem,
            this.工具TToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(0);
            this.menuStrip1.Size = new System.Drawing.Size(220, 24);
            this.menuStrip1.Stretch = false;
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 系统SToolStripMenuItem
            // 
            this.系统SToolStripMenuItem.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.系统SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LinkServer,
            this.QuitServer,
            this.toolStripMenuItem2,
            this.退出ToolStripMenuItem});
            this.系统SToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.系统SToolStripMenuItem.Name = "系统SToolStripMenuItem";
            this.系统SToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.系统SToolStripMenuItem.Text = "系统";
            // 
            // LinkServer
            // 
            this.LinkServer.Name = "LinkServer";
            this.LinkServer.Size = new System.Drawing.Size(136, 22);
            this.LinkServer.Text = "连接服务器";
            this.LinkServer.Click += new System.EventHandler(this.LinkServer_Click);
            // 
            // QuitServer
            // 
            this.QuitServer.Name = "QuitServer";
            this.QuitServer.Size = new System.Drawing.Size(136, 22);
            this.QuitServer.Text = "断开服务器";
            this.QuitServer.Click += new System.EventHandler(this.断开服务器ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(133, 6);
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 查看VToolStripMenuItem
            // 
            this.查看VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.View1,
            this.View2,
            this.View3,
            this.toolStripMenuItem5,
            this.View6,
            this.View7,
            this.toolStripMenuItem21,
            this.View8,
            this.View10,
            this.View11,
            this.View12});
            this.查看VToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.查看VToolStripMenuItem.Name = "查看VToolStripMenuItem";
            this.查看VToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
            this.查看VToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.查看VToolStripMenuItem.Text = "查看";
            // 
            // View1
            // 
            this.View1.Name = "View1";
            this.View1.Size = new System.Drawing.Size(149, 22);
            this.View1.Text = "报价分析";
            this.View1.Click += new System.EventHandler(this.TB1_Click);
            // 
            // View2
            // 
            this.View2.Name = "View2";
            this.View2.Size = new System.Drawing.Size(149, 22);
            this.View2.Text = "即时分析";
            this.View2.Click += new System.EventHandler(this.TB2_Click);
            // 
            // View3
            // 
            this.View3.Name = "View3";
            this.View3.Size = new System.Drawing.Size(149, 22);
            this.View3.Text = "技术分析";
            this.View3.Click += new System.EventHandler(this.TB3_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(146, 6);
            // 
            // View6
            // 
            this.View6.Name = "View6";
            this.View6.ShortcutKeyDisplayString = "";
            this.View6.ShortcutKeys = System.Windows.Forms.Keys.F8;
            this.View6.Size = new System.Drawing.Size(149, 22);
            this.View6.Text = "切换周期";
            this.View6.Click += new System.EventHandler(this.View6_Click);
            // 
            // View7
            // 
            this.View7.Name = "View7";
            this.View7.ShortcutKeyDisplayString = "";
            this.View7.Size = new System.Drawing.Size(149, 22);
            this.View7.Text = "切换分时/K线";
            this.View7.Click += new System.EventHandler(this.View7_Click);
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(146, 6);
            // 
            // View8
            // 
            this.View8.Name = "View8";
            this.View8.Size = new System.Drawing.Size(149, 22);
            this.View8.Text = "显隐行情信息";
            this.View8.Click += new System.EventHandler(this.View8_Click);
            // 
            // View10
            // 
            this.View10.Name = "View10";
            this.View10.Size = new System.Drawing.Size(149, 22);
            this.View10.Text = "分时全高";
            this.View10.Click += new System.EventHandler(this.View10_Click);
            // 
            // View11
            // 
            this.View11.Name = "View11";
            this.View11.Size = new System.Drawing.Size(149, 22);
            this.View11.Text = "分时全宽";
            this.View11.Click += new System.EventHandler(this.View11_Click);
            // 
            // View12
            // 
            this.View12.Name = "View12";
            this.View12.Size = new System.Drawing.Size(149, 22);
            this.View12.Text = "高清图像";
            this.View12.Click += new System.EventHandler(this.View12_Click);
            // 
            // 分析AToolStripMenuItem
            // 
            this.func = new System.Windows.Forms.ToolStripMenuItem("公式编辑器", null, new System.EventHandler(this.func_Click));
            this.分析AToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tech2,
            this.toolStripSeparator8,
            this.mi7,
            this.func,
            this.常用技术指标ToolStripMenuItem,
            this.特色技术指标ToolStripMenuItem,
            this.股票周期ToolStripMenuItem,
            this.窗口个数ToolStripMenuItem});
            this.分析AToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.分析AToolStripMenuItem.Name = "分析AToolStripMenuItem";
            this.分析AToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.分析AToolStripMenuItem.Text = "分析";
            // 
            // tech2
            // 
            this.tech2.Name = "tech2";
            this.tech2.Size = new System.Drawing.Size(148, 22);
            this.tech2.Text = "分时走势";
            this.tech2.Click += new System.EventHandler(this.TB2_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(145, 6);
            // 
            // mi7
            // 
            this.mi7.Name = "mi7";
            this.mi7.Size = new System.Drawing.Size(148, 22);
            this.mi7.Text = "恢复默认指标";
            this.mi7.Click += new System.EventHandler(this.mi7_Click_1);
            // 
            // 常用技术指标ToolStripMenuItem
            // 
            this.常用技术指标ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadWfc,
            this.vOLToolStripMenuItem,
            this.mACDToolStripMenuItem,
            this.kDJToolStripMenuItem,
            this.bOOLToolStripMenuItem,
            this.dMIToolStripMenuItem,
            this.dMAToolStripMenuItem,
            this.tRIXToolStripMenuItem,
            this.bRARToolStripMenuItem,
            this.cRToolStripMenuItem,
            this.oBVToolStripMenuItem,
            this.aSIToolStripMenuItem,
            this.eMVToolStripMenuItem,
            this.rSIToolStripMenuItem,
            this.wRToolStripMenuItem,
            this.cGIToolStripMenuItem,
            this.rOCToolStripMenuItem,
            this.mTMToolStripMenuItem,
            this.bIASToolStripMenuItem,
            this.mIKEToolStripMenuItem,
            this.wVADToolStripMenuItem,
            this.vRToolStripMenuItem,
            this.eXPMAToolStripMenuItem,
            this.fSToolStripMenuItem});
            this.常用技术指标ToolStripMenuItem.Name = "常用技术指标ToolStripMenuItem";
            this.常用技术指标ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.常用技术指标ToolStripMenuItem.Text = "常用技术指标";
            // 
            // LoadWfc
            // 
            this.LoadWfc.Name = "LoadWfc";
            this.LoadWfc.Size = new System.Drawing.Size(118, 22);
            this.LoadWfc.Text = "MA";
            this.LoadWfc.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // vOLToolStripMenuItem
            // 
            this.vOLToolStripMenuItem.Name = "vOLToolStripMenuItem";
            this.vOLToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.vOLToolStripMenuItem.Text = "VOL";
            this.vOLToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // mACDToolStripMenuItem
            // 
            this.mACDToolStripMenuItem.Name = "mACDToolStripMenuItem";
            this.mACDToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.mACDToolStripMenuItem.Text = "MACD";
            this.mACDToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // kDJToolStripMenuItem
            // 
            this.kDJToolStripMenuItem.Name = "kDJToolStripMenuItem";
            this.kDJToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.kDJToolStripMenuItem.Text = "KDJ";
            this.kDJToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // bOOLToolStripMenuItem
            // 
            this.bOOLToolStripMenuItem.Name = "bOOLToolStripMenuItem";
            this.bOOLToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.bOOLToolStripMenuItem.Text = "BOOL";
            this.bOOLToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // dMIToolStripMenuItem
            // 
            this.dMIToolStripMenuItem.Name = "dMIToolStripMenuItem";
            this.dMIToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.dMIToolStripMenuItem.Text = "DMI";
            this.dMIToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // dMAToolStripMenuItem
            // 
            this.dMAToolStripMenuItem.Name = "dMAToolStripMenuItem";
            this.dMAToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.dMAToolStripMenuItem.Text = "DMA";
            this.dMAToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // tRIXToolStripMenuItem
            // 
            this.tRIXToolStripMenuItem.Name = "tRIXToolStripMenuItem";
            this.tRIXToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.tRIXToolStripMenuItem.Text = "TRIX";
            this.tRIXToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // bRARToolStripMenuItem
            // 
            this.bRARToolStripMenuItem.Name = "bRARToolStripMenuItem";
            this.bRARToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.bRARToolStripMenuItem.Text = "BRAR";
            this.bRARToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // cRToolStripMenuItem
            // 
            this.cRToolStripMenuItem.Name = "cRToolStripMenuItem";
            this.cRToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.cRToolStripMenuItem.Text = "CR";
            this.cRToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // oBVToolStripMenuItem
            // 
            this.oBVToolStripMenuItem.Name = "oBVToolStripMenuItem";
            this.oBVToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.oBVToolStripMenuItem.Text = "OBV";
            this.oBVToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // aSIToolStripMenuItem
            // 
            this.aSIToolStripMenuItem.Name = "aSIToolStripMenuItem";
            this.aSIToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.aSIToolStripMenuItem.Text = "ASI";
            this.aSIToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // eMVToolStripMenuItem
            // 
            this.eMVToolStripMenuItem.Name = "eMVToolStripMenuItem";
            this.eMVToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.eMVToolStripMenuItem.Text = "EMV";
            this.eMVToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // rSIToolStripMenuItem
            // 
            this.rSIToolStripMenuItem.Name = "rSIToolStripMenuItem";
            this.rSIToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.rSIToolStripMenuItem.Text = "RSI";
            this.rSIToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // wRToolStripMenuItem
            // 
            this.wRToolStripMenuItem.Name = "wRToolStripMenuItem";
            this.wRToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.wRToolStripMenuItem.Text = "WR";
            this.wRToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // cGIToolStripMenuItem
            // 
            this.cGIToolStripMenuItem.Name = "cGIToolStripMenuItem";
            this.cGIToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.cGIToolStripMenuItem.Text = "CGI";
            this.cGIToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // rOCToolStripMenuItem
            // 
            this.rOCToolStripMenuItem.Name = "rOCToolStripMenuItem";
            this.rOCToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.rOCToolStripMenuItem.Text = "ROC";
            this.rOCToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // mTMToolStripMenuItem
            // 
            this.mTMToolStripMenuItem.Name = "mTMToolStripMenuItem";
            this.mTMToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.mTMToolStripMenuItem.Text = "MTM";
            this.mTMToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // bIASToolStripMenuItem
            // 
            this.bIASToolStripMenuItem.Name = "bIASToolStripMenuItem";
            this.bIASToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.bIASToolStripMenuItem.Text = "BIAS";
            this.bIASToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // mIKEToolStripMenuItem
            // 
            this.mIKEToolStripMenuItem.Name = "mIKEToolStripMenuItem";
            this.mIKEToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.mIKEToolStripMenuItem.Text = "MIKE";
            this.mIKEToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // wVADToolStripMenuItem
            // 
            this.wVADToolStripMenuItem.Name = "wVADToolStripMenuItem";
            this.wVADToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.wVADToolStripMenuItem.Text = "WVAD";
            this.wVADToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // vRToolStripMenuItem
            // 
            this.vRToolStripMenuItem.Name = "vRToolStripMenuItem";
            this.vRToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.vRToolStripMenuItem.Text = "VR";
            this.vRToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // eXPMAToolStripMenuItem
            // 
            this.eXPMAToolStripMenuItem.Name = "eXPMAToolStripMenuItem";
            this.eXPMAToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.eXPMAToolStripMenuItem.Text = "EXPMA";
            this.eXPMAToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // fSToolStripMenuItem
            // 
            this.fSToolStripMenuItem.Name = "fSToolStripMenuItem";
            this.fSToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.fSToolStripMenuItem.Text = "FS";
            this.fSToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc_Click);
            // 
            // 特色技术指标ToolStripMenuItem
            // 
            this.特色技术指标ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LoadWfc2,
            this.瀑布线PBXToolStripMenuItem,
            this.波段宝塔BD6ToolStripMenuItem,
            this.波段图BDTToolStripMenuItem,
            this.宝塔线一TWRToolStripMenuItem,
            this.宝塔线二BTXToolStripMenuItem});
            this.特色技术指标ToolStripMenuItem.Name = "特色技术指标ToolStripMenuItem";
            this.特色技术指标ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.特色技术指标ToolStripMenuItem.Text = "特色技术指标";
            // 
            // LoadWfc2
            // 
            this.LoadWfc2.Name = "LoadWfc2";
            this.LoadWfc2.Size = new System.Drawing.Size(159, 22);
            this.LoadWfc2.Text = "分水线(FSL)";
            this.LoadWfc2.ToolTipText = "FSL";
            this.LoadWfc2.Click += new System.EventHandler(this.LoadWfc2_Click);
            // 
            // 瀑布线PBXToolStripMenuItem
            // 
            this.瀑布线PBXToolStripMenuItem.Name = "瀑布线PBXToolStripMenuItem";
            this.瀑布线PBXToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.瀑布线PBXToolStripMenuItem.Text = "瀑布线(PBX)";
            this.瀑布线PBXToolStripMenuItem.ToolTipText = "PBX";
            this.瀑布线PBXToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc2_Click);
            // 
            // 波段宝塔BD6ToolStripMenuItem
            // 
            this.波段宝塔BD6ToolStripMenuItem.Name = "波段宝塔BD6ToolStripMenuItem";
            this.波段宝塔BD6ToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.波段宝塔BD6ToolStripMenuItem.Text = "波段宝塔(DB6)";
            this.波段宝塔BD6ToolStripMenuItem.ToolTipText = "DB6";
            this.波段宝塔BD6ToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc2_Click);
            // 
            // 波段图BDTToolStripMenuItem
            // 
            this.波段图BDTToolStripMenuItem.Name = "波段图BDTToolStripMenuItem";
            this.波段图BDTToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.波段图BDTToolStripMenuItem.Text = "波段图(BDT)";
            this.波段图BDTToolStripMenuItem.ToolTipText = "BDT";
            this.波段图BDTToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc2_Click);
            // 
            // 宝塔线一TWRToolStripMenuItem
            // 
            this.宝塔线一TWRToolStripMenuItem.Name = "宝塔线一TWRToolStripMenuItem";
            this.宝塔线一TWRToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.宝塔线一TWRToolStripMenuItem.Text = "宝塔线一(TWR)";
            this.宝塔线一TWRToolStripMenuItem.ToolTipText = "TWR";
            this.宝塔线一TWRToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc2_Click);
            // 
            // 宝塔线二BTXToolStripMenuItem
            // 
            this.宝塔线二BTXToolStripMenuItem.Name = "宝塔线二BTXToolStripMenuItem";
            this.宝塔线二BTXToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.宝塔线二BTXToolStripMenuItem.Text = "宝塔线二(BTX)";
            this.宝塔线二BTXToolStripMenuItem.ToolTipText = "BTX";
            this.宝塔线二BTXToolStripMenuItem.Click += new System.EventHandler(this.LoadWfc2_Click);
            // 
            // 股票周期ToolStripMenuItem
            // 
            this.股票周期ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ZhouQi,
            this.mzq1,
            this.mzq2,
            this.mzq3,
            this.mzq4,
            this.mzq5,
            this.mzq6,
            this.mzq7,
            this.mzq8,
            this.mzq9,
            this.mzq10,
            this.mzq11});
            this.股票周期ToolStripMenuItem.Name = "股票周期ToolStripMenuItem";
            this.股票周期ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.股票周期ToolStripMenuItem.Text = "分析周期";
            // 
            // ZhouQi
            // 
            this.ZhouQi.Name = "ZhouQi";
            this.ZhouQi.Size = new System.Drawing.Size(126, 22);
            this.ZhouQi.Tag = "9";
            this.ZhouQi.Text = "分笔线";
            this.ZhouQi.Visible = false;
            this.ZhouQi.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq1
            // 
            this.mzq1.Name = "mzq1";
            this.mzq1.Size = new System.Drawing.Size(126, 22);
            this.mzq1.Tag = "8";
            this.mzq1.Text = "日线";
            this.mzq1.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq2
            // 
            this.mzq2.Name = "mzq2";
            this.mzq2.Size = new System.Drawing.Size(126, 22);
            this.mzq2.Tag = "9";
            this.mzq2.Text = "周线";
            this.mzq2.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq3
            // 
            this.mzq3.Name = "mzq3";
            this.mzq3.Size = new System.Drawing.Size(126, 22);
            this.mzq3.Tag = "10";
            this.mzq3.Text = "月线";
            this.mzq3.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq4
            // 
            this.mzq4.Name = "mzq4";
            this.mzq4.Size = new System.Drawing.Size(126, 22);
            this.mzq4.Tag = "0";
            this.mzq4.Text = "1分钟线";
            this.mzq4.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq5
            // 
            this.mzq5.Name = "mzq5";
            this.mzq5.Size = new System.Drawing.Size(126, 22);
            this.mzq5.Tag = "1";
            this.mzq5.Text = "3分钟线";
            this.mzq5.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq6
            // 
            this.mzq6.Name = "mzq6";
            this.mzq6.Size = new System.Drawing.Size(126, 22);
            this.mzq6.Tag = "2";
            this.mzq6.Text = "5分钟线";
            this.mzq6.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq7
            // 
            this.mzq7.Name = "mzq7";
            this.mzq7.Size = new System.Drawing.Size(126, 22);
            this.mzq7.Tag = "3";
            this.mzq7.Text = "15分钟线";
            this.mzq7.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq8
            // 
            this.mzq8.Name = "mzq8";
            this.mzq8.Size = new System.Drawing.Size(126, 22);
            this.mzq8.Tag = "4";
            this.mzq8.Text = "30分钟线";
            this.mzq8.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq9
            // 
            this.mzq9.Name = "mzq9";
            this.mzq9.Size = new System.Drawing.Size(126, 22);
            this.mzq9.Tag = "5";
            this.mzq9.Text = "60分钟线";
            this.mzq9.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq10
            // 
            this.mzq10.Name = "mzq10";
            this.mzq10.Size = new System.Drawing.Size(126, 22);
            this.mzq10.Tag = "6";
            this.mzq10.Text = "2H";
            this.mzq10.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // mzq11
            // 
            this.mzq11.Name = "mzq11";
            this.mzq11.Size = new System.Drawing.Size(126, 22);
            this.mzq11.Tag = "7";
            this.mzq11.Text = "4H";
            this.mzq11.Click += new System.EventHandler(this.ZhouQi_Click);
            // 
            // 窗口个数ToolStripMenuItem
            // 
            this.窗口个数ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TechW,
            this.toolStripMenuItem16,
            this.toolStripMenuItem15,
            this.toolStripMenuItem14,
            this.toolStripMenuItem13,
            this.toolStripMenuItem12,
            this.toolStripMenuItem11,
            this.toolStripMenuItem10,
            this.toolStripMenuItem9,
            this.toolStripMenuItem8});
            this.窗口个数ToolStripMenuItem.Name = "窗口个数ToolStripMenuItem";
            this.窗口个数ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.窗口个数ToolStripMenuItem.Text = "窗口个数";
            // 
            // TechW
            // 
            this.TechW.Name = "TechW";
            this.TechW.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.TechW.Size = new System.Drawing.Size(163, 22);
            this.TechW.Tag = "1";
            this.TechW.Text = "一个窗口";
            this.TechW.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem16.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem16.Tag = "2";
            this.toolStripMenuItem16.Text = "二个窗口";
            this.toolStripMenuItem16.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem15.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem15.Tag = "3";
            this.toolStripMenuItem15.Text = "三个窗口";
            this.toolStripMenuItem15.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem14.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem14.Tag = "4";
            this.toolStripMenuItem14.Text = "四个窗口";
            this.toolStripMenuItem14.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem13.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem13.Tag = "5";
            this.toolStripMenuItem13.Text = "五个窗口";
            this.toolStripMenuItem13.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem12.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem12.Tag = "6";
            this.toolStripMenuItem12.Text = "六个窗口";
            this.toolStripMenuItem12.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.ShortcutKeys = ((System.Windows.Forms.Keys)((((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.RButton) 
            | System.Windows.Forms.Keys.MButton) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem11.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem11.Tag = "7";
            this.toolStripMenuItem11.Text = "七个窗口";
            this.toolStripMenuItem11.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem10.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem10.Tag = "8";
            this.toolStripMenuItem10.Text = "八个窗口";
            this.toolStripMenuItem10.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.ShortcutKeys = ((System.Windows.Forms.Keys)(((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.Back) 
            | System.Windows.Forms.Keys.ShiftKey) 
            | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem9.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem9.Tag = "9";
            this.toolStripMenuItem9.Text = "九个窗口";
            this.toolStripMenuItem9.Click += new System.EventHandler(this.TechW_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.ShiftKey | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Alt)));
            this.toolStripMenuItem8.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem8.Tag = "10";
            this.toolStripMenuItem8.Text = "十个窗口";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.TechW_Click);
            // 
            // 工具TToolStripMenuItem
            // 
            this.工具TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mi2,
            this.mi3,
            this.mi4,
            this.mi5,
            this.mi6,
            this.toolStripSeparator9,
            this.setup});
            this.工具TToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.工具TToolStripMenuItem.Name = "工具TToolStripMenuItem";
            this.工具TToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.工具TToolStripMenuItem.Text = "工具";
            // 
            // mi2
            // 
            this.mi2.Name = "mi2";
            this.mi2.Size = new System.Drawing.Size(124, 22);
            this.mi2.Text = "十字光标";
            this.mi2.Click += new System.EventHandler(this.mi2_Click);
            // 
            // mi3
            // 
            this.mi3.Name = "mi3";
            this.mi3.Size = new System.Drawing.Size(124, 22);
            this.mi3.Text = "画线工具";
            this.mi3.Visible = false;
            // 
            // mi4
            // 
            this.mi4.Name = "mi4";
            this.mi4.Size = new System.Drawing.Size(124, 22);
            this.mi4.Text = "指标栏";
            this.mi4.Click += new System.EventHandler(this.mi4_Click);
            // 
            // mi5
            // 
            this.mi5.Name = "mi5";
            this.mi5.Size = new System.Drawing.Size(124, 22);
            this.mi5.Text = "工具栏";
            this.mi5.Click += new System.EventHandler(this.mi5_Click);
            // 
            // mi6
            // 
            this.mi6.Name = "mi6";
            this.mi6.Size = new System.Drawing.Size(124, 22);
            this.mi6.Text = "状态栏";
            this.mi6.Click += new System.EventHandler(this.mi6_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(121, 6);
            // 
            // setup
            // 
            this.setup.Name = "setup";
            this.setup.Size = new System.Drawing.Size(124, 22);
            this.setup.Text = "选项";
            this.setup.Click += new System.EventHandler(this.setup_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.帮助说明ToolStripMenuItem});
            this.帮助HToolStripMenuItem.ForeColor = System.Drawing.Color.Black;
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(44, 21);
            this.帮助HToolStripMenuItem.Text = "帮助";
            // 
            // 帮助说明ToolStripMenuItem
            // 
            this.帮助说明ToolStripMenuItem.Name = "帮助说明ToolStripMenuItem";
            this.帮助说明ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.帮助说明ToolStripMenuItem.Text = "帮助";
            this.帮助说明ToolStripMenuItem.Click += new System.EventHandler(this.帮助说明ToolStripMenuItem_Click);
            // 
            // GpKey
            // 
            this.GpKey.BackColor = System.Drawing.Color.Transparent;
            this.GpKey.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GpKey.BackgroundImage")));
            this.GpKey.Controls.Add(this.panel6);
            this.GpKey.Controls.Add(this.KeyCode);
            this.GpKey.Controls.Add(this.GpListBox);
            this.GpKey.Location = new System.Drawing.Point(957, 70);
            this.GpKey.Name = "GpKey";
            this.GpKey.Size = new System.Drawing.Size(174, 228);
            this.GpKey.TabIndex = 21;
            // 
            // panel6
            // 
            this.panel6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panel6.Location = new System.Drawing.Point(150, 2);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(18, 18);
            this.panel6.TabIndex = 2;
            this.panel6.Click += new System.EventHandler(this.panel6_Click);
            // 
            // KeyCode
            // 
            this.KeyCode.HideSelection = false;
            this.KeyCode.Location = new System.Drawing.Point(4, 24);
            this.KeyCode.Name = "KeyCode";
            this.KeyCode.Size = new System.Drawing.Size(165, 21);
            this.KeyCode.TabIndex = 1;
            this.KeyCode.MyKeyUp += new System.EventHandler(this.KeyCode_MyKeyUp);
            this.KeyCode.MyKeyDown += new System.EventHandler(this.KeyCode_MyKeyDown);
            this.KeyCode.TextChanged += new System.EventHandler(this.KeyCode_TextChanged);
            this.KeyCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.KeyCode_KeyPress);
            // 
            // GpListBox
            // 
            this.GpListBox.FormattingEnabled = true;
            this.GpListBox.IntegralHeight = false;
            this.GpListBox.ItemHeight = 12;
            this.GpListBox.Location = new System.Drawing.Point(4, 48);
            this.GpListBox.Name = "GpListBox";
            this.GpListBox.Size = new System.Drawing.Size(165, 176);
            this.GpListBox.TabIndex = 0;
            this.GpListBox.DoubleClick += new System.EventHandler(this.GPDouble);
            // 
            // botbar
            // 
            this.botbar.BackgroundImage = global::FuturesClient.Properties.Resources.p14;
            this.botbar.Controls.Add(this.label1);
            this.botbar.Controls.Add(this.FConnect);
            this.botbar.Controls.Add(this.ShowTime);
            this.botbar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.botbar.Location = new System.Drawing.Point(0, 613);
            this.botbar.Name = "botbar";
            this.botbar.Size = new System.Drawing.Size(1123, 20);
            this.botbar.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 7;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            this.label1.Paint += new System.Windows.Forms.PaintEventHandler(this.label1_Paint);
            // 
            // FConnect
            // 
            this.FConnect.BackColor = System.Drawing.Color.Transparent;
            this.FConnect.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FConnect.Dock = System.Windows.Forms.DockStyle.Right;
            this.FConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FConnect.Location = new System.Drawing.Point(933, 0);
            this.FConnect.Name = "FConnect";
            this.FConnect.Size = new System.Drawing.Size(120, 20);
            this.FConnect.TabIndex = 4;
            this.FConnect.Text = "断开";
            this.FConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ShowTime
            // 
            this.ShowTime.BackColor = System.Drawing.Color.Transparent;
            this.ShowTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ShowTime.Dock = System.Windows.Forms.DockStyle.Right;
            this.ShowTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ShowTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ShowTime.Location = new System.Drawing.Point(1053, 0);
            this.ShowTime.Name = "ShowTime";
            this.ShowTime.Size = new System.Drawing.Size(70, 20);
            this.ShowTime.TabIndex = 6;
            this.ShowTime.Text = "23:17:20";
            this.ShowTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MainStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1123, 633);
            this.ControlBox = false;
            this.Controls.Add(this.StockBoard);
            this.Controls.Add(this.MainTop);
            this.Controls.Add(this.SP);
            this.Controls.Add(this.Trade);
            this.Controls.Add(this.GpKey);
            this.Controls.Add(this.botbar);
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(640, 480);
            this.Name = "MainStock";
            this.Opacity = 0D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainStock_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.test_FormClosed);
            this.Load += new System.EventHandler(this.test_Load);
            this.Shown += new System.EventHandler(this.test_Shown);
            this.SizeChanged += new System.EventHandler(this.MainStock_SizeChanged);
            this.Enter += new System.EventHandler(this.MainStock_Enter);
            this.Leave += new System.EventHandler(this.MainStock_Leave);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.StockBoard.ResumeLayout(false);
            this.StockBoard.PerformLayout();
            this.Board1.ResumeLayout(false);
            this.t_board.ResumeLayout(false);
            this.Board.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.MainMarket.ResumeLayout(false);
            this.MainMarket.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dView)).EndInit();
            this.pm1.ResumeLayout(false);
            this.b_borard.ResumeLayout(false);
            this.gpinfo.ResumeLayout(false);
            this.l_board.ResumeLayout(false);
            this.MainTop.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.menu1.ResumeLayout(false);
            this.menu1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.GpKey.ResumeLayout(false);
            this.GpKey.PerformLayout();
            this.botbar.ResumeLayout(false);
            this.botbar.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
