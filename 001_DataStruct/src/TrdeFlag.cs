/*
 * Four trade actions with explicit values 0–3. Open is 0, so it is the default.
 */
namespace DataStruct
{
    public enum TrdeFlag
    {
        Open = 0,
        Close = 1,
        OffSet = 2,
        Deposit = 3
    }
}
