/*
 * Packed record of four fields. Flag is a TrdeFlag enum, so it takes four bytes like the int
 * fields.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ClearOrder
    {
        public int Id;
        public TrdeFlag Flag;
        public int GitID;
        public int Num;
    }
}
