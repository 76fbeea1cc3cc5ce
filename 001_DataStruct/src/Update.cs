/*
 * Three string fields with no MarshalAs size, so unlike the other records here their length is not
 * capped by a fixed buffer.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Update
    {
        public string Table;

        public string Field;

        public string Val;
    }
}
