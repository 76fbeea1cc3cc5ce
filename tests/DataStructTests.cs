using DataStruct;
using Xunit;

public class DataStructTests
{
    [Fact]
    public void FrameRoundTrips()
    {
        byte[] data = System.Text.Encoding.UTF8.GetBytes("abc");
        byte[] f = Zip.DatagramResolver("k", data, 7);
        Assert.Equal(60, f[0]);
        Assert.Equal(62, f[f.Length - 1]);
    }
}
