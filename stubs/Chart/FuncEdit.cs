// Stand-in for the chart engine's formula editor dialog (the engine and its formula language
// are not rebuilt here): a plain dialog with the formula text and OK / Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace FuturesClient
{
    public class FuncEdit : Form
    {
        private readonly TextBox text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 10F) };

        public FuncEdit()
        {
            Text = "公式编辑器";
            ClientSize = new Size(480, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            Button ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right };
            Button cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right };
            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            bar.Controls.Add(cancel);
            bar.Controls.Add(ok);
            Controls.Add(text);
            Controls.Add(bar);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The formula text typed in the dialog.</summary>
        public string Formula { get { return text.Text; } set { text.Text = value; } }
    }
}
