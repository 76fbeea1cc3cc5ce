/*
 * Shows a fixed-size dialog with the notice label filling the area above a 30-pixel OK button. The
 * button's DialogResult.OK closes a modal showing, and AcceptButton lets Enter press it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace FuturesClient
{
    /// <summary>
    /// 系统公告: the start-up notice; MainStock.test_Shown puts Base.NoticeStr into notice.
    /// </summary>
    public class fNotice : Form
    {
        public Label notice = new Label();

        public fNotice()
        {
            Button ok = new Button();
            ok.Text = "确定";
            ok.DialogResult = DialogResult.OK;
            ok.Dock = DockStyle.Bottom;
            ok.Height = 30;
            notice.Dock = DockStyle.Fill;
            notice.Padding = new Padding(12);
            notice.Font = new Font("宋体", 10.5F);
            // notice is added first so it is docked last: the Bottom button takes its strip first
            // and the Fill label gets the rest. Swapping the two Adds lets the label lie under the
            // button.
            Controls.Add(notice);
            Controls.Add(ok);
            AcceptButton = ok;
            Text = "系统公告";
            ClientSize = new Size(420, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
