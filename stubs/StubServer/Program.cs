// Stand-in for the quote server and the trade server (written in issue 3).
namespace StubServer
{
    public static class Program
    {
        public static void Main(string[] args) { }
    }
}
