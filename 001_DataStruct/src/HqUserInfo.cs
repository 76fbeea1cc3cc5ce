/*
 * Packed identity record. UserId keeps at most 9 characters and UserName at most 29, because each
 * ByValTStr size includes the terminating null.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct HqUserInfo
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string UserId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string UserName;

        public int ID;

        public int level;
    }
}
