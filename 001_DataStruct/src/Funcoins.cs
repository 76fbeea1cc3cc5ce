/*
 * Converts between bytes and marshalled records, record arrays and DataSets, and also writes
 * tables to XML, prints exception messages and turns Unix seconds into local time. The array
 * methods reuse the single-record pair, which copies each record through a block of unmanaged
 * memory freed in a finally block. Record sizes come from Marshal.SizeOf, so they follow the
 * packed layouts of the record classes.
 */
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace DataStruct
{
    /// <summary>
    /// 结构体、数组、数据集与字节之间的转换
    /// </summary>
    public static class Funcoins
    {
        public static void ShowError(Exception ex)
        {
            Console.WriteLine(ex.Message);
        }

        /// <summary>字节转结构体，长度不足时返回 null</summary>
        public static object BytesToStuct(byte[] data, Type type)
        {
            // Bytes past the record size are ignored, so a longer buffer still yields one record
            // built from its first size bytes.
            int size = Marshal.SizeOf(type);
            if (data == null || data.Length < size)
                return null;
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.Copy(data, 0, p, size);
                return Marshal.PtrToStructure(p, type);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        public static byte[] StructToBytes(object structObj)
        {
            int size = Marshal.SizeOf(structObj);
            byte[] bytes = new byte[size];
            IntPtr p = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(structObj, p, false);
                Marshal.Copy(p, bytes, 0, size);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
            return bytes;
        }

        public static byte[] GetBinaryFormatDataSet(DataSet ds)
        {
            // Switches the caller's DataSet to binary remoting format so its tables are written in
            // binary rather than XML; the setting stays on that DataSet afterwards.
            ds.RemotingFormat = SerializationFormat.Binary;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, ds);
                return ms.ToArray();
            }
        }

        public static DataSet RetrieveDataSet(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data))
            {
                return (DataSet)new BinaryFormatter().Deserialize(ms);
            }
        }

        /// <summary>字节转记录数组，长度不是记录的整数倍时数组为 null</summary>
        public static void ByteToArray<T>(byte[] data, ref T[] array)
        {
            array = null;
            int size = Marshal.SizeOf(typeof(T));
            // With a 13-byte record, 26 bytes give two records and 27 give null; an empty buffer
            // gives an empty array, not null.
            if (data == null || data.Length % size != 0)
                return;
            T[] list = new T[data.Length / size];
            for (int i = 0; i < list.Length; i++)
            {
                byte[] one = new byte[size];
                Buffer.BlockCopy(data, i * size, one, 0, size);
                list[i] = (T)BytesToStuct(one, typeof(T));
            }
            array = list;
        }

        public static byte[] ArrayToByte<T>(T[] array)
        {
            int size = Marshal.SizeOf(typeof(T));
            byte[] bytes = new byte[size * array.Length];
            for (int i = 0; i < array.Length; i++)
                Buffer.BlockCopy(StructToBytes(array[i]), 0, bytes, i * size, size);
            return bytes;
        }

        public static void SaveDataTable(DataTable table, string fileName)
        {
            table.WriteXml(fileName, XmlWriteMode.WriteSchema);
        }

        /// <summary>Unix 秒转本地时间</summary>
        public static DateTime TimeStampConvertToDateTime(long timeStamp)
        {
            // Seconds count from the Unix epoch in UTC; 3600 gives one hour after the epoch, then
            // shown in the machine's local zone.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(timeStamp).ToLocalTime();
        }
    }
}
