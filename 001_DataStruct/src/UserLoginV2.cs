/*
 * Same field order and types as UserLogin, but UserName and UserPass use 30-slot buffers. The
 * marshalled struct is therefore 20 bytes larger, and the two layouts cannot be read as each
 * other.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// 登录信息
    /// </summary>
     [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserLoginV2
    {

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]

        public string UserName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string UserPass;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string Language;

        public System.Int16 ostype;


        public int Version;

    }
}
