/*
 * Packed, sequential record describing one contract: fixed-width code and name strings,
 * multiplier, fee and ratio doubles, DateTime values with UInt16 companions, and trading limits as
 * ints.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ContrctInfo
    {
        /// <summary>
        /// Id is unsigned here, while OldId further down is a signed int, so copying between them
        /// needs an explicit cast.
        /// </summary>
        public System.UInt32 Id;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string ContrctNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string NewContrctNo;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string ChinaName;

        public double Multiplier;

        /// <summary>
        /// Time is a 100-slot buffer, larger than the 20-slot code and name fields. At most 99
        /// characters survive marshalling.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string Time;

        public double Fess;

        public double Ratio;

        public System.DateTime Time1;

        public System.DateTime Time2;

        public System.UInt16 Time1Sta;

        public System.UInt16 Time2Sta;

        public System.UInt16 Trde;

        public System.DateTime LastDay;

        public System.Int32 Exchange;

        public System.Int32 Jys;
        public int OldId;

        public int SafeTime;

        public double miniprice;

        public double guoyue;

        public int maxnum;

        public int maxopennum;

        public int OpenPoint;

        public int ClosePoint;
    }
}
