/*
 * Packed server entry. IP and SerName each hold at most 19 characters, which fits a dotted IPv4
 * address (15 characters) but not a full IPv6 one (up to 39).
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SerInfo
    {

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string IP;

        public int Port;


        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string SerName;
    }
}
