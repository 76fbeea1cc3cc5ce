/*
 * Packed triple of ints, 12 bytes in all, linking an EntrustId and a MemberID to a Num value.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct EntrstChange
    {
        public int EntrustId;
        public int MemberID;
        public int Num;
    }
}
