/*
 * Pairs a Command code with its payload bytes. Data is an array reference, not a fixed-size inline
 * buffer.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ServerDataIn
    {
        public byte[] Data;
        public Command Cmd;
    }

}
