/*
 * Opening the window selects the first entry of each drop-down and asks the server for the list.
 * The reply comes back as m_conand through RecvDatas, which rebinds the grid and relabels its
 * columns, while grid_CellFormatting turns coded values into words as cells are painted. Choosing
 * a mode refills target and the labels; choosing a target prefills the prices and, for a position,
 * the lot count. add_Click packs the form into a one-row table and del_Click sends the selected
 * id; neither touches the grid, which changes only when the server sends the list again.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataStruct;

namespace FuturesClient.Froms
{
    /// <summary>
    /// 条件单: lists the account's condition orders (m_conand), adds one (Cond_Add, a DataSet with
    /// one row: c_mode, c_checkmode1, contract_no, c_price1, c_price2, c_num, c_path, c_flag) and
    /// deletes the selected one (Cond_Del, its id as text). The trade server runs them and sends
    /// m_conand again on every change. 价格条件 (c_mode 1): when the last price crosses the trigger
    /// price, send the order (limit at the order price, market when 0). 持仓止损止盈 (c_mode 2, the
    /// position id in c_checkmode1): close the position's lots at the stop-loss or take-profit price.
    /// </summary>
    public class CondOrder : ServerData
    {
        private DataGridView grid;
        private ComboBox mode;
        private ComboBox target;
        private ComboBox path;
        private ComboBox flag;
        private NumericUpDown price1;
        private NumericUpDown price2;
        private NumericUpDown num;
        private Label l_target;
        private Label l_price1;
        private Label l_price2;
        private Button add;
        private Button del;
        private Button close;

        public CondOrder()
        {
            InitializeComponent();
            Translate(this);
            // Moving from no selection to index 0 raises mode_SelectedIndexChanged, which fills
            // target and gives the three empty labels their text, so this has to follow
            // InitializeComponent.
            mode.SelectedIndex = 0;
            path.SelectedIndex = 0;
            flag.SelectedIndex = 0;
            // The answer is not read here; it arrives later as m_conand and is handled by
            // RecvDatas.
            Config.client.SendData("2", Command.Cond_List);
        }

        public override string[] CommandName
        {
            get { return new string[] { Command.m_conand.ToString() }; }
        }

        protected override void RecvDatas(byte[] data, Command cm)
        {
            if (cm != Command.m_conand) return;
            // Each reply replaces the whole source, so the grid shows the server's full current
            // list and the column headers are reset and set again every time.
            grid.DataSource = Funcoins.RetrieveDataSet(data).Tables[0];
            foreach (DataGridViewColumn c in grid.Columns)
            {
                // Cols and Heads pair by position, e.g. c_price1 at index 5 gets 触发/止损价; a column
                // not in Cols keeps its own name as header.
                int k = Array.IndexOf(Cols, c.Name);
                if (k > -1) c.HeaderText = GetText(Heads[k]);
            }
        }

        static readonly string[] Cols = { "id", "contract_no", "c_start", "c_mode", "c_checkmode1", "c_price1", "c_price2", "c_num", "c_path", "c_flag", "creat_time" };
        static readonly string[] Heads = { "编号", "合约", "状态", "类型", "持仓", "触发/止损价", "委托/止盈价", "数量", "买卖", "开平", "时间" };

        /// <summary>The coded columns shown as words.</summary>
        private void grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.Value == null || e.Value == DBNull.Value) return;
            string col = grid.Columns[e.ColumnIndex].Name;
            int v;
            // Values that are not integers are shown unchanged.
            if (!int.TryParse(e.Value.ToString(), out v)) return;
            // c_start 1 is waiting and any other number executed; likewise c_mode 2 is a position
            // stop and anything else a price condition, and c_path 0 is buy, anything else sell.
            if (col == "c_start") e.Value = GetText(v == 1 ? "等待" : "已执行");
            else if (col == "c_mode") e.Value = GetText(v == 2 ? "持仓止损止盈" : "价格条件");
            else if (col == "c_path") e.Value = GetText(v == 0 ? "买" : "卖");
            else if (col == "c_flag") e.Value = GetText(v == (int)TrdeFlag.Open ? "开仓" : "平仓");
            else return;
            // Reached only for the four coded columns; other columns return above and keep the
            // grid's own formatting.
            e.FormattingApplied = true;
        }

        /// <summary>价格条件 lists the contracts, 持仓止损止盈 the open positions (id first).</summary>
        private void mode_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool pos = mode.SelectedIndex == 1;
            target.Items.Clear();
            if (pos && Config.git != null)
            {
                // Fields of a deleted DataRow cannot be read, so those rows are skipped.
                foreach (DataRow r in Config.git.Rows)
                    if (r.RowState != DataRowState.Deleted)
                        target.Items.Add(r["id"] + " " + r["contract_no"] + " " + r["dk"] + " " + r["num"]);
            }
            if (!pos && Config.ContrctList != null)
            {
                foreach (DataRow r in Config.ContrctList.Rows)
                    target.Items.Add(r["contract_no"].ToString());
            }
            l_target.Text = GetText(pos ? "持仓" : "合约");
            l_price1.Text = GetText(pos ? "止损价" : "触发价");
            l_price2.Text = GetText(pos ? "止盈价" : "委托价(0市价)");
            // In position mode the side and open/close boxes are locked at their current choice,
            // which add_Click still sends.
            path.Enabled = flag.Enabled = !pos;
            // Selecting the first entry raises target_SelectedIndexChanged; with an empty list
            // target.Text stays empty and add_Click does nothing.
            if (target.Items.Count > 0) target.SelectedIndex = 0;
        }

        /// <summary>Fills the prices with the chosen contract's or position's latest price.</summary>
        private void target_SelectedIndexChanged(object sender, EventArgs e)
        {
            double p = 0;
            if (mode.SelectedIndex == 1)
            {
                // Rows.Find searches by the table's primary key, here the id cut from the item
                // text.
                DataRow r = Config.git.Rows.Find(target.Text.Split(' ')[0]);
                if (r == null) return;
                if (r["new_price"] != DBNull.Value) p = Convert.ToDouble(r["new_price"]);
                // The lot count is the position's keyong, raised to 1 when lower because num does
                // not go below 1.
                SetNum(num, Math.Max(1, Convert.ToInt32(r["keyong"])));
            }
            else
            {
                MiniTapAPIQuoteWhole q = Base.data[target.Text] as MiniTapAPIQuoteWhole;
                if (q != null) p = q.QLastPrice;
            }
            // With no known price (missing or 0) the price boxes keep their previous values.
            if (p <= 0) return;
            SetNum(price1, (decimal)p);
            // E.g. a last price of 3521 gives 3521 and 0 in price mode (order price 0 means
            // market) but 3521 for both stop-loss and take-profit in position mode.
            SetNum(price2, mode.SelectedIndex == 1 ? (decimal)p : 0);
        }

        private void add_Click(object sender, EventArgs e)
        {
            if (target.Text.Length == 0) return;
            bool pos = mode.SelectedIndex == 1;
            DataTable t = new DataTable("cond");
            t.Columns.Add("c_mode", typeof(int));
            t.Columns.Add("c_checkmode1", typeof(string));
            t.Columns.Add("contract_no", typeof(string));
            t.Columns.Add("c_price1", typeof(double));
            t.Columns.Add("c_price2", typeof(double));
            t.Columns.Add("c_num", typeof(int));
            t.Columns.Add("c_path", typeof(int));
            t.Columns.Add("c_flag", typeof(int));
            // Mode 2 carries the position id in c_checkmode1 and an empty contract; mode 1 carries
            // the contract and an empty c_checkmode1.
            t.Rows.Add(pos ? 2 : 1, pos ? target.Text.Split(' ')[0] : "", pos ? "" : target.Text,
                (double)NumValue(price1), (double)NumValue(price2), (int)NumValue(num), path.SelectedIndex,
                flag.SelectedIndex == 0 ? (int)TrdeFlag.Open : (int)TrdeFlag.OffSet);
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            Config.client.SendData(Funcoins.GetBinaryFormatDataSet(ds), Command.Cond_Add);
        }

        private void del_Click(object sender, EventArgs e)
        {
            if (grid.CurrentRow == null) return;
            // The id goes as its text form.
            Config.client.SendData(grid.CurrentRow.Cells["id"].Value.ToString(), Command.Cond_Del);
        }

        private void InitializeComponent()
        {
            grid = new DataGridView();
            mode = new ComboBox();
            target = new ComboBox();
            path = new ComboBox();
            flag = new ComboBox();
            price1 = new NumericUpDown();
            price2 = new NumericUpDown();
            num = new NumericUpDown();
            l_target = new Label();
            l_price1 = new Label();
            l_price2 = new Label();
            Label l_mode = new Label();
            Label l_num = new Label();
            add = new Button();
            del = new Button();
            close = new Button();
            SuspendLayout();
            grid.Name = "grid";
            grid.SetBounds(10, 10, 700, 230);
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.CellFormatting += new DataGridViewCellFormattingEventHandler(grid_CellFormatting);
            l_mode.Text = "类型";
            l_mode.SetBounds(10, 253, 40, 20);
            mode.DropDownStyle = ComboBoxStyle.DropDownList;
            mode.Items.AddRange(new object[] { "价格条件", "持仓止损止盈" });
            mode.Name = "mode";
            mode.SetBounds(50, 250, 110, 20);
            mode.SelectedIndexChanged += new EventHandler(mode_SelectedIndexChanged);
            l_target.SetBounds(170, 253, 40, 20);
            target.DropDownStyle = ComboBoxStyle.DropDownList;
            target.Name = "target";
            target.SetBounds(210, 250, 200, 20);
            target.SelectedIndexChanged += new EventHandler(target_SelectedIndexChanged);
            path.DropDownStyle = ComboBoxStyle.DropDownList;
            path.Items.AddRange(new object[] { "买", "卖" });
            path.Name = "path";
            path.SetBounds(420, 250, 60, 20);
            flag.DropDownStyle = ComboBoxStyle.DropDownList;
            flag.Items.AddRange(new object[] { "开仓", "平仓" });
            flag.Name = "flag";
            flag.SetBounds(490, 250, 70, 20);
            l_price1.SetBounds(10, 288, 90, 20);
            price1.Name = "price1";
            price1.SetBounds(100, 285, 110, 21);
            l_price2.SetBounds(220, 288, 100, 20);
            price2.Name = "price2";
            price2.SetBounds(320, 285, 110, 21);
            l_num.Text = "数量";
            l_num.SetBounds(440, 288, 40, 20);
            num.Name = "num";
            num.SetBounds(480, 285, 80, 21);
            foreach (NumericUpDown n in new NumericUpDown[] { price1, price2 })
            {
                n.Maximum = 100000000;
                n.DecimalPlaces = 5;
            }
            num.Minimum = 1;
            num.Maximum = 100000;
            add.Text = "添加";
            add.Name = "add";
            add.SetBounds(440, 320, 80, 28);
            add.Click += new EventHandler(add_Click);
            del.Text = "删除";
            del.Name = "del";
            del.SetBounds(530, 320, 80, 28);
            del.Click += new EventHandler(del_Click);
            close.Text = "关闭";
            close.DialogResult = DialogResult.Cancel;
            close.SetBounds(620, 320, 80, 28);
            ClientSize = new Size(720, 360);
            Controls.AddRange(new Control[] { grid, l_mode, mode, l_target, target, path, flag, l_price1, price1, l_price2, price2, l_num, num, add, del, close });
            CancelButton = close;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterParent;
            Name = "CondOrder";
            Text = "条件单";
            ResumeLayout(false);
        }
    }
}
