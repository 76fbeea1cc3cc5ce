/*
 * Pricing mode used by Order.Type. Entrust is 0, so an unset Type means Entrust.
 */
namespace DataStruct
{
    public enum PriceType
    {
        Entrust,
        Market
    }
}
