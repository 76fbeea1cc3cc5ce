using System;
using System.Drawing;
using System.Windows.Forms;

namespace FuturesClient
{
    /// <summary>A label that paints B_Text over Def_img (Hover_img under the mouse or when Selected),
    /// level (Default_0, wrapped in its box, so narrow boxes stack Chinese characters) or turned
    /// (East_270, reading upwards).</summary>
    public class LabelEx : Label
    {
        public enum TextDirection { Default_0, East_270 }

        private string text = "";
        private Image def, hover;
        private bool selected, lb, inside;
        private TextDirection dir = TextDirection.Default_0;

        public LabelEx()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public string B_Text { get { return text; } set { text = value ?? ""; Invalidate(); } }
        public Image Def_img { get { return def; } set { def = value; Invalidate(); } }
        public Image Hover_img { get { return hover; } set { hover = value; Invalidate(); } }
        /// <summary>Paint the back colour only, without the images.</summary>
        public bool lback { get { return lb; } set { lb = value; Invalidate(); } }
        public bool Selected { get { return selected; } set { selected = value; Invalidate(); } }
        public TextDirection UcDirection { get { return dir; } set { dir = value; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { inside = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { inside = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Image img = (selected || inside) && hover != null ? hover : def;
            if (!lb && img != null)
                g.DrawImage(img, ClientRectangle);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            using (Brush b = new SolidBrush(ForeColor))
            {
                if (dir == TextDirection.East_270)
                {
                    g.TranslateTransform(0, Height);
                    g.RotateTransform(270);
                    g.DrawString(text, Font, b, new RectangleF(0, 0, Height, Width), sf);
                    g.ResetTransform();
                }
                else
                    g.DrawString(text, Font, b, ClientRectangle, sf);
            }
        }
    }

    /// <summary>A button that paints BtnText over its background image.</summary>
    public class GarratixBtn : Control
    {
        private string text = "";
        private bool inside;

        public GarratixBtn()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            Cursor = Cursors.Hand;
        }

        public string BtnText { get { return text; } set { text = value ?? ""; Invalidate(); } }

        protected override void OnMouseEnter(EventArgs e) { inside = true; Invalidate(); base.OnMouseEnter(e); }
        protected override void OnMouseLeave(EventArgs e) { inside = false; Invalidate(); base.OnMouseLeave(e); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            using (Brush b = new SolidBrush(inside ? Color.Blue : ForeColor))
                e.Graphics.DrawString(text, Font, b, ClientRectangle, sf);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }
    }

    /// <summary>Two stacked buttons: the top one raises TopBtnCkick (全部: every order), the bottom one
    /// BtnBtnCkick (挂单: waiting orders only). zh_cn: Chinese captions stacked, else English turned.</summary>
    public class SizeBtn : UserControl
    {
        public event Action TopBtnCkick;
        public event Action BtnBtnCkick;

        private LabelEx top = new LabelEx(), btn = new LabelEx();
        private bool zh;

        public SizeBtn()
        {
            foreach (LabelEx l in new LabelEx[] { btn, top })
            {
                l.Dock = DockStyle.Top;
                l.BorderStyle = BorderStyle.FixedSingle;
                l.Cursor = Cursors.Hand;
                Controls.Add(l);
            }
            top.Click += delegate { if (TopBtnCkick != null) TopBtnCkick(); };
            btn.Click += delegate { if (BtnBtnCkick != null) BtnBtnCkick(); };
            zh_cn = false;
        }

        public bool zh_cn
        {
            get { return zh; }
            set
            {
                zh = value;
                top.B_Text = zh ? "全部" : "All";
                btn.B_Text = zh ? "挂单" : "Pending";
                top.UcDirection = btn.UcDirection = zh ? LabelEx.TextDirection.Default_0 : LabelEx.TextDirection.East_270;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            top.Height = btn.Height = (ClientSize.Height - Padding.Vertical) / 2;
            base.OnLayout(e);
        }
    }

    /// <summary>A double-buffered grid.</summary>
    public class Dgv : DataGridView
    {
        public Dgv()
        {
            DoubleBuffered = true;
        }
    }

    /// <summary>The quote board's double-buffered grid; the Get… methods give its horizontal scroll
    /// range (for the hbar scroll bar beside it).</summary>
    public class DBGridViewDoubled : DataGridView
    {
        public DBGridViewDoubled()
        {
            DoubleBuffered = true;
        }

        public int GetMaximum() { return HorizontalScrollBar.Maximum; }
        public int GetMinmum() { return HorizontalScrollBar.Minimum; }
        public int GetSmallChange() { return HorizontalScrollBar.SmallChange; }
        public int GetLargeChange() { return HorizontalScrollBar.LargeChange; }
        public int GetPostion() { return HorizontalScrollBar.Value; }
    }
}
