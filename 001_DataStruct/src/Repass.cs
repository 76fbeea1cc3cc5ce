/*
 * Packed record pairing a four-byte PassType with a password string capped at 29 characters by its
 * 30-slot buffer.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Repass
    {
        public PassType Type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string Pass;
    }
}
