using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// Very large fixed record. Contract embeds two nested structs, so their sizes set every offset
    /// below.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1), System.Serializable]
    public struct TapAPIQuoteWhole
    {
        /// TapAPIContract
        public TapAPIContract Contract;

        /// char[11]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string CurrencyNo;

        /// TAPITradingStateType->char
        public char TradingState;

        /// char[24]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
        public string DateTimeStamp;

        /// double
        public double QPreClosingPrice;

        /// double
        public double QPreSettlePrice;

        /// unsigned int
        public ulong QPrePositionQty;

        /// double
        public double QOpeningPrice;

        /// double
        public double QLastPrice;

        /// double
        public double QHighPrice;

        /// double
        public double QLowPrice;

        /// double
        public double QHisHighPrice;

        /// double
        public double QHisLowPrice;

        /// double
        public double QLimitUpPrice;

        /// double
        public double QLimitDownPrice;

        /// unsigned int
        public ulong QTotalQty;

        /// double
        public double QTotalTurnover;

        /// unsigned int
        public ulong QPositionQty;

        /// double
        public double QAveragePrice;

        /// double
        public double QClosingPrice;

        /// double
        public double QSettlePrice;

        /// unsigned int
        public ulong QLastQty;

        /// double[20]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public double[] QBidPrice;

        /// unsigned int[20]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public ulong[] QBidQty;

        /// double[20]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public double[] QAskPrice;

        /// unsigned int[20]
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public ulong[] QAskQty;

        /// double
        public double QImpliedBidPrice;

        /// unsigned int
        public ulong QImpliedBidQty;

        /// double
        public double QImpliedAskPrice;

        /// unsigned int
        public ulong QImpliedAskQty;

        /// double
        public double QPreDelta;

        /// double
        public double QCurrDelta;

        /// unsigned int
        public ulong QInsideQty;

        /// unsigned int
        public ulong QOutsideQty;

        /// double
        public double QTurnoverRate;

        /// unsigned int
        public ulong Q5DAvgQty;

        /// double
        public double QPERatio;

        /// double
        public double QTotalValue;

        /// double
        public double QNegotiableValue;

        /// unsigned int
        public ulong QPositionTrend;

        /// double
        public double QChangeSpeed;

        /// double
        public double QChangeRate;

        /// double
        public double QChangeValue;

        /// double
        public double QSwing;

        /// unsigned int
        public ulong QTotalBidQty;

        /// unsigned int
        public ulong QTotalAskQty;
    }

}
