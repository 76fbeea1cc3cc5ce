/*
 * Packed record of three ints and then a double, 20 bytes in all, linking a status, a member and a
 * pay id to an amount.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct FundsSta
    {
        public System.Int32 Sta;
        public System.Int32 MemberId;
        public System.Int32 PayID;
        public double Amount;
    }
}
