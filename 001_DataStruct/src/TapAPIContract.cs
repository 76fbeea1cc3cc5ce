/*
 * Packed, serializable contract key. It embeds a TapAPICommodity, then two legs, each made of an
 * 11-slot contract number, an 11-slot strike price and a call-or-put char.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// With default ANSI marshalling, each leg is 11 + 11 + 1 = 23 bytes and the commodity is 23,
    /// so the whole struct is 69 bytes. TapAPIQuoteWhole embeds it as its first field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), System.Serializable]
    public struct TapAPIContract
    {
        /// TapAPICommodity
        public TapAPICommodity Commodity;

        /// char[11]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ContractNo1;

        /// char[11]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string StrikePrice1;

        /// TAPICallOrPutFlagType->char
        public char CallOrPutFlag1;

        /// char[11]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string ContractNo2;

        /// char[11]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string StrikePrice2;

        /// TAPICallOrPutFlagType->char
        public char CallOrPutFlag2;
    }

}
