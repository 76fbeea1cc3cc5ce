/*
 * One packed 32-byte bar: an int time, four float prices and three uint counters, each four bytes,
 * with no padding.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DayInfo
    {
        public int time;
        public float open;
        public float high;
        public float low;
        public float close;
        public uint volume;
        public uint amount;
        public uint res;
    }

}
