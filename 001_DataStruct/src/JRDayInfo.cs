/*
 * Packed bar record wider than DayInfo: longs for volumes and the DateTime field, doubles for
 * prices, and separate int time and date fields. DateTime here is a plain long, not
 * System.DateTime.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct JRDayInfo
    {

        public int time;//时间

        public int date;//日期

        public long DateTime;

        public long vol1;//多仓

        public long amount;//总交易量

        public double close;//收盘

        public long vol2;//空仓

        public double open;//开盘

        public double high;//高价

        public double low;//低价

        public double jia;

    }
}
