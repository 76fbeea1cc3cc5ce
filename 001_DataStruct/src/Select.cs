/*
 * Packed query filter: a parent id, a 30-slot user name, a start and an end DateTime, and an int
 * LastId.
 */
using System;
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Select
    {
        public int ParentId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string UserName;
        public DateTime StartTtime;
        public DateTime EendTime;
        public int LastId;
    }
}
