/*
 * Packed user query: an admin id, a user name of up to 99 characters in a 100-slot buffer, a user
 * type and Lastid.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SelectUser
    {
        public int AdminId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string UserName;

        public int UserType;

        public int Lastid;
    }
}
