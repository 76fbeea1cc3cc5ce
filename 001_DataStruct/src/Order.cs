/*
 * Packed order record. The three enum fields take four bytes each, ContractNoId is a 20-slot
 * string, and Num, Price and MemberId follow. ClinchInfo embeds the whole struct.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Order
    {
        public int GitId;

        public TrdePath Path;

        public TrdeFlag Flag;

        public PriceType Type;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string ContractNoId;

        public System.Int32 Num;

        public System.Double Price;

        public System.Int32 MemberId;

    }
}
