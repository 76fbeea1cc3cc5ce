/*
 * Packed 13-byte trade record: an int time, a float price, an int volume and a one-byte sellorbuy
 * field.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Tick
    {
        public int time;
        public float price;
        public int volume;
        public byte sellorbuy;
    }
}
