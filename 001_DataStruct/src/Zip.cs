/*
 * Builds the packet framing that RecvDataHeader maps. A packet is a '<' byte, then three 4-byte
 * ints (compressed length, command, uncompressed length), the GZip data and a '>' byte. The class
 * also times a TCP connection to a server. DecompressByte takes the body alone and needs the
 * uncompressed length from the header.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Net.Sockets;

namespace DataStruct
{
    /// <summary>
    /// 数据包：'&lt;' Count Command dlen 压缩数据 '&gt;'
    /// </summary>
    public static class Zip
    {
        public static byte[] DatagramResolver(string key, byte[] data, int cmd)
        {
            byte[] packed;
            using (MemoryStream ms = new MemoryStream())
            {
                // The GZip stream is disposed before ToArray so its last block and footer reach
                // the memory stream.
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                    gz.Write(data, 0, data.Length);
                packed = ms.ToArray();
            }
            // 14 is 13 header bytes plus 1 end byte; 40 compressed bytes give a 54-byte packet
            // with '>' at index 53.
            byte[] b = new byte[14 + packed.Length];
            b[0] = 60;
            BitConverter.GetBytes(packed.Length).CopyTo(b, 1);
            BitConverter.GetBytes(cmd).CopyTo(b, 5);
            BitConverter.GetBytes(data.Length).CopyTo(b, 9);
            packed.CopyTo(b, 13);
            b[b.Length - 1] = 62;
            return b;
        }

        public static byte[] DecompressByte(string key, byte[] data, int dlen)
        {
            byte[] b = new byte[dlen];
            using (GZipStream gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            {
                int n = 0, r;
                // A GZip read may return fewer bytes than asked, so this loops until dlen bytes
                // are in or the stream ends; bytes never filled stay zero.
                while (n < dlen && (r = gz.Read(b, n, dlen - n)) > 0)
                    n += r;
            }
            return b;
        }

        /// <summary>TCP 连接所用毫秒数，连不上为 -1</summary>
        public static int speed(string host, int port)
        {
            Stopwatch sw = Stopwatch.StartNew();
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    // Gives up after 3 seconds; the time returned also includes closing the
                    // client.
                    if (!c.ConnectAsync(host, port).Wait(3000) || !c.Connected)
                        return -1;
                }
            }
            catch
            {
                return -1;
            }
            return (int)sw.ElapsedMilliseconds;
        }
    }
}
