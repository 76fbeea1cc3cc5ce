/*
 * Order side, with Buy as 0 and Sell as 1. Order.Path holds this value.
 */
namespace DataStruct
{
    public enum TrdePath
    {
        Buy = 0,
        Sell = 1
    }
}
