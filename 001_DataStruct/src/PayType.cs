/*
 * Two-way flag with PayMent as 0 and Draw as 1, so a zeroed field reads as PayMent.
 */
namespace DataStruct
{
    public enum PayType
    {
        PayMent,
        Draw
    }
}
