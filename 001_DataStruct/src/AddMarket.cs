/*
 * Packed, sequential record of one market's settings. The strings are fixed-width inline buffers,
 * so the marshalled size never changes.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AddMarket
    {

        /// <summary>
        /// Holds at most 19 characters, because SizeConst 20 includes the terminating null. A
        /// longer value is cut when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string marketname;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string marketcode;

        public double Fee;

        public double Multiplier;

        public double Ratio;

        public System.Int32 SafeTime;

        public System.DateTime Time1;

        public System.DateTime Time2;

        /// <summary>
        /// TradeTime has 100 slots, five times the name and code fields, so up to 99 characters
        /// survive.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string TradeTime;

        public System.Int32 Exchange;
    }
}
