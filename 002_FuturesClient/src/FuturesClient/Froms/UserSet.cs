/*
 * Builds a per-member settings dialog holding two point values per market and sends the non-zero
 * ones to the server. When the form is shown, UserSet_Shown adds one row per market in
 * Config.MarketList: a label, two spinners and a disabled checkbox. It then fills these controls
 * from the stored Config.ui entries. Submitting gathers each spinner above zero into a UserSetInfo
 * and sends the set through Config.client under Command.ClientSetUser. If every spinner is zero,
 * it sends a single type -1 record instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataStruct;


namespace FuturesClient.Froms
{
    public class UserSet : ServerData
    {
        private System.ComponentModel.IContainer components = null;
        private Button button2;
        private Panel setb;
        private GroupBox groupBox1;
        private Button button1;
        /// <summary>
        /// WinPoint, LostPoint and Allow each get one control per market row, added in the same
        /// order. Index n in every list therefore refers to the same market, and the submit loop
        /// relies on WinPoint and LostPoint being the same length.
        /// </summary>
        private List<NumericUpDown> WinPoint = new List<NumericUpDown>();
        private List<NumericUpDown> LostPoint = new List<NumericUpDown>();
        private List<CheckBox> Allow = new List<CheckBox>();
        /// <summary>
        /// Stays -1 until the constructor stores the member id, which is copied into every
        /// UserSetInfo sent.
        /// </summary>
        private int Id = -1;
        Label label1;
        Label label2;

        
        public UserSet(int memberid)
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the designer-created controls already exist when
            // Translate receives the form.
            Translate(this);

            Id = memberid;
        }

        #region 按钮事件
        private void button2_Click(object sender, EventArgs e)
        {
            List<UserSetInfo> list = new List<UserSetInfo>();
            for (int n = 0; n < WinPoint.Count; n++)
            {
                // Only values above zero become records, so a spinner left at 0 is omitted. For
                // example, win 2 and lost 0 on market 3 yields one type 0 record for market 3.
                if (NumValue(WinPoint[n]) > 0)
                {
                    UserSetInfo info = new UserSetInfo();
                    info.memberid = Id;
                    info.type = 0;
                    // Unboxes the market id that UserSet_Shown stored as an int in Tag.
                    info.market = (int)WinPoint[n].Tag;
                    info.values = NumValue(WinPoint[n]).ToString();
                    list.Add(info);
                }

                if (NumValue(LostPoint[n]) > 0)
                {
                    UserSetInfo info = new UserSetInfo();
                    info.memberid = Id;
                    info.type = 1;
                    info.market = (int)LostPoint[n].Tag;
                    info.values = NumValue(LostPoint[n]).ToString();
                    list.Add(info);
                }
            }

            // When nothing is above zero, one record with type -1 and no market is sent as a
            // single object rather than as a byte array.
            if (list.Count == 0)
            {
                UserSetInfo info = new UserSetInfo();
                info.memberid = Id;
                info.type = -1;
                FuturesClient.Config.client.SendData(info, Command.ClientSetUser);

                DialogResult = DialogResult.OK;
            }
            else
            {
                // A non-empty list is serialized with Funcoins.ArrayToByte and sent as bytes under
                // the same command.
                Byte[] data = Funcoins.ArrayToByte(list.ToArray());
                FuturesClient.Config.client.SendData(data, Command.ClientSetUser);

                // Setting DialogResult on a modal form closes it with OK.
                DialogResult = DialogResult.OK;
            }
        }
        #endregion

        #region 转换事件


        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }
        #endregion

        #region 释放

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 窗体设计
        private void InitializeComponent()
        {
            button1 = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label1 = new System.Windows.Forms.Label();
            setb = new System.Windows.Forms.Panel();
            button2 = new System.Windows.Forms.Button();
            label2 = new Label();
            groupBox1.SuspendLayout();
            SuspendLayout();
            button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            button1.Location = new System.Drawing.Point(171, 348);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(94, 30);
            button1.TabIndex = 5;
            button1.Text = "返回";
            button1.UseVisualStyleBackColor = true;
            button1.Click += new System.EventHandler(this.button1_Click);
            //
            // groupBox1
            //
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(setb);
            groupBox1.Location = new System.Drawing.Point(21, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(10, 8, 10, 10);
            groupBox1.Size = new System.Drawing.Size(529, 319);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "设置";
            //
            // label1
            //
            label1.Location = new System.Drawing.Point(130, -4);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(114, 23);
            label1.TabIndex = 4;
            label1.Text = "止盈点";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // setb
            //
            setb.AutoScroll = true;
            setb.Dock = System.Windows.Forms.DockStyle.Fill;
            setb.Location = new System.Drawing.Point(10, 22);
            setb.Name = "setb";
            setb.Size = new System.Drawing.Size(509, 287);
            setb.TabIndex = 3;
            //
            // button2
            //
            button2.Location = new System.Drawing.Point(305, 348);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(94, 30);
            button2.TabIndex = 0;
            button2.Text = "提交";
            button2.UseVisualStyleBackColor = true;
            button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label2
            // 
            label2.Location = new Point(278, -4);
            label2.Name = "label2";
            label2.Size = new Size(143, 23);
            label2.TabIndex = 6;
            label2.Text = "止损点";
            label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UserSet
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(571, 386);
            Controls.Add(button1);
            Controls.Add(groupBox1);
            Controls.Add(button2);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "UserSet";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "自动止损止盈设置";
            Shown += new System.EventHandler(this.UserSet_Shown);
            groupBox1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

        private void listBox1_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Sends the same type -1 record as an empty submit, but leaves the form open.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            UserSetInfo info = new UserSetInfo();
            info.memberid = Id;
            info.type = -1;
            FuturesClient.Config.client.SendData(info, Command.ClientSetUser);
        }

        private void UserSet_Shown(object sender, EventArgs e)
        {
            DataTable list = Config.MarketList;

            // Each row sits 30 pixels below the previous one at y = 10 + nu * 30, so the fourth
            // row (nu 3) is at y 100.
            int stepPix = 30;
            int nu = 0;
            foreach (DataRow row in list.Rows)
            {
                // The row id becomes the Tag of that row's spinners and checkbox, which is how
                // Config.ui entries and submitted records find their market.
                int id = Convert.ToInt32(row["id"]);

                Label label = new Label();
                label.Text = GetText(row["name"].ToString());
                label.AutoSize = true;
                label.SetBounds(10, 10 + nu * stepPix, 35, 12);
                setb.Controls.Add(label);

                NumericUpDown n1 = new NumericUpDown();
                // Range 0 to 100000 with five decimals; assigning a stored value outside this
                // range makes the NumericUpDown Value setter throw.
                n1.Minimum = 0;
                n1.Maximum = 100000;
                n1.DecimalPlaces = 5;
                n1.Value = 0;
                n1.Tag = id;
                n1.SetBounds(120, 10 + nu * stepPix, 95, 21);
                setb.Controls.Add(n1);

                WinPoint.Add(n1);

                NumericUpDown n2 = new NumericUpDown();
                n2.Minimum = 0;
                n2.Maximum = 100000;
                n2.DecimalPlaces = 5;
                n2.Value = 0;
                n2.Tag = id;
                n2.SetBounds(269, 10 + nu * stepPix, 95, 21);
                setb.Controls.Add(n2);

                LostPoint.Add(n2);

                CheckBox c1 = new CheckBox();
                c1.Name = "a_name" + nu.ToString();
                c1.AutoSize = true;
                c1.Text = GetText("可交易");
                // Disabled and checked by default; only a type 2 entry with value 0 unchecks it.
                c1.Enabled = false;
                c1.Checked = true;
                c1.Tag = id;
                c1.SetBounds(393, 10 + nu * stepPix, 72, 16);
                Allow.Add(c1);

                setb.Controls.Add(c1);

                nu++;
            }

            // Stored settings are applied only after all rows exist; a null Config.ui leaves every
            // spinner at 0.
            if (Config.ui == null) return;
            for (int i = 0; i < Config.ui.Length; i++)
            {
                int type = Config.ui[i].type;
                int marketid = Config.ui[i].market;
                string values = Config.ui[i].values;

                // Each entry updates the first control whose Tag matches its market. Entries for
                // unknown markets change nothing, and a later entry for the same market and type
                // overwrites an earlier one.
                if (type == 0)
                {
                    for (int n = 0; n < WinPoint.Count; n++)
                    {
                        int mid = (int)WinPoint[n].Tag;
                        if (mid == marketid)
                        {
                            WinPoint[n].Value = Convert.ToDecimal(values);
                            break;
                        }
                    }
                }

                if (type == 1)
                {
                    for (int n = 0; n < LostPoint.Count; n++)
                    {
                        int mid = (int)LostPoint[n].Tag;
                        if (mid == marketid)
                        {
                            LostPoint[n].Value = Convert.ToDecimal(values);
                            break;
                        }
                    }
                }

                if (type == 2)
                {
                    for (int n = 0; n < Allow.Count; n++)
                    {
                        int mid = (int)Allow[n].Tag;
                        if (mid == marketid)
                        {
                            // Any value other than 0 leaves the checkbox checked.
                            int se = Convert.ToInt32(values);
                            if (se == 0) Allow[n].Checked = false;
                            break;
                        }
                    }
                }
            }
        }


    }
}
