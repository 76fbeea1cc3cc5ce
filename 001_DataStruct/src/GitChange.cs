/*
 * Packed 24-byte record: four ints (GitId, Num, LockNum, MemberID) followed by the double MaPrice.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct GitChange
    {
        public System.Int32 GitId;
        public System.Int32 Num;
        public System.Int32 LockNum;
        public System.Int32 MemberID;
        public double MaPrice;
    }

}
