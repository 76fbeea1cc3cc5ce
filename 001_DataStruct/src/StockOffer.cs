/*
 * Quote record of 76 bytes with no alignment padding: a 16-byte ANSI contract code, the quote
 * time, eight float prices, four int quantities and a double total.
 */
using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// 报价
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct StockOffer
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string ContractNoId;
        public int QuoteTime;
        public float Open;
        public float High;
        public float Low;
        public float Last;
        public float LastClose;
        public float QPreSettlePrice;
        public float Bid1;
        public float Ask1;
        public int BidLot1;
        public int AskLot1;
        public int QLastQty;
        public int Volume;
        public double Total;
    }
}
