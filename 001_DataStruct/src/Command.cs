/*
 * Numeric codes that name each request or message kind. A code travels with its payload, as in
 * ServerDataIn.Cmd, so both ends must map the same number to the same member. Values fall into
 * separate ranges: 0–67, 257–312 (0x101–0x138), 512–513, 1000–1011, 1200–1210, 2000, 3000, 3010,
 * 4000–4001, 5000–5002 and 12289–12314 (0x3001–0x301A).
 */
namespace DataStruct
{
    /// <summary>
    /// The underlying type is int, so each code takes four bytes when marshalled. Only the number
    /// is carried, so renumbering an existing member changes how every stored or in-flight message
    /// is read.
    /// </summary>
    public enum Command
    {
        AdminLogin = 0,
        UserList = 1,
        AgentList = 2,
        PayLog = 3,
        WithDraw = 4,
        WithDrawLog = 5,
        Git = 6,
        Entrust = 7,
        ClinchLog = 8,
        SysSet = 9,
        AddUser = 10,
        AddAgent = 11,
        EditUser = 12,
        EditAgent = 13,
        ChangeUserStatus = 14,
        GitChange = 15,
        MarketData = 16,
        FundChage = 17,
        DeleteUser = 18,
        DeleteAgent = 19,
        ChangeAgentSta = 20,
        Message = 21,
        ContrctList = 22,
        UserLogin = 23,
        WithDrawSta = 24,
        AddContrct = 25,
        EditContrct = 26,
        Trde = 27,
        Exchange = 28,
        UserGit = 29,
        UserEntrust = 30,
        UserClinchLog = 31,
        Uentrust = 32,
        UGit = 33,
        UClich = 34,
        Order = 35,
        ClearOrder = 36,
        LockOrder = 37,
        RepathOrder = 38,
        UContrct = 39,
        Ulogin = 40,
        Ufunds = 41,
        UserPayLog = 42,
        ReUserPass = 43,
        RspRepass = 44,
        AddFunds = 45,
        AdminUserLogin = 46,
        Bc = 47,
        UserFundChage = 48,
        DeleteContrct = 49,
        AdminUfunds = 50,
        EntrustChange = 51,
        SysSetUpdate = 52,
        ExChangeUpdate = 53,
        UserListChage = 54,

        Userfee = 55,
        PayFunds = 56,
        OutFunds = 57,
        UserDraw = 58,
        PayUrl = 59,
        ReAdminPass = 60,
        MarketSet = 61,
        UpdateMarket = 62,
        GitUpdata = 63,
        UentrustUpdate = 64,
        SetUserFee = 65,
        ClearLog = 66,
        ClearLogAdmin = 67,


        /// <summary>
        /// KeepOnLine through DelMarket take 1000–1011 in declaration order.
        /// </summary>
        KeepOnLine = 1000,
        MarketDataAll = 1001,
        EditMarket = 1002,
        HqALL = 1003,
        EditPoint = 1004,
        AddMarket = 1005,
        UserSet = 1006,
        EditUserSet = 1007,
        BangDan = 1008,
        SetBang = 1009,
        BangDanInfo = 1010,
        DelMarket = 1011,

        NEWHQALL = 2000,

        NEWHQALLS = 3000,

        NEWHQALLK = 3010,

        #region 通用

        /// <summary>
        /// This block is written in hex. NULL is 257 and ADMIN_STOCKLIST (0x115) is 277, so these
        /// codes sit above the 0–67 block with no overlap.
        /// </summary>
        NULL = 0x101,
        MSG = 0x102,
        LOGIN = 0x103,
        STOCK_DATA = 0x104,
        QUERY = 0x105,
        SERVER_TIME = 0x106,
        STOCK_HISTORY = 0x107,
        DELCLASS = 0x108,
        ADDCLASS = 0x109,
        EDITCLASS = 0x10A,
        CLASSLIST = 0x10B,
        RELOADSTOCKLIST = 0x10C,
        STOCK_ALL = 0x10D,
        STOCK_LIST = 0x10E,
        STOCK_CODELIST = 0x10F,
        ADMIN_MARKETLIST = 0x110,
        ADMIN_ADDSTOCK = 0x111,
        ADMIN_EDITSTOCK = 0x112,
        ADMIN_DELSTOCK = 0x113,
        ADMIN_LOGIN = 0x114,
        ADMIN_STOCKLIST = 0x115,

        /// <summary>
        /// 行情
        /// </summary>
        STOCK_MarketData = 0x116,
        /// <summary>
        /// 自定义用户名
        /// </summary>
        DIY_ADDUSER = 0x117,
        USER_LOG = 0x118,

        /// <summary>
        /// 用户取XML
        /// </summary>
        GET_XML = 0x119,


        /// <summary>
        /// 用户数据写入
        /// </summary>
        SET_XML = 0x11A,

        PIC_SFZ1 = 0x11B,

        PIC_SFZ2 = 0x11C,

        PIC_BANK = 0x11D,

        BANKINFO = 0x11E,

        Notice = 0x11F,

        NoticeCN = 0x120,

        NoticeEN = 0x121,

        /// <summary>
        /// 获取代理结果记录
        /// </summary>
        FeeLog = 0x122,
         /// <summary>
        /// 代理佣金
        /// </summary>
        FeeSum = 0x123,
        /// <summary>
        /// 代理转账
        /// </summary>
      FeeFund= 0x124,

       AgentOut= 0x125,
        AgentOutList= 0x126,
        AgentDraw= 0x127,
        Agent_Log=0x128,

        Cond_Add=0x129,
        /// <summary>
        /// 0x130 is 304, not the next number after Cond_Add's 0x129 (297). Hex 0x12A–0x12F
        /// (298–303) are unassigned, and the codes that follow run from 304 to 312.
        /// </summary>
        Cond_Del=0x130,
        Cond_List=0x131,
        Cond_List2 = 0x132,
        DIY_EDITUSER = 0x133,

          WinLost_Log=0x134,
          PCond_Add=0x135,
          PCond_Del=0x136,
          PCond_List=0x137,
          PCond_List2=0x138,
        #endregion

        #region 代理用户
        /// <summary>
        /// 获取银行信息
        /// </summary>
        Agent_Get_BankInfo = 0x200,

        /// <summary>
        /// 设置银行信息
        /// </summary>
        Agent_Set_BankInfo = 0x201, 
        #endregion

        /// <summary>
        /// In decimal these are 4000 and 4001.
        /// </summary>
        ALLSTOCK = 0x0FA0,
        ALLSTOCKRESTART = 0x0FA1,

        /// <summary>
        /// Support, Get_Min1 and Get_Day are 5000, 5001 and 5002 in decimal.
        /// </summary>
        Support = 0x1388,
        Get_Min1 = 0x1389,

        Get_Day = 0x138A,

        #region 版本环境用户独立指令
        /// <summary>
        /// Each VC_ code is written as a base plus 200, so VC_MarketSet is 1200 and VC_Cond_List2
        /// is 1210. They do not collide with the 1000–1011 block, and the base number belongs to a
        /// different member there: 1000 is KeepOnLine, not MarketSet.
        /// </summary>
        VC_MarketSet = 1000 + 200,
        VC_UContrct = 1001 + 200,
        VC_UGit = 1002 + 200,
        VC_UEntrust = 1003 + 200,
        VC_UentrustUpdate = 1004 + 200,
        VC_UClich = 1005 + 200,
        VC_ClearLog = 1006 + 200,
        VC_UserPayLog = 1007 + 200,
        VC_Cond_List = 1008 + 200,
        VC_Os_Type = 1009 + 200,
        VC_Cond_List2=1010+200,
        #endregion

        #region 行情与交易客户端
        /// <summary>
        /// Client quote and trade codes, appended from 0x3001.
        /// </summary>
        GETKLINE = 0x3001,
        /// <summary>
        /// ReqTStockHistoryData has the same value as GETKLINE (12289). A switch cannot list both
        /// as separate cases, and ToString on that value may return either name.
        /// </summary>
        ReqTStockHistoryData = GETKLINE,
        GET_NOTICMSG = 0x3002,
        MARKET_GET = 0x3003,
        OFFERHQ = 0x3004,
        PUSHHQTAP = 0x3005,
        PUSHOFFER = 0x3006,
        PUSHOFFERLIST = 0x3007,
        ReqTAllBoardData = 0x3008,
        STOCKCLASS_LIST = 0x3009,
        TIMEUPDATE = 0x300A,
        UPDATE_STOCK_V4 = 0x300B,
        ClientSetUser = 0x300C,
        m_ContrctList = 0x300D,
        m_EVENTORDERS = 0x300E,
        m_EVENTORDERS_FS = 0x300F,
        m_QUOTE = 0x3010,
        m_addgit = 0x3011,
        m_conand = 0x3012,
        m_entrust = 0x3013,
        m_entrustchange = 0x3014,
        m_git = 0x3015,
        m_gitchange = 0x3016,
        m_gitupdate = 0x3017,
        m_info = 0x3018,
        m_loit_profit_delete = 0x3019,
        m_loit_profit_list = 0x301A,
        #endregion


    }
}
