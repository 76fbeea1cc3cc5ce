// StubServer: stands in for the two servers the client needs and cannot have here, the quote
// server (QuoteServer.cs) and the trade server (TradeServer.cs), both on 127.0.0.1 and both fed by
// one simulated market (Market.cs).
//   mono StubServer.exe [quotePort tradePort [minVersion]]
// Without ports it takes ServerPort/TradePort from the client's Setup.xml (in the working folder
// or 002_FuturesClient/), else 8101 and 8102; the minimum client version defaults to 1.
using System;
using System.IO;
using System.Threading;
using System.Xml;

namespace StubServer
{
    public class Server
    {
        public Market Market;
        public QuoteServer Quote;
        public TradeServer Trade;
        volatile bool run = true;

        public static long Now()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        }

        public Server(int quotePort, int tradePort, int minVersion)
        {
            Market = new Market(Now());
            Quote = new QuoteServer(Market, quotePort, minVersion);
            Trade = new TradeServer(Market, tradePort);
            new Thread(Clock) { IsBackground = true }.Start();
        }

        void Clock()
        {
            while (run)
            {
                Thread.Sleep(1000 - DateTime.UtcNow.Millisecond);
                if (!run) break;
                lock (Market.Sync)
                {
                    try
                    {
                        Market.Step(Now());
                        Quote.Push();
                        Trade.Second();
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("clock: " + e);
                    }
                }
            }
        }

        public void Stop()
        {
            run = false;
            Quote.L.Stop();
            Trade.L.Stop();
        }

        static int Setting(string key, int def)
        {
            foreach (string f in new[] { "Setup.xml", Path.Combine("002_FuturesClient", "Setup.xml") })
            {
                if (!File.Exists(f)) continue;
                XmlDocument d = new XmlDocument();
                d.Load(f);
                XmlNode n = d.DocumentElement.SelectSingleNode(key);
                int v;
                if (n != null && int.TryParse(n.InnerText, out v)) return v;
            }
            return def;
        }

        public static void Main(string[] args)
        {
            int q = args.Length > 1 ? int.Parse(args[0]) : Setting("ServerPort", 8101);
            int t = args.Length > 1 ? int.Parse(args[1]) : Setting("TradePort", 8102);
            int v = args.Length > 2 ? int.Parse(args[2]) : 1;
            new Server(q, t, v);
            Console.WriteLine("accounts: demo/demo123, test/test123; minimum client version " + v);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
