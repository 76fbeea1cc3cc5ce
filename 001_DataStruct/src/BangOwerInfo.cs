/*
 * Packed record pairing member_id and two 32-slot name fields (31 characters each) with the yk and
 * fees doubles and the num count, laid out with no padding.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public  struct BangOwerInfo
    {
        public int member_id;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserNick;

        public double yk;
        public double fees;
        public int num;
    }
}
