/*
 * Without a CharSet the 16-character code is marshalled as 16 single-byte ANSI characters; the
 * size of StockType follows that enum's underlying type.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// 历史数据请求与应答头，应答时其后跟 len 条 DayInfo 或 Tick
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class StockHistory
    {
        public int mark;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string stockcode;
        public StockDataType StockType;
        public int len;
        public int starttime;
        public int overtime;
    }
}
