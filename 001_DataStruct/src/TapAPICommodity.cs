/*
 * Packed, serializable key made of two 11-slot strings around a single char. With the default ANSI
 * marshalling, char takes one byte, so the struct is 11 + 1 + 11 = 23 bytes.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1), System.Serializable]
    public struct TapAPICommodity
    {
        /// char[11]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ExchangeNo;
        //交易所代码

        /// TAPICommodityType->char
        public char CommodityType;
        //品种类型

        /// char[11]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string CommodityNo;
        //品种编号

    }

}
