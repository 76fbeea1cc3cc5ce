/*
 * Holds one compile-time constant, the success text for adding a user. Because it is const, its
 * text is copied into calling code at build time.
 */
namespace DataStruct
{
    public static class MsgStr
    {
        public const string AddUserSus = "添加用户成功!";
    }
}
