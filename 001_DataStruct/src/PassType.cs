/*
 * Selects which password Repass.Type refers to. UserPass is 0, the default value.
 */
namespace DataStruct
{
    public enum PassType
    {
        UserPass,
        SafePass
    }
}
