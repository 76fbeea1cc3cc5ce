// Stand-in for the chart engine's TStock control (a chart library with its own formula
// language, which is not rebuilt here). It keeps what the client gives it (intraday series,
// K-line series, ticks, the last quote, the display flags) so that what the client reads back is
// computed from that, and it paints plainly: code, name, last price, the intraday close line or
// the bars, the board with ticks, the indicator names. No indicator maths.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DataStruct;

namespace FuturesClient
{
    public class TStock : UserControl
    {
        public delegate void StockEventHandler(object sender, StockEventArgs e);

        /// <summary>Raised on a mouse click in the chart with the bar/point and the price under the mouse.</summary>
        public event StockEventHandler StockClick;

        public const string DefaultWfc = "MA";
        private static readonly string[] Tabs = { "MA", "VOL", "MACD", "KDJ", "RSI", "BOLL" };

        private readonly TFsGs kgs = new TFsGs();
        private int updating, kCount;
        private double kFirst;
        private Point mouse = new Point(-1, -1);
        private Rectangle mainRect;
        private double mainLo, mainHi;
        private float fsStep;

        public TStock()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            curgs = new TCurGs(this);
        }

        // Display flags and settings; the ones that change the picture repaint when set.
        private bool showFs = true, showBoard, showTab = true, showCursor, fsAll, fsFull, highPicture, pr10, showDrawBoard, showFrame, showTop = true, showLeft = true;
        private int techWindows = 2, leftBar;
        private double barWidth = 9;
        private float preClose = -1E+07F, priceFontSize = 9F;
        private string stkCode = "", stkName = "", stkWeek = "";
        private Color backColor = Color.Black, boardColor = Color.Maroon;

        private void Set<T>(ref T field, T value)
        {
            field = value;
            Invalidate();
        }

        public bool ShowFs { get { return showFs; } set { Set(ref showFs, value); } }
        public bool ShowBoard { get { return showBoard; } set { Set(ref showBoard, value); } }
        public bool ShowTab { get { return showTab; } set { Set(ref showTab, value); } }
        public bool ShowCursor { get { return showCursor; } set { Set(ref showCursor, value); } }
        public bool FsAll { get { return fsAll; } set { Set(ref fsAll, value); } }
        public bool FsFull { get { return fsFull; } set { Set(ref fsFull, value); } }
        public bool HighPicture { get { return highPicture; } set { Set(ref highPicture, value); } }
        public bool PR10 { get { return pr10; } set { Set(ref pr10, value); } }
        public bool ShowDrawBoard { get { return showDrawBoard; } set { Set(ref showDrawBoard, value); } }
        public bool ShowFrame { get { return showFrame; } set { Set(ref showFrame, value); } }
        public bool ShowTop { get { return showTop; } set { Set(ref showTop, value); } }
        public bool ShowLeft { get { return showLeft; } set { Set(ref showLeft, value); } }
        public int TechWindows { get { return techWindows; } set { Set(ref techWindows, value); } }
        public int LeftBar { get { return leftBar; } set { Set(ref leftBar, value); } }
        public double BarWidth { get { return barWidth; } set { Set(ref barWidth, value > 0 ? value : 1); } }
        public float PreClose { get { return preClose; } set { Set(ref preClose, value); } }
        public float PriceFontSize { get { return priceFontSize; } set { Set(ref priceFontSize, value > 0 ? value : 9F); } }
        public string StkCode { get { return stkCode; } set { Set(ref stkCode, value ?? ""); } }
        public string StkName { get { return stkName; } set { Set(ref stkName, value ?? ""); } }
        public string StkWeek { get { return stkWeek; } set { Set(ref stkWeek, value ?? ""); } }
        public Color myBackColor { get { return backColor; } set { Set(ref backColor, value); } }
        public Color myBoardColor { get { return boardColor; } set { Set(ref boardColor, value); } }

        // Kept as given; the plain picture does not use them.
        public KBarType BarType { get; set; }
        public QuanType Quan { get; set; }
        public bool MaxWin { get; set; }
        public bool ShowBar { get; set; }
        public bool ShowBottom { get; set; } = true;
        public bool ShowRight { get; set; } = true;
        public bool ShowZoom { get; set; }
        public bool Train { get; set; }
        public uint TrainEnd { get; set; }
        public int Windows { get; set; } = 2;
        public int ZhouQi { get; set; } = 7;

        /// <summary>Intraday series store; FSGS[0] holds QuoteTime, time, close, vol as added.</summary>
        public TFsGs[] FSGS { get; } = { new TFsGs() };
        /// <summary>K-line series store (time, open, high, low, close, vol, ... as added by K_AddAll).</summary>
        public TFsGs KGS { get { return kgs; } }
        public TCurGs curgs { get; private set; }
        public MiniTapAPIQuoteWhole MinTap { get; private set; }
        public List<Tick> Ticks { get; } = new List<Tick>();
        public string LastCommand { get; private set; } = "";

        private int Lh { get { return Font.Height + 2; } }
        private int TopH { get { return showTop ? Lh : 0; } }
        private int BoardW { get { return showBoard && !(showFs && fsFull) ? Math.Min(170, ClientSize.Width / 2) : 0; } }
        private int AxisW { get { return showLeft && !(showFs && fsFull) && ClientSize.Width > 120 ? 46 : 0; } }

        private Rectangle Plot
        {
            get
            {
                int tab = showTab && !showFs ? Lh : 0;
                return new Rectangle(AxisW, TopH, Math.Max(0, ClientSize.Width - AxisW - BoardW - 1), Math.Max(0, ClientSize.Height - TopH - tab - 1));
            }
        }

        /// <summary>Bars of BarWidth pixels that fit the chart's width.</summary>
        public int GetWidthBar()
        {
            return (int)(Plot.Width / barWidth);
        }

        /// <summary>Tick lines that fit under the quote block of the board at the control's height.</summary>
        public int TickLines
        {
            get { return Math.Max(1, (ClientSize.Height - TopH - (pr10 ? 12 : 6) * Lh) / Lh); }
        }

        public void BeginUpdate()
        {
            updating++;
        }

        public void EndUpdate()
        {
            if (updating > 0) updating--;
            if (updating == 0) Invalidate();
        }

        private void Repaint(bool refresh)
        {
            if (refresh && updating == 0) Invalidate();
        }

        /// <summary>Replaces the named intraday series with the first count values.</summary>
        public void FS_AddAll(string series, double[] values, int count, bool refresh)
        {
            AddAll(FSGS[0], series, values, count);
            Repaint(refresh);
        }

        /// <summary>Appends a value to the named intraday series, or (append false) replaces its last value.</summary>
        public void FS_AddOne(string series, double value, bool append, bool refresh)
        {
            List<double> l = FSGS[0].Series(series);
            if (append || l.Count == 0) l.Add(value);
            else l[l.Count - 1] = value;
            Repaint(refresh);
        }

        /// <summary>Replaces the named K-line series (time, open, high, low, close, vol) with the first count
        /// values, oldest first. refresh ends the batch: the view opens on the newest bars, stays on the same
        /// bars when older ones were put in front, and follows new bars while the newest is in view.</summary>
        public void K_AddAll(string series, double[] values, int count, bool refresh)
        {
            AddAll(kgs, series, values, count);
            if (!refresh) return;
            int n = kgs.getdatalen(), w = GetWidthBar();
            double[] t = kgs.Values("time");
            double first = t.Length > 0 ? t[0] : 0;
            if (kCount == 0)
                leftBar = Math.Max(0, n - w);
            else if (n > kCount && (first != kFirst || leftBar + w >= kCount))
                leftBar += n - kCount;
            kCount = n;
            kFirst = first;
            Repaint(true);
        }

        private static void AddAll(TFsGs gs, string series, double[] values, int count)
        {
            List<double> l = gs.Series(series);
            l.Clear();
            if (values != null)
                for (int i = 0; i < count && i < values.Length; i++) l.Add(values[i]);
        }

        public void FS_cleardataAll()
        {
            FSGS[0].Clear();
            Invalidate();
        }

        public void K_cleardata()
        {
            kgs.Clear();
            kCount = 0;
            leftBar = 0;
            Invalidate();
        }

        /// <summary>Forgets the contract's data: intraday, K-line, ticks, quote and previous close.</summary>
        public void cleardata()
        {
            FSGS[0].Clear();
            Ticks.Clear();
            MinTap = null;
            preClose = -1E+07F;
            K_cleardata();
        }

        public void ClearTick()
        {
            Ticks.Clear();
            Invalidate();
        }

        public void AddTick(Tick[] ticks)
        {
            if (ticks != null) Ticks.AddRange(ticks);
            Invalidate();
        }

        /// <summary>The contract's last quote, shown in the title and the board.</summary>
        public void SetMinTap(MiniTapAPIQuoteWhole q)
        {
            MinTap = q;
            Invalidate();
        }

        /// <summary>Menu commands: 放大/缩小 (bar width x2 / /2), 水平放大/水平缩小 (bar width +1/-1), 左移K线/右移K线
        /// (one bar older/newer), 恢复默认指标 (indicator back to MA), 保存指标图像/保存整个图像 (a PNG of the
        /// indicator part / the whole chart in the working folder). Every command is kept in LastCommand.</summary>
        public void Command(string cmd)
        {
            LastCommand = cmd ?? "";
            int n = kgs.getdatalen();
            switch (LastCommand)
            {
                case "放大": Zoom(barWidth * 2); break;
                case "缩小": Zoom(barWidth / 2); break;
                case "水平放大": Zoom(barWidth + 1); break;
                case "水平缩小": Zoom(barWidth - 1); break;
                case "左移K线": LeftBar = Math.Max(0, leftBar - 1); break;
                case "右移K线": LeftBar = Math.Max(0, Math.Min(leftBar + 1, n - GetWidthBar())); break;
                case "恢复默认指标": curgs.LoadWfc(DefaultWfc); break;
                case "保存指标图像":
                case "保存整个图像": SaveImage(LastCommand == "保存指标图像"); break;
            }
        }

        private void Zoom(double width)
        {
            int right = Math.Min(leftBar + GetWidthBar(), kgs.getdatalen());
            barWidth = Math.Max(1, Math.Min(60, width));
            LeftBar = Math.Max(0, right - GetWidthBar());
        }

        private void SaveImage(bool tech)
        {
            Size s = ClientSize;
            using (Bitmap bmp = new Bitmap(Math.Max(1, s.Width), Math.Max(1, s.Height)))
            {
                using (Graphics g = Graphics.FromImage(bmp)) Draw(g, s);
                Rectangle part = new Rectangle(0, 0, bmp.Width, bmp.Height);
                if (tech && mainRect.Bottom + 1 < bmp.Height)
                    part = new Rectangle(0, mainRect.Bottom + 1, bmp.Width, bmp.Height - mainRect.Bottom - 1);
                string name = (stkCode.Length > 0 ? stkCode : "chart") + (tech ? "_tech" : "") + ".png";
                using (Bitmap cut = bmp.Clone(part, bmp.PixelFormat))
                    cut.Save(Path.Combine(Environment.CurrentDirectory, name), ImageFormat.Png);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            mouse = e.Location;
            if (showCursor) Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int bar = -1, n = showFs ? FSGS[0].getdatalen() : kgs.getdatalen();
            if (mainRect.Width > 0 && e.X >= mainRect.X)
            {
                bar = showFs ? (fsStep > 0 ? (int)Math.Round((e.X - mainRect.X) / fsStep) : 0)
                             : Math.Max(0, leftBar) + (int)((e.X - mainRect.X) / barWidth);
                if (bar >= n) bar = -1;
            }
            StockClick?.Invoke(this, new StockEventArgs(stkCode, bar, PriceAt(e.Y)));
        }

        private double PriceAt(int y)
        {
            if (mainRect.Height <= 0) return 0;
            return mainHi - (double)(y - mainRect.Y) / mainRect.Height * (mainHi - mainLo);
        }

        private float Y(double v, Rectangle r)
        {
            return mainHi > mainLo ? r.Bottom - (float)((v - mainLo) / (mainHi - mainLo) * r.Height) : r.Y + r.Height / 2f;
        }

        private string Fmt(double v)
        {
            return v.ToString("F" + (MinTap != null ? MinTap.digit : 2));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientSize);
        }

        private void Draw(Graphics g, Size size)
        {
            g.Clear(backColor);
            if (highPicture) g.SmoothingMode = SmoothingMode.AntiAlias;
            float pw = highPicture ? 2f : 1f;
            Rectangle p = Plot;
            using (Font f = new Font(Font.FontFamily, priceFontSize))
            using (Pen grid = new Pen(boardColor))
            {
                g.DrawRectangle(grid, p);
                double[] closes = (showFs ? FSGS[0] : kgs).Values("close");
                string last = MinTap != null ? Fmt(MinTap.QLastPrice) : closes.Length > 0 ? Fmt(closes[closes.Length - 1]) : "--";
                if (showTop)
                    g.DrawString(stkCode + " " + stkName + "  " + (showFs ? "分时" : stkWeek.Length > 0 ? stkWeek : "K线") + "  " + last
                        + (showFs ? "" : "  " + curgs.Name), f, Brushes.Yellow, 2, 1);
                if (showFs) DrawFs(g, p, pw, grid);
                else DrawK(g, p, pw, grid);
                if (BoardW > 0) DrawBoard(g, new Rectangle(p.Right + 1, TopH, BoardW - 1, size.Height - TopH - 1), grid);
                if (showTab && !showFs)
                {
                    float x = p.X + 2;
                    foreach (string t in Tabs)
                    {
                        bool cur = string.Equals(t, curgs.Name, StringComparison.OrdinalIgnoreCase);
                        g.DrawString(t, Font, cur ? Brushes.Yellow : Brushes.Gray, x, p.Bottom + 2);
                        x += g.MeasureString(t, Font).Width + 6;
                    }
                }
                if (showDrawBoard)
                {
                    Rectangle tb = new Rectangle(p.X + 2, p.Y + 2, 40, 5 * Lh + 4);
                    g.FillRectangle(Brushes.DimGray, tb);
                    string[] tools = { "画线", "直线", "射线", "矩形", "文字" };
                    for (int i = 0; i < tools.Length; i++) g.DrawString(tools[i], Font, Brushes.White, tb.X + 2, tb.Y + 2 + i * Lh);
                }
                if (showCursor && p.Contains(mouse))
                {
                    g.DrawLine(Pens.White, p.X, mouse.Y, p.Right, mouse.Y);
                    g.DrawLine(Pens.White, mouse.X, p.Y, mouse.X, p.Bottom);
                    if (mainRect.Contains(mouse)) g.DrawString(Fmt(PriceAt(mouse.Y)), Font, Brushes.White, p.X + 1, mouse.Y - Lh);
                }
                if (showFrame)
                    using (Pen fp = new Pen(Color.Yellow, 2)) g.DrawRectangle(fp, 1, 1, size.Width - 2, size.Height - 2);
            }
        }

        private void SetScale(double[] lo, double[] hi, int from, int to, Rectangle r, Graphics g)
        {
            mainRect = r;
            mainLo = double.MaxValue;
            mainHi = double.MinValue;
            for (int i = from; i < to; i++)
            {
                mainLo = Math.Min(mainLo, lo[i]);
                mainHi = Math.Max(mainHi, hi[i]);
            }
            if (showFs && preClose > -1E+06F)
            {
                mainLo = Math.Min(mainLo, preClose);
                mainHi = Math.Max(mainHi, preClose);
            }
            if (AxisW > 0 && to > from)
            {
                g.DrawString(Fmt(mainHi), Font, Brushes.Red, 1, r.Y);
                g.DrawString(Fmt(mainLo), Font, Brushes.Lime, 1, r.Bottom - Lh);
            }
        }

        private void DrawFs(Graphics g, Rectangle p, float pw, Pen grid)
        {
            double[] c = FSGS[0].Values("close"), vol = FSGS[0].Values("vol");
            Rectangle main = p, vp = Rectangle.Empty;
            if (!fsAll && p.Height > 40)
            {
                main = new Rectangle(p.X, p.Y, p.Width, p.Height - p.Height / 4);
                vp = new Rectangle(p.X, main.Bottom, p.Width, p.Height / 4);
                g.DrawLine(grid, p.X, main.Bottom, p.Right, main.Bottom);
            }
            mainRect = main;
            fsStep = c.Length > 1 ? (float)main.Width / (c.Length - 1) : 0;
            if (c.Length == 0) return;
            SetScale(c, c, 0, c.Length, main, g);
            if (preClose > -1E+06F)
                using (Pen dp = new Pen(Color.Gray) { DashStyle = DashStyle.Dash }) g.DrawLine(dp, main.X, Y(preClose, main), main.Right, Y(preClose, main));
            PointF[] pts = new PointF[c.Length];
            for (int i = 0; i < c.Length; i++) pts[i] = new PointF(main.X + i * fsStep, Y(c[i], main));
            using (Pen lp = new Pen(Color.White, pw))
                if (pts.Length > 1) g.DrawLines(lp, pts);
            if (vp.Height > 0) DrawVol(g, vol, 0, vol.Length, vp, Math.Max(fsStep, 1));
        }

        private void DrawK(Graphics g, Rectangle p, float pw, Pen grid)
        {
            double[] o = kgs.Values("open"), h = kgs.Values("high"), l = kgs.Values("low"), c = kgs.Values("close"), vol = kgs.Values("vol");
            int panes = Math.Max(0, techWindows - 1), ph = panes > 0 ? p.Height / (panes + 2) : 0;
            Rectangle main = new Rectangle(p.X, p.Y, p.Width, p.Height - ph * panes);
            mainRect = main;
            int n = c.Length, first = Math.Max(0, Math.Min(leftBar, n - 1)), last = Math.Min(n, first + GetWidthBar());
            bool ohlc = o.Length == n && h.Length == n && l.Length == n;
            float bw = (float)barWidth;
            if (last > first)
            {
                SetScale(ohlc ? l : c, ohlc ? h : c, first, last, main, g);
                PointF[] pts = new PointF[last - first];
                for (int i = first; i < last; i++)
                {
                    float x = main.X + (i - first) * bw + bw / 2;
                    pts[i - first] = new PointF(x, Y(c[i], main));
                    if (!ohlc) continue;
                    Color col = c[i] >= o[i] ? Color.Red : Color.Cyan;
                    using (Pen bp = new Pen(col, pw))
                    {
                        g.DrawLine(bp, x, Y(h[i], main), x, Y(l[i], main));
                        float top = Y(Math.Max(o[i], c[i]), main), bot = Y(Math.Min(o[i], c[i]), main);
                        g.DrawRectangle(bp, x - Math.Max(bw / 2 - 1, 0), top, Math.Max(bw - 2, 1), Math.Max(bot - top, 1));
                    }
                }
                if (!ohlc && pts.Length > 1)
                    using (Pen lp = new Pen(Color.White, pw)) g.DrawLines(lp, pts);
            }
            for (int j = 0; j < panes; j++)
            {
                Rectangle r = new Rectangle(p.X, main.Bottom + j * ph, p.Width, ph);
                g.DrawLine(grid, r.X, r.Y, r.Right, r.Y);
                string name = j == 0 ? curgs.Name : "VOL";
                g.DrawString(name, Font, Brushes.Yellow, r.X + 2, r.Y + 1);
                if (string.Equals(name, "VOL", StringComparison.OrdinalIgnoreCase) && vol.Length == n && last > first)
                    DrawVol(g, vol, first, last, r, bw);
            }
        }

        private void DrawVol(Graphics g, double[] vol, int from, int to, Rectangle r, float step)
        {
            double max = 0;
            for (int i = from; i < to; i++) max = Math.Max(max, vol[i]);
            if (max <= 0) return;
            for (int i = from; i < to; i++)
            {
                float x = r.X + (i - from) * step + step / 2;
                g.DrawLine(Pens.Yellow, x, r.Bottom, x, r.Bottom - (float)(vol[i] / max * (r.Height - Lh)));
            }
        }

        private void DrawBoard(Graphics g, Rectangle r, Pen grid)
        {
            g.DrawRectangle(grid, r);
            MiniTapAPIQuoteWhole q = MinTap;
            List<string[]> rows = new List<string[]>();
            string none = "--";
            if (pr10)
            {
                for (int i = 5; i >= 1; i--) rows.Add(new[] { "卖" + i, q != null && i == 1 ? Fmt(q.QAskPrice) : none, q != null && i == 1 ? q.QAskQty.ToString() : "" });
                for (int i = 1; i <= 5; i++) rows.Add(new[] { "买" + i, q != null && i == 1 ? Fmt(q.QBidPrice) : none, q != null && i == 1 ? q.QBidQty.ToString() : "" });
            }
            else
            {
                rows.Add(new[] { "卖价", q != null ? Fmt(q.QAskPrice) : none, q != null ? q.QAskQty.ToString() : "" });
                rows.Add(new[] { "买价", q != null ? Fmt(q.QBidPrice) : none, q != null ? q.QBidQty.ToString() : "" });
            }
            double pre = preClose > -1E+06F ? preClose : q != null ? q.QPreSettlePrice : 0;
            rows.Add(new[] { "最新", q != null ? Fmt(q.QLastPrice) : none, "" });
            if (!pr10)
                rows.Add(new[] { "涨跌", q != null && pre != 0 ? Fmt(q.QLastPrice - pre) : none, "" });
            rows.Add(new[] { "成交量", q != null ? q.QTotalQty.ToString() : none, "" });
            if (!pr10)
                rows.Add(new[] { "持仓", q != null ? q.QPositionQty.ToString() : none, "" });
            int y = r.Y + 1, lh = Lh;
            foreach (string[] row in rows)
            {
                g.DrawString(row[0], Font, Brushes.Silver, r.X + 2, y);
                g.DrawString(row[1], Font, Brushes.White, r.X + 44, y);
                g.DrawString(row[2], Font, Brushes.Yellow, r.X + 104, y);
                y += lh;
            }
            g.DrawLine(grid, r.X, y, r.Right, y);
            int k = Math.Max(0, Ticks.Count - TickLines);
            for (int i = k; i < Ticks.Count && y + lh <= r.Bottom; i++)
            {
                Tick t = Ticks[i];
                g.DrawString(Funcoins.TimeStampConvertToDateTime(t.time).ToString("HH:mm:ss"), Font, Brushes.Silver, r.X + 2, y);
                g.DrawString(Fmt(t.price), Font, t.sellorbuy == 1 ? Brushes.Red : Brushes.Lime, r.X + 58, y);
                g.DrawString(t.volume.ToString(), Font, Brushes.Yellow, r.X + 118, y);
                y += lh;
            }
        }
    }
}
