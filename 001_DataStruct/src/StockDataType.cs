/*
 * Data granularity codes 0–5. tMinute and Minute equal dtFs (2), and tTick and Tick equal dtTick
 * (3).
 */
namespace DataStruct
{
    public enum StockDataType
    {
        dtMin1 = 0,
        dtDay = 1,
        dtFs = 2,
        dtTick = 3,
        dtAllTick = 4,
        Second = 5,
        tMinute = dtFs,
        Minute = dtFs,
        tTick = dtTick,
        Tick = dtTick,
    }
}
