// Stand-in for the chart engine (TStock and its formula language cannot be had here):
// the series store behind TStock.FSGS / KGS, the indicator slot curgs, and the enums the
// designer sets. It keeps what it is given; it does no indicator maths.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataStruct;

namespace FuturesClient
{
    public enum KBarType { ktNone }

    public enum QuanType { qsNone }

    /// <summary>One named series as read back from the chart: len values in value.</summary>
    public class TBian
    {
        public int len;
        public double[] value;
    }

    /// <summary>Named series of equal length (QuoteTime, time, close, vol, ... ).</summary>
    public class TFsGs
    {
        private readonly Dictionary<string, List<double>> data = new Dictionary<string, List<double>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Intraday records sorted by time, without empty times; a repeated minute keeps its last record.</summary>
        public DayInfo[] FsXZ(DayInfo[] d)
        {
            SortedDictionary<int, DayInfo> byTime = new SortedDictionary<int, DayInfo>();
            if (d != null)
                foreach (DayInfo x in d)
                    if (x.time > 0) byTime[x.time] = x;
            DayInfo[] r = new DayInfo[byTime.Count];
            byTime.Values.CopyTo(r, 0);
            return r;
        }

        /// <summary>Number of points held (the longest series).</summary>
        public int getdatalen()
        {
            int n = 0;
            foreach (List<double> l in data.Values) n = Math.Max(n, l.Count);
            return n;
        }

        /// <summary>A copy of the named series, null when the chart holds no such series.</summary>
        public TBian GetBian(string name)
        {
            List<double> l;
            if (name == null || !data.TryGetValue(name, out l)) return null;
            return new TBian { len = l.Count, value = l.ToArray() };
        }

        internal List<double> Series(string name)
        {
            List<double> l;
            if (!data.TryGetValue(name, out l)) data[name] = l = new List<double>();
            return l;
        }

        internal double[] Values(string name)
        {
            List<double> l;
            return data.TryGetValue(name, out l) ? l.ToArray() : new double[0];
        }

        internal void Clear()
        {
            data.Clear();
        }
    }

    /// <summary>The current indicator window: it records the formula name it is told to load.</summary>
    public class TCurGs
    {
        private readonly Control owner;

        public TCurGs(Control owner)
        {
            this.owner = owner;
        }

        public string Name { get; private set; } = TStock.DefaultWfc;

        public void LoadWfc(string name)
        {
            Name = name ?? "";
            owner.Invalidate();
        }
    }

    /// <summary>What StockClick reports: the chart's code, the bar (or intraday point) under the mouse (-1 none) and the price at the mouse.</summary>
    public class StockEventArgs : EventArgs
    {
        public StockEventArgs(string code, int bar, double price)
        {
            Code = code;
            Bar = bar;
            Price = price;
        }

        public string Code { get; }
        public int Bar { get; }
        public double Price { get; }
    }
}
