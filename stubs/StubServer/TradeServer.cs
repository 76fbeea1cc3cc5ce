// Stand-in for the trade server that ClientMain / trde_main talk to (Config.client, a BaiduRecv).
// Accounts demo/demo123 and test/test123. Orders fill against the simulated Market (market orders
// at once at the bid/ask, limit orders when the price reaches them); positions, orders, condition
// orders and the point stops (ClientSetUser) are kept per account while the server runs, and every
// change is sent back as the packets trde_main.RecvDatas handles.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DataStruct;

namespace StubServer
{
    public class Account
    {
        public int Id;
        public string Name, Pass;
        public double Money;
        public UserSetInfo[] Sets = new UserSetInfo[0];
    }

    public class Position
    {
        public int Id, Path, Num, Lock;
        public double Price;
        public Contract C;
        public Account A;
    }

    public class Entrust
    {
        public int Id, Sta, Filled;
        public double Price, OpenPrice;
        public Order O;
        public string Kind;
        public DateTime Time;
        public Contract C;
        public Account A;
    }

    public class Cond
    {
        public int Id, Start, Mode, Num, Path, Flag;
        public string ContractNo, Check;
        public double P1, P2, Ref;
        public DateTime Time;
        public Account A;
    }

    public class TradeServer
    {
        readonly Market mk;
        public readonly Listener L;
        public readonly List<Account> Accounts = new List<Account>
        {
            new Account { Id = 1, Name = "demo", Pass = "demo123", Money = 100000 },
            new Account { Id = 2, Name = "test", Pass = "test123", Money = 50000 }
        };
        readonly List<Position> pos = new List<Position>();
        readonly List<Entrust> orders = new List<Entrust>();
        readonly List<Cond> conds = new List<Cond>();
        int seq;
        static readonly string[] StaText = { "未成交", "已成交", "已撤单", "废单" };

        public TradeServer(Market mk, int port)
        {
            this.mk = mk;
            L = new Listener("trade server", port, mk.Sync, Handle);
        }

        void Send(Account a, Command cmd, byte[] data)
        {
            foreach (Conn c in L.Conns)
                if (c.User == a) c.Send(cmd, data);
        }

        void Handle(Conn c, Command cmd, byte[] data)
        {
            if (cmd == Command.Ulogin)
            {
                UserLogin u = (UserLogin)Funcoins.BytesToStuct(data, typeof(UserLogin));
                Account a = Accounts.Find(x => x.Name == u.UserName && x.Pass == u.UserPass);
                c.User = a;
                Console.WriteLine("trade Ulogin " + u.UserName + (a != null ? " accepted" : " refused"));
                c.Send(Command.m_info, new UserInfo { UserName = u.UserName ?? "", UserNick = u.UserName ?? "", Id = a != null ? a.Id : 0, LoginSta = a != null ? 1 : 0, TrdeSta = 1, Allow = 1 });
                if (a != null) c.Send(Command.ClientSetUser, Funcoins.ArrayToByte(a.Sets));
                return;
            }
            Account me = c.User;
            if (me == null) return;
            switch (cmd)
            {
                case Command.m_ContrctList:
                    c.Send(cmd, Funcoins.GetBinaryFormatDataSet(ContractSet()));
                    break;
                case Command.m_git:
                    c.Send(cmd, Table(GitTable(pos.Where(p => p.A == me))));
                    break;
                case Command.m_entrust:
                    c.Send(cmd, Table(OrderTable(orders.Where(e => e.A == me))));
                    break;
                case Command.m_conand:
                case Command.Cond_List:
                    c.Send(Command.m_conand, Table(CondTable(me)));
                    break;
                case Command.Cond_Add:
                    AddConds(me, Funcoins.RetrieveDataSet(data).Tables[0]);
                    Send(me, Command.m_conand, Table(CondTable(me)));
                    break;
                case Command.Cond_Del:
                    int cid = Convert.ToInt32(Encoding.UTF8.GetString(data).Trim('\0', ' '));
                    conds.RemoveAll(x => x.A == me && x.Id == cid);
                    Send(me, Command.m_conand, Table(CondTable(me)));
                    break;
                case Command.m_EVENTORDERS:
                    Place(me, (Order)Funcoins.BytesToStuct(data, typeof(Order)), "手动");
                    break;
                case Command.m_EVENTORDERS_FS:
                    // Reverse: close the position's lots at market, then open as many the other way.
                    Order o = (Order)Funcoins.BytesToStuct(data, typeof(Order));
                    o.Type = PriceType.Market;
                    o.Flag = TrdeFlag.OffSet;
                    if (Place(me, o, "反手").Sta == 1)
                    {
                        o.Flag = TrdeFlag.Open;
                        o.GitId = 0;
                        Place(me, o, "反手");
                    }
                    break;
                case Command.m_loit_profit_delete:
                    ClearOrder co = (ClearOrder)Funcoins.BytesToStuct(data, typeof(ClearOrder));
                    Entrust w = orders.Find(e => e.A == me && e.Id == co.Id && e.Sta == 0);
                    if (w != null)
                    {
                        w.Sta = 2;
                        Changed(w);
                    }
                    break;
                case Command.ClientSetUser:
                    // UserSetInfo[] (type 0 = take-profit points, 1 = stop-loss points per market) replaces
                    // the account's list; a single record with type -1 clears it. Answered with the list.
                    UserSetInfo[] sets = null;
                    Funcoins.ByteToArray(data, ref sets);
                    if (sets == null) break;
                    me.Sets = sets.Where(s => s.type != -1).Select(s => { s.memberid = me.Id; return s; }).ToArray();
                    Send(me, Command.ClientSetUser, Funcoins.ArrayToByte(me.Sets));
                    break;
            }
        }

        static byte[] Table(DataTable t)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add(t);
            return Funcoins.GetBinaryFormatDataSet(ds);
        }

        static DataTable NewTable(string name, string cols)
        {
            DataTable t = new DataTable(name);
            foreach (string s in cols.Split(' '))
            {
                string[] nt = s.Split(':');
                t.Columns.Add(nt[0], nt.Length == 1 ? typeof(string) : nt[1] == "i" ? typeof(int) : nt[1] == "d" ? typeof(double) : typeof(DateTime));
            }
            return t;
        }

        DataSet ContractSet()
        {
            DataSet ds = new DataSet();
            DataTable m = NewTable("market", "id:i name code miniprice:d multiplier:d currency exchange_usd:d");
            foreach (MarketInfo x in mk.Markets)
                m.Rows.Add(x.Id, x.Name, x.Code, x.Tick, x.Mult, x.Currency, x.UsdRate);
            DataTable c = NewTable("contract", "contract_no market_id:i china_name miniprice:d multiplier:d digit:i");
            foreach (Contract x in mk.Contracts)
                c.Rows.Add(x.Code, x.M.Id, x.Name, x.M.Tick, x.M.Mult, x.M.Digit);
            ds.Tables.Add(m);
            ds.Tables.Add(c);
            return ds;
        }

        static double ClosePrice(Position p)
        {
            return p.Path == 0 ? p.C.Bid : p.C.Ask;
        }

        static double Profit(Position p, double price, int num)
        {
            return (price - p.Price) * p.C.M.Mult * num * (p.Path == 0 ? 1 : -1);
        }

        static DataTable GitTable(IEnumerable<Position> ps)
        {
            DataTable t = NewTable("git", "id:i contract_no dk name num:i keyong:i lock_num:i price:d new_price:d yk yk_usd exchange_usd:d china_name path:i market_id:i multiplier:d");
            foreach (Position p in ps)
            {
                double y = Profit(p, ClosePrice(p), p.Num);
                t.Rows.Add(p.Id, p.C.Code, p.Path == 0 ? "买" : "卖", p.C.M.Currency, p.Num, p.Num - p.Lock, p.Lock, p.Price, ClosePrice(p),
                    y.ToString("0.00") + p.C.M.Currency, (y / p.C.M.UsdRate).ToString("0.00") + "USD", p.C.M.UsdRate, p.C.Name, p.Path, p.C.M.Id, p.C.M.Mult);
            }
            return t;
        }

        static DataTable OrderTable(IEnumerable<Entrust> es)
        {
            DataTable t = NewTable("entrust", "id:i creat_time:t contract_no num:i clienh_num:i price:d openprice:d e_path e_open_close e_tradetype e_ordertype e_sta sta:i china_name");
            foreach (Entrust e in es)
                t.Rows.Add(e.Id, e.Time, e.O.ContractNoId, e.O.Num, e.Filled, e.Price, e.OpenPrice, e.O.Path == TrdePath.Buy ? "买" : "卖",
                    e.O.Flag == TrdeFlag.Open ? "开仓" : e.O.Flag == TrdeFlag.Deposit ? "锁仓" : "平仓",
                    e.O.Type == PriceType.Market ? "市价" : "限价", e.Kind, StaText[e.Sta], e.Sta, e.C != null ? e.C.Name : "");
            return t;
        }

        DataTable CondTable(Account a)
        {
            DataTable t = NewTable("cond", "id:i contract_no c_start:i c_mode:i c_checkmode1 c_price1:d c_price2:d c_num:i c_path:i c_flag:i creat_time:t");
            foreach (Cond x in conds.Where(x => x.A == a))
                t.Rows.Add(x.Id, x.ContractNo, x.Start, x.Mode, x.Check, x.P1, x.P2, x.Num, x.Path, x.Flag, x.Time);
            return t;
        }

        // Condition orders. Cond_Add: a DataSet (Funcoins.GetBinaryFormatDataSet) whose table 0 has
        // one row per condition; columns read (a missing one counts as 0 / ""):
        //   c_mode int       1 = price condition, 2 = stop-loss / take-profit on a position
        //   c_checkmode1     mode 2: the position id (git id); mode 1: a position id to close, or ""
        //   contract_no      mode 1: the contract (mode 2 takes the position's)
        //   c_price1 double  mode 1: trigger price; mode 2: stop-loss price (0 = none)
        //   c_price2 double  mode 1: limit price of the order sent (0 = market); mode 2: take-profit price (0 = none)
        //   c_num int        lots (mode 2: 0 = all free lots)
        //   c_path int       mode 1: 0 buy, 1 sell (mode 2: opposite of the position)
        //   c_flag int       mode 1: TrdeFlag, 0 open, 2 close (mode 2: close)
        // The server adds id, c_start (1 = waiting, 0 = done) and creat_time. Mode 1 runs when the
        // last price crosses c_price1 from the side it was on when added; mode 2 when the position's
        // closing price (bid for a buy, ask for a sell) reaches the stop or the take-profit. Running
        // sends the order (shown with 下单 = 条件单) and sets c_start 0. Cond_Del: the id as UTF-8
        // text. Cond_List and m_conand: answered with m_conand, the account's conditions as a DataSet
        // (the columns above plus id, c_start, creat_time). Every change sends m_conand again.
        void AddConds(Account a, DataTable t)
        {
            foreach (DataRow r in t.Rows)
            {
                Func<string, object> get = n => t.Columns.Contains(n) && r[n] != DBNull.Value ? r[n] : null;
                Cond x = new Cond
                {
                    Id = ++seq, A = a, Start = 1, Time = DateTime.Now, Mode = Convert.ToInt32(get("c_mode")),
                    Check = Convert.ToString(get("c_checkmode1")) ?? "", ContractNo = Convert.ToString(get("contract_no")) ?? "",
                    P1 = Convert.ToDouble(get("c_price1")), P2 = Convert.ToDouble(get("c_price2")), Num = Convert.ToInt32(get("c_num")),
                    Path = Convert.ToInt32(get("c_path")), Flag = Convert.ToInt32(get("c_flag"))
                };
                if (x.Mode == 2)
                {
                    Position p = pos.Find(q => q.A == a && q.Id.ToString() == x.Check);
                    if (p == null) continue;
                    x.ContractNo = p.C.Code;
                    x.Path = 1 - p.Path;
                    x.Flag = (int)TrdeFlag.OffSet;
                }
                Contract c = mk.Find(x.ContractNo);
                if (c == null || (x.Mode != 1 && x.Mode != 2)) continue;
                x.Ref = c.Last;
                conds.Add(x);
            }
        }

        Position FindPos(Entrust e)
        {
            Order o = e.O;
            if (o.GitId > 0) return pos.Find(p => p.A == e.A && p.Id == o.GitId && p.C == e.C);
            if (o.Flag == TrdeFlag.Open) return null;
            return pos.Find(p => p.A == e.A && p.C == e.C && p.Path != (int)o.Path && p.Num - p.Lock >= o.Num);
        }

        string Check(Entrust e)
        {
            if (e.C == null) return "unknown contract";
            if (e.O.Num <= 0) return "no lots";
            if (e.O.Flag == TrdeFlag.Open) return null;
            Position p = FindPos(e);
            if (p == null) return "no position";
            if (p.Num - p.Lock < e.O.Num) return "too few free lots";
            return null;
        }

        /// <summary>A new order: checked, filled at once when it is a market order, then listed.</summary>
        public Entrust Place(Account a, Order o, string kind)
        {
            Entrust e = new Entrust { Id = ++seq, A = a, O = o, Kind = kind, Time = DateTime.Now, C = mk.Find(o.ContractNoId), Price = o.Price };
            orders.Add(e);
            string err = Check(e);
            if (err != null)
            {
                e.Sta = 3;
                Console.WriteLine("order " + e.Id + " refused: " + err);
            }
            else if (o.Type == PriceType.Market)
                Fill(e, o.Path == TrdePath.Buy ? e.C.Ask : e.C.Bid);
            Send(a, Command.m_loit_profit_list, Table(OrderTable(new[] { e })));
            return e;
        }

        void Fill(Entrust e, double price)
        {
            Order o = e.O;
            Position p = FindPos(e);
            int n = o.Num;
            if (o.Flag == TrdeFlag.Open)
            {
                e.OpenPrice = price;
                if (p != null && p.Path == (int)o.Path)
                {
                    p.Price = (p.Price * p.Num + price * n) / (p.Num + n);
                    p.Num += n;
                    GitChanged(p);
                }
                else
                {
                    p = new Position { Id = ++seq, A = e.A, C = e.C, Path = (int)o.Path, Num = n, Price = price };
                    pos.Add(p);
                    Send(e.A, Command.m_addgit, Table(GitTable(new[] { p })));
                }
            }
            else
            {
                e.OpenPrice = p.Price;
                if (o.Flag == TrdeFlag.Deposit)
                    p.Lock += n;
                else
                {
                    double y = Profit(p, price, n);
                    e.A.Money += y / p.C.M.UsdRate;
                    p.Num -= n;
                    Console.WriteLine(e.A.Name + " closed " + n + " " + p.C.Code + " profit " + y.ToString("0.00") + p.C.M.Currency + ", money " + e.A.Money.ToString("0.00") + "USD");
                    if (p.Num == 0) pos.Remove(p);
                }
                GitChanged(p);
            }
            if (o.Type == PriceType.Market) e.Price = price;
            e.Filled = n;
            e.Sta = 1;
        }

        void GitChanged(Position p)
        {
            Send(p.A, Command.m_gitchange, Funcoins.StructToBytes(new GitChange { GitId = p.Id, Num = p.Num, LockNum = p.Lock, MemberID = p.A.Id, MaPrice = p.Price }));
        }

        void Changed(Entrust e)
        {
            Send(e.A, Command.m_entrustchange, Funcoins.StructToBytes(new EntrstChange { EntrustId = e.Id, MemberID = e.A.Id, Num = e.O.Num }));
        }

        /// <summary>Every second, after the market moved: limit orders, conditions, point stops, m_QUOTE.</summary>
        public void Second()
        {
            foreach (Entrust e in orders.Where(x => x.Sta == 0).ToArray())
            {
                if (e.O.Path == TrdePath.Buy ? e.C.Ask > e.Price : e.C.Bid < e.Price) continue;
                if (Check(e) != null) e.Sta = 3;
                else Fill(e, e.O.Path == TrdePath.Buy ? e.C.Ask : e.C.Bid);
                Changed(e);
            }
            foreach (Cond x in conds.Where(x => x.Start == 1).ToArray())
            {
                Contract c = mk.Find(x.ContractNo);
                Order o = new Order { ContractNoId = x.ContractNo, Num = x.Num, Path = (TrdePath)x.Path, Flag = (TrdeFlag)x.Flag, Type = PriceType.Market };
                int.TryParse(x.Check, out o.GitId);
                if (x.Mode == 1)
                {
                    if (x.Ref <= x.P1 ? c.Last < x.P1 : c.Last > x.P1) continue;
                    if (x.P2 > 0)
                    {
                        o.Type = PriceType.Entrust;
                        o.Price = x.P2;
                    }
                }
                else
                {
                    Position p = pos.Find(q => q.A == x.A && q.Id == o.GitId);
                    if (p != null)
                    {
                        double px = ClosePrice(p);
                        bool stop = x.P1 > 0 && (p.Path == 0 ? px <= x.P1 : px >= x.P1);
                        bool take = x.P2 > 0 && (p.Path == 0 ? px >= x.P2 : px <= x.P2);
                        if (!stop && !take) continue;
                        o.Num = Math.Min(x.Num > 0 ? x.Num : int.MaxValue, p.Num - p.Lock);
                    }
                    else o.Num = 0;
                }
                x.Start = 0;
                if (o.Num > 0) Place(x.A, o, "条件单");
                Send(x.A, Command.m_conand, Table(CondTable(x.A)));
            }
            foreach (Position p in pos.ToArray())
            {
                // Point stops: a position closes when its move from the open price reaches its
                // market's take-profit points (type 0) or stop-loss points (type 1).
                double move = Profit(p, ClosePrice(p), 1) / p.C.M.Mult;
                bool hit = false;
                foreach (UserSetInfo s in p.A.Sets)
                {
                    double v;
                    if (s.market != p.C.M.Id || !double.TryParse(s.values, out v) || v <= 0) continue;
                    hit |= (s.type == 0 && move >= v) || (s.type == 1 && move <= -v);
                }
                if (hit && p.Num > p.Lock)
                    Place(p.A, new Order { GitId = p.Id, ContractNoId = p.C.Code, Num = p.Num - p.Lock, Path = (TrdePath)(1 - p.Path), Flag = TrdeFlag.OffSet, Type = PriceType.Market }, "点数止损止盈");
            }
            byte[] b = Funcoins.ArrayToByte(mk.Quotes());
            foreach (Conn c in L.Conns)
                if (c.User != null) c.Send(Command.m_QUOTE, b);
        }
    }
}
