/*
 * Packed 12-byte trio of ints (ID, path, value), in the same order as DanId, DanPath and DanValue
 * in UserInfo.
 */
using System.Runtime.InteropServices;
namespace DataStruct
{
   [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SetBangInfo
    {
        public int ID;
        public int path;
        public int value;
    }
}
