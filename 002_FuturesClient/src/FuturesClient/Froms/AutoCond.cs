/*
 * Dialog that edits the local stop settings for one position row of Config.git. It shows the
 * position, sizes its price boxes from the position's market and preloads any saved row from
 * Config.zyzs. On OK it replaces that row and writes the table to zyzs.xml. Cancel leaves the
 * table untouched.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataStruct;

namespace FuturesClient.Froms
{
    /// <summary>
    /// 止损止盈: a local stop-loss price, take-profit price and quantity for one position, kept in
    /// Config.zyzs (git_id, path, num, price_k, price_y) and zyzs.xml; StopFloat carries them out.
    /// A price of 0 is not set; both at 0 removes the position's stop.
    /// </summary>
    public class AutoCond : ServerData
    {
        private string gitId;
        private int path;
        private Label info;
        private NumericUpDown price_k;
        private NumericUpDown price_y;
        private NumericUpDown num;
        private Button ok;
        private Button cancel;

        public AutoCond(string gitId)
        {
            InitializeComponent();
            Translate(this);
            this.gitId = gitId;

            // Rows.Find looks up the position by the table's primary key, so Config.git must be
            // loaded with a key before the dialog opens.
            DataRow g = Config.git.Rows.Find(gitId);
            path = Convert.ToInt32(g["path"]);
            // The latest price falls back to the open price while no quote has filled new_price.
            double newprice = g["new_price"] == DBNull.Value ? Convert.ToDouble(g["price"]) : Convert.ToDouble(g["new_price"]);
            info.Text = g["contract_no"] + "  " + g["china_name"] + "  " + g["dk"] + "  " + GetText("持仓") + ":" + g["num"]
                + "  " + GetText("开仓价") + ":" + g["price"] + "  " + GetText("最新价") + ":" + newprice;

            // The market's minimum price step is the price boxes' step; their decimals are the
            // market's (Config.ccmini, worked out from that step by trde_main).
            decimal step = 0.01m;
            int digits = 2;
            if (Config.MarketList != null)
            {
                DataRow[] m = Config.MarketList.Select("id=" + Convert.ToInt32(g["market_id"]));
                if (m.Length > 0)
                {
                    step = Convert.ToDecimal(m[0]["miniprice"]);
                    // TryGetValue writes 0 into digits when the market code is missing, so such a
                    // market shows whole numbers, not the default 2.
                    Config.ccmini.TryGetValue(m[0]["code"].ToString().ToLower(), out digits);
                }
            }
            foreach (NumericUpDown n in new NumericUpDown[] { price_k, price_y })
            {
                n.Maximum = 100000000;
                n.Increment = step;
                n.DecimalPlaces = digits;
            }
            num.Minimum = 1;
            // Only unlocked lots can be given a stop: 5 held with 2 locked allows 3. The floor of
            // 1 keeps Maximum from falling below Minimum.
            num.Maximum = Math.Max(1, Convert.ToInt32(g["num"]) - Convert.ToInt32(g["lock_num"]));
            SetNum(num, num.Maximum);

            DataRow[] r = Config.zyzs.Select("git_id='" + gitId + "'");
            if (r.Length > 0)
            {
                if (r[0]["price_k"] != DBNull.Value) SetNum(price_k, Convert.ToDecimal(r[0]["price_k"]));
                if (r[0]["price_y"] != DBNull.Value) SetNum(price_y, Convert.ToDecimal(r[0]["price_y"]));
                // A saved quantity above what is now unlocked is cut to the current maximum.
                SetNum(num, Math.Min(num.Maximum, Convert.ToDecimal(r[0]["num"])));
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // Removing first keeps at most one row per position, and a cleared dialog leaves none.
            foreach (DataRow dr in Config.zyzs.Select("git_id='" + gitId + "'"))
                Config.zyzs.Rows.Remove(dr);
            decimal k = NumValue(price_k), y = NumValue(price_y);
            if (k > 0 || y > 0)
            {
                DataRow row = Config.zyzs.NewRow();
                row["git_id"] = gitId;
                row["path"] = path;
                row["num"] = (int)NumValue(num);
                if (k > 0) row["price_k"] = (double)k;
                if (y > 0) row["price_y"] = (double)y;
                Config.zyzs.Rows.Add(row);
            }
            // AcceptChanges marks the edits as the table's current state before it is saved with
            // its schema; a relative file name lands in the current directory.
            Config.zyzs.AcceptChanges();
            Funcoins.SaveDataTable(Config.zyzs, "zyzs.xml");
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            info = new Label();
            price_k = new NumericUpDown();
            price_y = new NumericUpDown();
            num = new NumericUpDown();
            ok = new Button();
            cancel = new Button();
            Label l1 = new Label();
            Label l2 = new Label();
            Label l3 = new Label();
            SuspendLayout();
            info.SetBounds(12, 12, 420, 20);
            l1.Text = "止损价";
            l1.SetBounds(12, 45, 80, 20);
            price_k.Name = "price_k";
            price_k.SetBounds(100, 43, 120, 21);
            l2.Text = "止盈价";
            l2.SetBounds(12, 75, 80, 20);
            price_y.Name = "price_y";
            price_y.SetBounds(100, 73, 120, 21);
            l3.Text = "数量";
            l3.SetBounds(12, 105, 80, 20);
            num.Name = "num";
            num.SetBounds(100, 103, 120, 21);
            ok.Name = "ok";
            ok.Text = "确定";
            ok.SetBounds(240, 140, 90, 28);
            ok.Click += new EventHandler(ok_Click);
            cancel.Text = "取消";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(340, 140, 90, 28);
            ClientSize = new Size(444, 180);
            Controls.AddRange(new Control[] { info, l1, price_k, l2, price_y, l3, num, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Name = "AutoCond";
            Text = "止损止盈";
            ResumeLayout(false);
        }
    }
}
