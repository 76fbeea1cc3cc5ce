/*
 * Builds the dialog at run time from three parallel arrays indexed by i: keys names the setting,
 * names gives its label, and boxes holds the editor, chosen by key (a combo box for Language, a
 * NumericUpDown for keys ending in Port, a text box for the rest). Each editor starts from
 * XmlConfig.Get. ok_Click compares each trimmed value with the stored one and writes back only the
 * ones that differ. 取消 closes through its DialogResult without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FuturesClient
{
    /// <summary>
    /// 选项: the quote and trade servers' addresses and ports and the language, as the settings
    /// file holds them; 确定 writes the changed values back with XmlConfig.Set.
    /// </summary>
    public class SetupForm : Form
    {
        static readonly string[] keys = { "ServerIp", "ServerPort", "TradeIp", "TradePort", "Language" };
        static readonly string[] names = { "行情服务器", "行情端口", "交易服务器", "交易端口", "语言" };
        /// <summary>
        /// The length 5 must match keys and names: a sixth key without a larger array throws
        /// IndexOutOfRangeException in the constructor.
        /// </summary>
        Control[] boxes = new Control[5];

        public SetupForm()
        {
            Text = "选项";
            ClientSize = new Size(300, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            for (int i = 0; i < keys.Length; i++)
            {
                Label l = new Label();
                l.Text = names[i];
                // Row i sits 30 pixels below row i-1, so the last key (i = 4) lands at y 135,
                // above the note at 165.
                l.SetBounds(12, 15 + i * 30, 90, 20);
                Controls.Add(l);
                if (keys[i] == "Language")
                {
                    ComboBox c = new ComboBox();
                    // The combo box keeps the default DropDown style, so a stored language that is
                    // not one of these three items still shows as typed text and is saved as it
                    // stands.
                    c.Items.AddRange(new object[] { "zh_cn", "zh_tw", "en_us" });
                    boxes[i] = c;
                }
                else if (keys[i].EndsWith("Port"))
                {
                    NumericUpDown n = new NumericUpDown();
                    n.Maximum = 65535;
                    boxes[i] = n;
                }
                else boxes[i] = new TextBox();
                // A missing key gives "" here, so a new settings file opens with empty editors.
                boxes[i].Text = XmlConfig.Get(keys[i]);
                boxes[i].SetBounds(105, 12 + i * 30, 180, 20);
                Controls.Add(boxes[i]);
            }
            Label note = new Label();
            note.Text = "重新连接或重新启动后生效";
            note.SetBounds(12, 165, 280, 20);
            Controls.Add(note);
            Button ok = new Button();
            ok.Text = "确定";
            ok.SetBounds(110, 192, 80, 26);
            ok.Click += ok_Click;
            Button cancel = new Button();
            cancel.Text = "取消";
            cancel.SetBounds(205, 192, 80, 26);
            cancel.DialogResult = DialogResult.Cancel;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        void ok_Click(object sender, EventArgs e)
        {
            // Trimmed text equal to the stored value is skipped, so an unchanged dialog does not
            // rewrite Setup.xml. Each Set reloads and saves the file on its own.
            for (int i = 0; i < keys.Length; i++)
                if (boxes[i].Text.Trim() != XmlConfig.Get(keys[i])) XmlConfig.Set(keys[i], boxes[i].Text.Trim());
            // The OK button has no DialogResult of its own, so the values are written before this
            // line closes the modal dialog.
            DialogResult = DialogResult.OK;
        }
    }
}
