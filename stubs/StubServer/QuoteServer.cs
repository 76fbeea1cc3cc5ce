// Stand-in for the quote server the client's MainStock talks to (Base.StockClient, a StockRecv).
// Answers LOGIN, GET_NOTICMSG, STOCKCLASS_LIST, STOCK_LIST (then MARKET_GET, the notice text under
// Command.Notice and a first PUSHHQTAP), the history requests, TIMEUPDATE and ReqTAllBoardData from
// the simulated Market, and pushes PUSHHQTAP every second to each logged-in client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataStruct;

namespace StubServer
{
    public class QuoteServer
    {
        readonly Market mk;
        readonly int minVersion;
        public readonly Listener L;
        int lastId;
        public const int Page = 1500;
        public static string NoticeText = "模拟行情服务器：行情为随机走势，仅供测试使用。";

        public QuoteServer(Market mk, int port, int minVersion)
        {
            this.mk = mk;
            this.minVersion = minVersion;
            L = new Listener("quote server", port, mk.Sync, Handle);
        }

        void Handle(Conn c, Command cmd, byte[] data)
        {
            if (cmd == Command.LOGIN)
            {
                // Any user name is let in; a client older than the minimum version gets level -1.
                UserLogin u = (UserLogin)Funcoins.BytesToStuct(data, typeof(UserLogin));
                HqUserInfo r = new HqUserInfo { ID = ++lastId, UserId = lastId.ToString(), UserName = u.UserName ?? "" };
                r.level = u.Version < minVersion ? -1 : 1;
                c.Login = r.level >= 0;
                Console.WriteLine("quote LOGIN " + r.UserName + " version " + u.Version + (c.Login ? " accepted" : " refused"));
                c.Send(Command.LOGIN, r);
                return;
            }
            if (!c.Login) return;
            switch (cmd)
            {
                case Command.GET_NOTICMSG:
                    c.Send(cmd, new NoticMsg { Msg = DateTime.Today.ToString("yyyy-MM-dd") });
                    break;
                case Command.STOCKCLASS_LIST:
                    c.Send(cmd, Funcoins.ArrayToByte(mk.Markets.Select(m => new StockClass { id = m.Id, name = m.Name }).ToArray()));
                    break;
                case Command.STOCK_LIST:
                    c.Send(cmd, Funcoins.ArrayToByte(mk.Contracts.Select(x => new StockBase
                        { symbol = x.Code, symbol_name = x.Name, digit = x.M.Digit, LastClose = (float)x.PreSettle, MarketIndex = x.Index }).ToArray()));
                    c.Send(Command.MARKET_GET, Encoding.UTF8.GetBytes(string.Join("|", mk.Markets.Select(m => m.Id + "," + m.Name))));
                    c.Send(Command.Notice, Encoding.UTF8.GetBytes(NoticeText + " 交易日 " + DateTime.Today.ToString("yyyy-MM-dd")));
                    c.Send(Command.PUSHHQTAP, Funcoins.ArrayToByte(mk.Quotes()));
                    break;
                case Command.GETKLINE:
                    c.Send(cmd, History(mk, (StockHistory)Funcoins.BytesToStuct(data, typeof(StockHistory))));
                    break;
                case Command.TIMEUPDATE:
                    Contract x1 = mk.Find(Encoding.ASCII.GetString(data));
                    if (x1 != null) c.Send(Command.PUSHOFFER, mk.ToOffer(x1));
                    break;
                case Command.ReqTAllBoardData:
                    c.Send(Command.PUSHOFFERLIST, Funcoins.ArrayToByte(mk.Contracts.Select(mk.ToOffer).ToArray()));
                    break;
            }
        }

        // History (Command.ReqTStockHistoryData = GETKLINE). The request is one StockHistory; read:
        // stockcode, StockType, len, starttime, overtime (mark is only echoed). The answer is that
        // header (mark, stockcode, StockType, starttime, overtime as sent; len = number of records)
        // followed by the records:
        //  tMinute: overtime 0 -> today's minute bars, oldest first (DayInfo[]);
        //           overtime 1 -> the current minute bar (one DayInfo).
        //  tTick:   the last `len` ticks, oldest first (Tick[]; len <= 0 gives 50).
        //  (StockDataType)(GZq / 8): dtMin1 = 1-minute bars (GZq 0-7), dtDay = day bars (GZq 8-10):
        //    overtime 0: starttime 0 -> the newest 1500 bars; starttime > 0 -> the 1500 bars before
        //                starttime; newest first (the client reverses them);
        //    overtime 1: the current bar (len 1);
        //    overtime > 1 (mode 1, GZq + HTRIGHT): starttime > 0 -> the 1500 bars before starttime,
        //                oldest first; starttime 0 -> the current bar (len 1).
        //    The current bar is answered as StockType Second, a bar just made: the client replaces
        //    its last bar with it while the time is the same and appends it when the time is later.
        //    The client asks for older pages with the header of its last answer, which may be that
        //    bar: a Second request with overtime > 1 is taken as its period's type, where
        //    GZq = overtime - HTRIGHT (100).
        //  An unknown code or any other type gives len 0.
        public static byte[] History(Market mk, StockHistory q)
        {
            Contract c = mk.Find(q.stockcode);
            if (q.StockType == StockDataType.Second && q.overtime > 1) q.StockType = (StockDataType)((q.overtime - 100) / 8);
            List<DayInfo> recs = new List<DayInfo>();
            Tick[] ticks = null;
            bool live = false;
            if (c != null && q.StockType == StockDataType.Tick)
            {
                int n = Math.Min(q.len > 0 ? q.len : 50, c.Ticks.Count);
                ticks = c.Ticks.GetRange(c.Ticks.Count - n, n).ToArray();
            }
            else if (c != null && q.StockType == StockDataType.Minute)
            {
                int today = Market.DayOf(c.Time);
                if (q.overtime == 0) recs = c.Minutes.FindAll(b => b.time >= today);
                else recs.Add(c.Minutes[c.Minutes.Count - 1]);
            }
            else if (c != null && (q.StockType == StockDataType.dtMin1 || q.StockType == StockDataType.dtDay))
            {
                List<DayInfo> bars = q.StockType == StockDataType.dtDay ? c.Days : c.Minutes;
                if (q.overtime == 0 || (q.overtime > 1 && q.starttime > 0))
                {
                    int end = q.starttime > 0 ? bars.FindIndex(b => b.time >= q.starttime) : bars.Count;
                    if (end < 0) end = bars.Count;
                    int start = Math.Max(0, end - Page);
                    recs = bars.GetRange(start, end - start);
                    if (q.overtime == 0) recs.Reverse();
                }
                else
                {
                    recs.Add(bars[bars.Count - 1]);
                    live = true;
                }
            }
            StockHistory h = new StockHistory
            {
                mark = q.mark, stockcode = q.stockcode, StockType = live ? StockDataType.Second : q.StockType, starttime = q.starttime, overtime = q.overtime,
                len = ticks != null ? ticks.Length : recs.Count
            };
            byte[] head = Funcoins.StructToBytes(h);
            byte[] body = ticks != null ? Funcoins.ArrayToByte(ticks) : Funcoins.ArrayToByte(recs.ToArray());
            return head.Concat(body).ToArray();
        }

        /// <summary>Every second: the whole quote list to each logged-in client.</summary>
        public void Push()
        {
            byte[] b = Funcoins.ArrayToByte(mk.Quotes());
            foreach (Conn c in L.Conns)
                if (c.Login) c.Send(Command.PUSHHQTAP, b);
        }
    }
}
