using System.Runtime.InteropServices;
namespace DataStruct
{
    /// <summary>
    /// 服务器只转发数据
    /// </summary>
     [StructLayout(LayoutKind.Sequential,Pack=1)]
    public struct UserSetInfo
    {
        /// <summary>
        /// 设置类型0自身权限，1下级权限
        /// </summary>
        public int type;
        /// <summary>
        /// 市场
        /// </summary>
        public int market;
        /// <summary>
        /// int between market and values. Its position fixes the offset of the 20-char values slot.
        /// </summary>
        public int memberid;
        /// <summary>
        /// 设置的值
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string values;
    }
}
