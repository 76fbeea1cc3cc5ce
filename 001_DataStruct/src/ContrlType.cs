/*
 * Three-state control mode. Deafult is listed first, so a zero-initialized field reads as Deafult.
 */
namespace DataStruct
{
    public enum ContrlType
    {
        Deafult,
        Repath,
        Lock
    }
}
