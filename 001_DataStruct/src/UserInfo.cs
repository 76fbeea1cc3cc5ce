/*
 * Packed account record: nine fixed-width string fields for names, credentials, contact and bank
 * data, then ids and status ints, the CloseLine double, and trailing Dan fields.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserInfo
    {

        /// <summary>
        /// Each 32-slot field keeps at most 31 characters. Email has 52 slots and BankName 100, so
        /// their caps are 51 and 99.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserName;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserNick;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UserPass;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string FundPss;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Mob;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 52)]
        public string Email;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Wchat;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string BankId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public string BankName;

        public int AgentId;

        public int Id;

        public int TrdeSta;

        public int LoginSta;

        public int UserType;

        public double CloseLine;

        /// <summary>
        /// safe_pass has only 15 slots, so at most 14 characters survive, fewer than UserPass or
        /// FundPss allow.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public string safe_pass;

        public int fid;

        /// <summary>
        /// 层级数量
        /// </summary>
        public int person;

        public int Allow;


        /// <summary>
        /// DanId, DanPath and DanValue follow the same int order as ID, path and value in
        /// SetBangInfo.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string DanName;
        public int DanId;
        public int DanPath;
        public int DanValue;

    }


}
