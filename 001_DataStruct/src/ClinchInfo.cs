/*
 * Packed record that embeds a whole Order struct inline, followed by a price, a quantity and three
 * integer ids.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ClinchInfo
    {
        public Order ord;
        public double Price;
        public int Num;
        public int EntrustId;
        public int id;
        public int Auto;
    }
}
