// Stand-in for the real quote feed behind the quote and trade servers: a simulated market.
// A few markets with two contracts each (one market holds the "HKEX HSI" contracts that the
// multi-chart board looks for); every contract's price is a seeded random walk that moves once a
// second, and the walk leaves minute bars, day bars and ticks behind. At start the walk is run
// over the past (400 days of day bars, then 3 days of minute bars up to now) so there are
// older bars to page back through; the last five minutes are walked second by second, so there
// are ticks from the start.
using System;
using System.Collections.Generic;
using DataStruct;

namespace StubServer
{
    public class MarketInfo
    {
        public int Id, Digit;
        public string Name, Code, Currency;
        public double Tick, Mult, UsdRate;
    }

    public class Contract
    {
        public string Code, Name;
        public MarketInfo M;
        public int Index;
        public double Last, PreSettle, Open, High, Low, Bid, Ask;
        public int BidQty, AskQty, LastQty, Time;
        public long Volume;
        public List<DayInfo> Minutes = new List<DayInfo>(), Days = new List<DayInfo>();
        public List<Tick> Ticks = new List<Tick>();
        internal Random Rnd;
    }

    public class Market
    {
        public readonly object Sync = new object();
        public readonly List<MarketInfo> Markets = new List<MarketInfo>();
        public readonly List<Contract> Contracts = new List<Contract>();
        public const int MaxMinutes = 8000, MaxTicks = 3000;

        public Market(long now)
        {
            Add(1, "恒生指数", "HSI", "HKD", 7.8, 1, 50, 0, 18000, "HKEX HSI 2406", "恒指2406", "HKEX HSI 2407", "恒指2407");
            Add(2, "原油", "CL", "USD", 1, 0.01, 1000, 2, 78, "CL2407", "原油2407", "CL2408", "原油2408");
            Add(3, "黄金", "GC", "USD", 1, 0.1, 100, 1, 2330, "GC2408", "黄金2408", "GC2412", "黄金2412");
            Add(4, "德指", "FDAX", "EUR", 0.92, 0.5, 25, 1, 18500, "FDAX2406", "德指2406", "FDAX2409", "德指2409");
            Add(5, "小道指", "YM", "USD", 1, 1, 5, 0, 39000, "YM2406", "小道指2406", "YM2409", "小道指2409");
            foreach (Contract c in Contracts)
                Build(c, now - 300);
            for (long t = now - 299; t <= now; t++)
                Step(t);
        }

        void Add(int id, string name, string code, string cur, double rate, double tick, double mult, int digit,
            double price, params string[] codes)
        {
            MarketInfo m = new MarketInfo { Id = id, Name = name, Code = code, Currency = cur, UsdRate = rate, Tick = tick, Mult = mult, Digit = digit };
            Markets.Add(m);
            for (int i = 0; i < codes.Length; i += 2)
            {
                Contract c = new Contract { Code = codes[i], Name = codes[i + 1], M = m, Index = Contracts.Count, Last = price * (1 + 0.01 * i) };
                c.Rnd = new Random(20240601 + c.Index);
                Contracts.Add(c);
            }
        }

        public Contract Find(string code)
        {
            code = (code ?? "").Trim('\0', ' ');
            return Contracts.Find(c => c.Code == code);
        }

        /// <summary>Local midnight of the day holding unix time t, as unix seconds.</summary>
        public static int DayOf(long t)
        {
            return (int)new DateTimeOffset(Funcoins.TimeStampConvertToDateTime(t).Date).ToUnixTimeSeconds();
        }

        static double Gauss(Random r)
        {
            return Math.Sqrt(-2 * Math.Log(1 - r.NextDouble())) * Math.Cos(2 * Math.PI * r.NextDouble());
        }

        double Round(Contract c, double p)
        {
            return Math.Round(Math.Round(p / c.M.Tick) * c.M.Tick, c.M.Digit);
        }

        DayInfo Bar(Contract c, int time, double sigma, uint vol)
        {
            double o = c.Last, cl = Round(c, o * (1 + Gauss(c.Rnd) * sigma));
            double h = Round(c, Math.Max(o, cl) * (1 + Math.Abs(Gauss(c.Rnd)) * sigma / 3));
            double l = Round(c, Math.Min(o, cl) * (1 - Math.Abs(Gauss(c.Rnd)) * sigma / 3));
            c.Last = cl;
            return new DayInfo { time = time, open = (float)o, high = (float)h, low = (float)l, close = (float)cl, volume = vol, amount = Amount(vol, cl) };
        }

        static uint Amount(double vol, double price)
        {
            return (uint)Math.Min(uint.MaxValue, vol * price);
        }

        void Build(Contract c, long now)
        {
            long m0 = now / 60 * 60 - 3 * 86400;
            int first = DayOf(m0);
            for (int d = 400; d >= 1; d--)
                c.Days.Add(Bar(c, DayOf(first - d * 86400L + 43200), 0.006, (uint)c.Rnd.Next(20000, 90000)));
            for (long t = m0; t <= now; t += 60)
            {
                DayInfo b = Bar(c, (int)t, 0.0003, (uint)c.Rnd.Next(5, 600));
                c.Minutes.Add(b);
                ToDay(c, b);
            }
            Quote(c, now);
        }

        // Folds a minute bar into the day bar of its day (a new day bar when the day changes).
        void ToDay(Contract c, DayInfo b)
        {
            int d = DayOf(b.time);
            int n = c.Days.Count - 1;
            if (c.Days[n].time != d)
            {
                c.PreSettle = c.Days[n].close;
                c.Days.Add(new DayInfo { time = d, open = b.open, high = b.high, low = b.low, close = b.close, volume = b.volume, amount = b.amount });
            }
            else
            {
                DayInfo x = c.Days[n];
                x.high = Math.Max(x.high, b.high);
                x.low = Math.Min(x.low, b.low);
                x.close = b.close;
                x.volume += b.volume;
                x.amount = Amount(x.volume, x.close);
                c.Days[n] = x;
            }
        }

        void Quote(Contract c, long now)
        {
            DayInfo d = c.Days[c.Days.Count - 1];
            c.Open = d.open;
            c.High = d.high;
            c.Low = d.low;
            c.Volume = d.volume;
            c.Bid = Round(c, c.Last - c.M.Tick);
            c.Ask = Round(c, c.Last + c.M.Tick);
            c.BidQty = c.Rnd.Next(1, 50);
            c.AskQty = c.Rnd.Next(1, 50);
            c.Time = (int)now;
        }

        /// <summary>One second of the walk: every contract moves and its bars and ticks follow.</summary>
        public void Step(long now)
        {
            foreach (Contract c in Contracts)
            {
                double prev = c.Last;
                c.Last = Round(c, prev * (1 + Gauss(c.Rnd) * 0.00006));
                int vol = c.Rnd.Next(1, 20);
                c.LastQty = vol;
                int m = (int)(now / 60 * 60);
                DayInfo b = c.Minutes[c.Minutes.Count - 1];
                if (b.time == m)
                {
                    b.high = Math.Max(b.high, (float)c.Last);
                    b.low = Math.Min(b.low, (float)c.Last);
                    b.close = (float)c.Last;
                    b.volume += (uint)vol;
                    b.amount = Amount(b.volume, c.Last);
                    c.Minutes[c.Minutes.Count - 1] = b;
                }
                else
                {
                    float p = (float)c.Last;
                    b = new DayInfo { time = m, open = p, high = p, low = p, close = p, volume = (uint)vol, amount = Amount(vol, p) };
                    c.Minutes.Add(b);
                    if (c.Minutes.Count > MaxMinutes) c.Minutes.RemoveAt(0);
                }
                ToDay(c, new DayInfo { time = (int)now, open = (float)c.Last, high = (float)c.Last, low = (float)c.Last, close = (float)c.Last, volume = (uint)vol });
                c.Ticks.Add(new Tick { time = (int)now, price = (float)c.Last, volume = vol, sellorbuy = (byte)(c.Last >= prev ? 0 : 1) });
                if (c.Ticks.Count > MaxTicks) c.Ticks.RemoveAt(0);
                Quote(c, now);
            }
        }

        public MiniTapAPIQuoteWhole ToQuote(Contract c)
        {
            return new MiniTapAPIQuoteWhole
            {
                ContractNoId = c.Code, digit = (byte)c.M.Digit, market = (byte)c.M.Id, index = (ushort)c.Index,
                DateTimeStamp = Funcoins.TimeStampConvertToDateTime(c.Time).ToString("yyyy-MM-dd HH:mm:ss.fff"),
                QPreClosingPrice = c.PreSettle, QOpeningPrice = c.Open, QLastPrice = c.Last,
                QBidPrice = c.Bid, QBidQty = (ulong)c.BidQty, QAskPrice = c.Ask, QAskQty = (ulong)c.AskQty,
                QHighPrice = c.High, QLowPrice = c.Low, QTotalQty = (ulong)c.Volume, QLastQty = (ulong)c.LastQty,
                QLimitUpPrice = Round(c, c.PreSettle * 1.1), QLimitDownPrice = Round(c, c.PreSettle * 0.9),
                QPositionQty = (ulong)(c.Volume / 3), QOutsideQty = (ulong)(c.Volume / 2), QInsideQty = (ulong)(c.Volume - c.Volume / 2),
                QSettlePrice = c.Last, QPreSettlePrice = c.PreSettle
            };
        }

        public MiniTapAPIQuoteWhole[] Quotes()
        {
            return Contracts.ConvertAll(ToQuote).ToArray();
        }

        public StockOffer ToOffer(Contract c)
        {
            return new StockOffer
            {
                ContractNoId = c.Code, QuoteTime = c.Time, Open = (float)c.Open, High = (float)c.High, Low = (float)c.Low,
                Last = (float)c.Last, LastClose = (float)c.PreSettle, QPreSettlePrice = (float)c.PreSettle,
                Bid1 = (float)c.Bid, Ask1 = (float)c.Ask, BidLot1 = c.BidQty, AskLot1 = c.AskQty, QLastQty = c.LastQty,
                Volume = (int)c.Volume, Total = c.Volume * c.Last
            };
        }
    }
}
