/*
 * Describes one quote record as a fixed binary layout, so the marshaller can copy it to and from
 * bytes field by field in declaration order. With Pack = 1 there is no padding between fields, and
 * Clone returns a field-by-field copy.
 */
using System;
using System.Runtime.InteropServices;
namespace DataStruct
{  /// <summary>
   /// 行情数据Level2报盘结构
   /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class MiniTapAPIQuoteWhole : ICloneable
    {
        /// <summary>
        /// ByValTStr fixes the string at 16 characters in the binary form. With the default ANSI
        /// char set, each of the two strings takes one byte per character. Adding 1 + 1 + 2 for
        /// digit, market and index, and 24 for DateTimeStamp, puts QPreClosingPrice at byte offset
        /// 44.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ContractNoId;         //合约ID
        public byte digit;                  //小数位
        public byte market;                 //市场
        public ushort index;                //个数
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string DateTimeStamp;        //时间戳
        public double QPreClosingPrice;     //昨日收盘价
        public double QOpeningPrice;        //开盘价
        public double QLastPrice;           //最新价
        public double QBidPrice;            //买入价
        public UInt64 QBidQty;              //买入多少手
        public double QAskPrice;            //卖出价格
        public UInt64 QAskQty;              //卖出多少手
        public double QHighPrice;           //最高价
        public double QLowPrice;            //最低价
        public UInt64 QTotalQty;            //成交量
        public UInt64 QLastQty;             //现手
        public double QLimitUpPrice;        //涨停板价格
        public UInt64 QPositionQty;         //昨持仓量
        public UInt64 QOutsideQty;          //外盘
        public double QSettlePrice;         //结算价
        public double QPreSettlePrice;      //昨结算价 只有期货才有
        public double QLimitDownPrice;      //跌停板价格
        public UInt64 QInsideQty;           //内盘
        /// <summary>
        /// MemberwiseClone is enough for a deep-enough copy here because every field is a value
        /// type or an immutable string.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
