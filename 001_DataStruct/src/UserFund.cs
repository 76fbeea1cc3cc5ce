using System.Runtime.InteropServices;

namespace DataStruct
{
    /// <summary>
    /// Fields are mostly doubles, with MemberId as the only int. Keep that int between SysFunds and
    /// PayOut, because moving it shifts every later offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct UserFund
    {

        /// <summary>
        /// 静态权益
        /// </summary>
        public double Jc;

        /// <summary>
        /// 动态权益
        /// </summary>
        public double GitFloat;

        /// <summary>
        /// 浮动权益
        /// </summary>

        public double FloatFund;

        /// <summary>
        /// 占用资金
        /// </summary>
        public double ZyFunds;

        /// <summary>
        /// 可用资金
        /// </summary>

        public double KyFunds;

        /// <summary>
        /// 风险度
        /// </summary>

        public double Fxd;
        /// <summary>
        /// 手续费
        /// </summary>
        public double Fees;

        /// <summary>
        /// 平仓盈亏
        /// </summary>

        public double Pcyk;

        /// <summary>
        /// 客户资金
        /// </summary>

        public double UserFunds;

        /// <summary>
        /// 后台资金
        /// </summary>

        public double SysFunds;

        /// <summary>
        /// 用户ID
        /// </summary>
        public int MemberId;


        /// <summary>
        /// 当日出金
        /// </summary>

        public double PayOut;

        /// <summary>
        /// 当日入金
        /// </summary>
        public double Pay;
        /// <summary>
        /// 当日转账
        /// </summary>
        public double Out;



    }






}
