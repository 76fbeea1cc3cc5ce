/*
 * Packed 12-byte record of three ints. close is an int, unlike the float and double prices in
 * DayInfo and JRDayInfo.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct MinInfo
    {
        public int time;
        public int close;
        public int volume;
    }

}
