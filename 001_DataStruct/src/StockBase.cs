/*
 * Contract record marshalled as 108 bytes: with CharSet.Unicode the two fixed strings take 16 and
 * 32 UTF-16 characters (32 and 64 bytes), then three 4-byte numbers.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// 合约
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public class StockBase
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string symbol;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string symbol_name;
        public int digit;
        public float LastClose;
        public int MarketIndex;
    }
}
