/*
 * Header read with Pack = 1 as 1 + 4 + 4 + 4 = 13 bytes, the prefix Zip.DatagramResolver writes.
 */
using System;
using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// 包头 13 字节：Bz1 = '&lt;'
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class RecvDataHeader
    {
        public Byte Bz1;
        public Int32 Count;
        public Int32 Command;
        public Int32 dlen;
    }
}
