/*
 * Sector record of 68 bytes: a 4-byte id, then a 32-character UTF-16 name of 64 bytes, with no
 * padding.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// 板块
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Unicode)]
    public struct StockClass
    {
        public int id;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string name;
    }
}
