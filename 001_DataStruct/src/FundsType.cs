/*
 * Two-value selector. UserFunds is 0, which is also what an unset field holds.
 */
namespace DataStruct
{
    public enum FundsType
    {
        UserFunds,
        SysFuns
    }
}
