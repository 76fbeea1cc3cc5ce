/*
 * Four named options with explicit values 0 to 3, so reordering the members does not change any
 * value.
 */
namespace DataStruct
{
    public enum Support
    {
        WenHua = 0,
        ShuHai = 1,
        ZR1 = 2,
        ZR2 = 3
    }
}
