/*
 * Trading panel. The login button opens a new trade-server connection and sends the login packet.
 * Replies arrive on a receive thread, move to the UI thread and go in arrival order to every open
 * ServerData form whose CommandName lists the command. This panel's own share builds the position
 * view after a successful login, stores contract multipliers, the contract list and the server's
 * automatic stop points. The order bar is filled from quotes or a chosen position, and a dropped
 * connection returns the panel to the login bar.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataStruct;

namespace FuturesClient.Froms
{
    /// <summary>
    /// 交易面板（MainStock 的 Trade 面板里）：登录交易服务器，把交易服务器的每个数据包分发给
    /// Config.Serdata 里 CommandName 含该命令名的窗体，承载持仓/委托（trde_main）和下单栏。
    /// </summary>
    public partial class ClientMain : ServerData
    {
        /// <summary>
        /// Non-null once a login has succeeded; it keeps the view from being built twice and tells
        /// client_Disconnect whether there is anything to tear down.
        /// </summary>
        private trde_main trde;
        /// <summary>下单栏所对的持仓（Kc/Pc 填入），0 为无</summary>
        private int gitId;

        public ClientMain()
        {
            InitializeComponent();
            Translate(this);
            path.SelectedIndex = 0;
            flag.SelectedIndex = 0;
            type.SelectedIndex = 0;
        }

        public override string[] CommandName
        {
            get { return new string[] { Command.m_info.ToString(), Command.m_ContrctList.ToString(), Command.ClientSetUser.ToString() }; }
        }

        #region 登录与分发
        private void login_Click(object sender, EventArgs e)
        {
            // Any earlier connection is stopped before the new one becomes Config.client, so a
            // late drop from the old one is ignored by client_Disconnect.
            if (Config.client != null) Config.client.Stop();
            BaiduRecv c = new BaiduRecv(XmlConfig.Get("TradeIp"), Convert.ToInt32(XmlConfig.Get("TradePort")));
            c.RecvData += client_RecvData;
            // The drop event may come from another thread, so it is posted to the UI thread
            // together with the connection that raised it.
            c.ServerDisconnect += delegate { if (IsHandleCreated) BeginInvoke(new Action<BaiduRecv>(client_Disconnect), c); };
            Config.client = c;
            if (!c.Connect())
            {
                tip.Text = GetText("连接失败");
                return;
            }
            UserLogin ul = new UserLogin();
            ul.UserName = user.Text.Trim();
            ul.UserPass = pass.Text;
            ul.Language = Base.lg.Lang;
            ul.Version = Base.Version;
            tip.Text = GetText("正在登录…");
            c.SendData(ul, Command.Ulogin);
        }

        /// <summary>接收线程上的数据包交给界面线程，按到达次序分发</summary>
        private void client_RecvData(byte[] data, int cmd)
        {
            if (IsHandleCreated)
                BeginInvoke(new Action<byte[], int>(Dispatch), data, cmd);
            else
                Dispatch(data, cmd);
        }

        private void Dispatch(byte[] data, int cmd)
        {
            Command cm = (Command)cmd;
            string name = cm.ToString();
            // Iterates a copy of the values, so a form that registers or removes itself while
            // handling a packet does not break the loop.
            foreach (object o in new ArrayList(Config.Serdata.Values))
            {
                ServerData f = o as ServerData;
                if (f != null && !f.IsDisposed && Array.IndexOf(f.CommandName, name) > -1)
                    f.RecvData(data, cm);
            }
        }

        private void client_Disconnect(BaiduRecv c)
        {
            if (c != Config.client || trde == null) return;
            trde.Dispose();
            trde = null;
            order.Visible = false;
            loginPanel.Visible = true;
            tip.Text = GetText("连接中断");
        }

        protected override void RecvDatas(byte[] data, Command cm)
        {
            if (cm == Command.m_info)
            {
                // BytesToStuct gives null for a packet shorter than UserInfo, which is ignored.
                object o = Funcoins.BytesToStuct(data, typeof(UserInfo));
                if (o == null) return;
                Config.UserInfo = (UserInfo)o;
                if (Config.UserInfo.Id < 1)
                {
                    // 拒绝：停掉连接，留在登录栏
                    Config.client.Stop();
                    tip.Text = GetText("登录失败：用户名或密码错误");
                    return;
                }
                // A repeated m_info after login only refreshes Config.UserInfo.
                if (trde != null) return;
                Config.WinLost = XmlConfig.Get("WinLost") == "1";
                tip.Text = "";
                loginPanel.Visible = false;
                order.Visible = true;
                trde = new trde_main(this);
                // A form must stop being top-level before it can be added to another control's
                // Controls.
                trde.TopLevel = false;
                trde.FormBorderStyle = FormBorderStyle.None;
                trde.Dock = DockStyle.Fill;
                body.Controls.Add(trde);
                trde.Show();
                return;
            }
            if (cm == Command.m_ContrctList)
            {
                // 表0 市场（id, code, miniprice, multiplier；MarketList 与 ccmini 由 trde_main 存），
                // 表1 合约（contract_no, market_id）
                DataSet ds = Funcoins.RetrieveDataSet(data);
                Config.Multiplier.Clear();
                foreach (DataRow r in ds.Tables[0].Rows)
                    Config.Multiplier[Convert.ToInt32(r["id"])] = Convert.ToDouble(r["multiplier"]);
                if (ds.Tables.Count > 1)
                {
                    Config.ContrctList = ds.Tables[1];
                    code.Items.Clear();
                    foreach (DataRow r in Config.ContrctList.Rows)
                        code.Items.Add(r["contract_no"].ToString());
                }
                return;
            }
            if (cm == Command.ClientSetUser)
            {
                // 服务器存下的自动止损止盈点数：type 0 止盈，type 1 止损
                UserSetInfo[] list = null;
                // A payload that is not a whole number of records gives null, which still clears
                // both point tables; a later entry for the same market and type overwrites an
                // earlier one.
                Funcoins.ByteToArray(data, ref list);
                Config.ui = list;
                Config.WinPoint.Clear();
                Config.LostPoint.Clear();
                if (list != null)
                    foreach (UserSetInfo u in list)
                    {
                        if (u.type == 0) Config.WinPoint[u.market] = Convert.ToDouble(u.values);
                        if (u.type == 1) Config.LostPoint[u.market] = Convert.ToDouble(u.values);
                    }
                if (trde != null) trde.set_zyzs();
            }
        }
        #endregion

        #region 下单栏
        /// <summary>合约填入下单栏（行情里打开的合约）</summary>
        public void SetCode(string code)
        {
            // Strips the NUL padding of fixed-width codes, so ABC followed by NUL characters
            // becomes ABC.
            code = code.Replace("\0", "").Trim();
            this.code.Text = code;
            gitId = 0;
            MiniTapAPIQuoteWhole q = Base.data[code] as MiniTapAPIQuoteWhole;
            if (q != null) SetPrice(q.QLastPrice);
        }

        /// <summary>加仓：同方向开仓到持仓 gitId</summary>
        public void Kc(string gitId)
        {
            DataRow r = Config.git == null ? null : Config.git.Rows.Find(gitId);
            if (r == null) return;
            SetCode(r["contract_no"].ToString());
            // Must follow SetCode, because setting code.Text raises code_TextChanged, which clears
            // gitId.
            this.gitId = Convert.ToInt32(gitId);
            path.SelectedIndex = Convert.ToInt32(r["path"]);
            flag.SelectedIndex = 0;
            SetPrice(Convert.ToDouble(r["new_price"]));
        }

        /// <summary>平仓：反方向平掉持仓 gitId 的可用手数</summary>
        public void Pc(string gitId)
        {
            DataRow r = Config.git == null ? null : Config.git.Rows.Find(gitId);
            if (r == null) return;
            SetCode(r["contract_no"].ToString());
            this.gitId = Convert.ToInt32(gitId);
            // Closing trades the opposite way: a buy position (path 0) is closed by selling (index
            // 1).
            path.SelectedIndex = Convert.ToInt32(r["path"]) == 0 ? 1 : 0;
            flag.SelectedIndex = 1;
            SetPrice(Convert.ToDouble(r["new_price"]));
            // The usable lots (keyong) are clamped into the quantity box's range of 1 to 10000.
            SetNum(num, Math.Max(num.Minimum, Math.Min(num.Maximum, Convert.ToDecimal(r["keyong"]))));
        }

        private void SetPrice(double p)
        {
            if (p <= 0) return;
            // Decimals are set before the value so the box shows the price with the contract's
            // market precision.
            price.DecimalPlaces = Digits(code.Text);
            SetNum(price, Math.Min(price.Maximum, (decimal)p));
        }

        /// <summary>合约所在市场的价格小数位（Config.ccmini，按市场代码）</summary>
        private int Digits(string contract)
        {
            // Falls back to 2 decimals when the lists are not loaded or no market code matches.
            if (Config.ContrctList == null || Config.MarketList == null) return 2;
            foreach (DataRow r in Config.ContrctList.Select("contract_no='" + contract.Replace("'", "''") + "'"))
                foreach (DataRow m in Config.MarketList.Select("id=" + Convert.ToInt32(r["market_id"])))
                {
                    int d;
                    if (Config.ccmini.TryGetValue(m["code"].ToString().ToLower(), out d)) return d;
                }
            return 2;
        }

        private void code_TextChanged(object sender, EventArgs e)
        {
            gitId = 0;
        }

        private void type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a limit order (index 1) takes a typed price; market orders still send the box's
            // value.
            price.Enabled = type.SelectedIndex == 1;
        }

        private void send_Click(object sender, EventArgs e)
        {
            Order p = new Order();
            p.ContractNoId = code.Text.Trim();
            // The cast relies on the combo order matching TrdePath's values, and the close lookup
            // below treats a Buy order as closing a path-1 position.
            p.Path = (TrdePath)path.SelectedIndex;
            p.Flag = flag.SelectedIndex == 0 ? TrdeFlag.Open : TrdeFlag.OffSet;
            p.Type = type.SelectedIndex == 0 ? PriceType.Market : PriceType.Entrust;
            p.Price = (double)NumValue(price);
            p.Num = (int)NumValue(num);
            p.MemberId = Config.UserInfo.Id;
            p.GitId = gitId;
            if (p.ContractNoId.Length == 0 || Config.client == null) return;
            // A sell-to-close with no chosen position looks for a path 0 position in that contract
            // and takes the first match.
            if (p.Flag == TrdeFlag.OffSet && p.GitId == 0 && Config.git != null)
            {
                // 平仓而未选持仓：取该合约反方向的持仓
                DataRow[] rs = Config.git.Select("contract_no='" + p.ContractNoId.Replace("'", "''") + "' and path=" + (p.Path == TrdePath.Buy ? 1 : 0));
                if (rs.Length == 0)
                {
                    tip.Text = GetText("没有可平的持仓");
                    return;
                }
                p.GitId = Convert.ToInt32(rs[0]["id"]);
            }
            Config.client.SendData(p, Command.m_EVENTORDERS);
            tip.Text = GetText("已下单") + " " + p.ContractNoId + " " + path.Text + flag.Text + " " + p.Num;
        }

        /// <summary>条件单</summary>
        public void garratixBtn5_Click(object sender, EventArgs e)
        {
            CondOrder co = new CondOrder();
            co.ShowDialog();
            // ShowDialog does not dispose the form when it closes, so it is disposed here.
            co.Dispose();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Closing the panel also stops the trade connection.
            if (disposing && Config.client != null) Config.client.Stop();
            base.Dispose(disposing);
        }

        #region 窗体设计
        private Panel loginPanel;
        private TextBox user;
        private TextBox pass;
        private Button login;
        private Panel order;
        private ComboBox code;
        private ComboBox path;
        private ComboBox flag;
        private ComboBox type;
        private NumericUpDown price;
        private NumericUpDown num;
        private Button send;
        private GarratixBtn garratixBtn5;
        private Label tip;
        private Panel body;

        /// <summary>
        /// Docked Top controls stack with the last added at the top, so the panel reads loginPanel,
        /// order, tip, then body filling the rest. The order bar stays hidden until a login
        /// succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            loginPanel = new Panel();
            user = new TextBox();
            pass = new TextBox();
            login = new Button();
            order = new Panel();
            code = new ComboBox();
            path = new ComboBox();
            flag = new ComboBox();
            type = new ComboBox();
            price = new NumericUpDown();
            num = new NumericUpDown();
            send = new Button();
            garratixBtn5 = new GarratixBtn();
            tip = new Label();
            body = new Panel();
            SuspendLayout();

            Label l1 = new Label();
            l1.Text = "用户名";
            l1.SetBounds(10, 14, 50, 20);
            user.Name = "user";
            user.SetBounds(62, 10, 110, 21);
            Label l2 = new Label();
            l2.Text = "密码";
            l2.SetBounds(184, 14, 40, 20);
            pass.Name = "pass";
            pass.PasswordChar = '*';
            pass.SetBounds(226, 10, 110, 21);
            login.Name = "login";
            login.Text = "登录";
            login.SetBounds(348, 9, 70, 24);
            login.Click += new EventHandler(login_Click);
            loginPanel.Name = "loginPanel";
            loginPanel.Dock = DockStyle.Top;
            loginPanel.Height = 42;
            loginPanel.Controls.AddRange(new Control[] { l1, user, l2, pass, login });
            AcceptButton = login;

            code.Name = "code";
            code.SetBounds(4, 4, 100, 21);
            code.TextChanged += new EventHandler(code_TextChanged);
            path.Name = "path";
            path.DropDownStyle = ComboBoxStyle.DropDownList;
            path.Items.AddRange(new object[] { "买入", "卖出" });
            path.SetBounds(108, 4, 60, 21);
            flag.Name = "flag";
            flag.DropDownStyle = ComboBoxStyle.DropDownList;
            flag.Items.AddRange(new object[] { "开仓", "平仓" });
            flag.SetBounds(172, 4, 60, 21);
            type.Name = "type";
            type.DropDownStyle = ComboBoxStyle.DropDownList;
            type.Items.AddRange(new object[] { "市价", "限价" });
            type.SetBounds(236, 4, 60, 21);
            type.SelectedIndexChanged += new EventHandler(type_SelectedIndexChanged);
            Label l3 = new Label();
            l3.Text = "价格";
            l3.SetBounds(302, 8, 34, 20);
            price.Name = "price";
            price.Maximum = 10000000;
            price.DecimalPlaces = 2;
            price.Enabled = false;
            price.SetBounds(336, 4, 90, 21);
            Label l4 = new Label();
            l4.Text = "数量";
            l4.SetBounds(432, 8, 34, 20);
            num.Name = "num";
            num.Minimum = 1;
            num.Maximum = 10000;
            num.SetBounds(466, 4, 60, 21);
            send.Name = "send";
            send.Text = "下单";
            send.SetBounds(534, 3, 60, 24);
            send.Click += new EventHandler(send_Click);
            garratixBtn5.Name = "garratixBtn5";
            garratixBtn5.BtnText = "条件单";
            garratixBtn5.SetBounds(600, 6, 60, 18);
            garratixBtn5.Click += new EventHandler(garratixBtn5_Click);
            order.Name = "order";
            order.Dock = DockStyle.Top;
            order.Height = 30;
            order.Visible = false;
            order.Controls.AddRange(new Control[] { code, path, flag, type, l3, price, l4, num, send, garratixBtn5 });

            tip.Name = "tip";
            tip.ForeColor = Color.Red;
            tip.Dock = DockStyle.Top;
            tip.Height = 18;

            body.Name = "body";
            body.Dock = DockStyle.Fill;

            ClientSize = new Size(1000, 400);
            Controls.Add(body);
            Controls.Add(tip);
            Controls.Add(order);
            Controls.Add(loginPanel);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ClientMain";
            Text = "交易";
            ResumeLayout(false);
        }
        #endregion
    }
}
