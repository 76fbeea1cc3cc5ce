/*
 * A single fixed 300-slot text buffer, so a notice longer than 299 characters is cut when
 * marshalled.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NoticMsg
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 300)]
        public string Msg;

    }
}
