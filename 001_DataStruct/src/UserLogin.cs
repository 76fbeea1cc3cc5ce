/*
 * Packed login request: a name and a password of up to 19 characters each, a 10-slot Language, an
 * Int16 ostype and an int Version.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
     [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserLogin
    {

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]

        public string UserName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string UserPass;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string Language;

        public System.Int16 ostype;


        public int Version;

    }
}
