/*
 * Checks TestExtern's sum, Fibonacci, matrix product and HTTP fetch against fixed expected values.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Externals;
using Xunit;

public class TestExternTests
{
    [Fact]
    public void Sum() => Assert.Equal(6.5, TestExtern.Sum(new[] { 1, 2.5, 3 }));

    [Fact]
    public void Fibs()
    {
        // A count of 5.9 is expected to give five terms, and a count of zero still gives two.
        Assert.Equal(new double[] { 1, 1, 2, 3, 5 }, TestExtern.Fibs(5.9));
        Assert.Equal(new double[] { 1, 1 }, TestExtern.Fibs(0));
    }

    [Fact]
    public void MatMult()
    {
        Assert.Equal(new double[,] { { 7 }, { 16 } }, TestExtern.MatMult(new double[,] { { 1, 2, 3 }, { 4, 5, 6 } }, new double[,] { { 1 }, { 0 }, { 2 } }));
        // The inner dimensions 3 and 2 differ, so no product exists and null is expected.
        Assert.Null(TestExtern.MatMult(new double[2, 3], new double[2, 3]));
    }

    [Fact]
    public void HttpGet()
    {
        // Port 0 makes the OS pick a free port, which is released so HttpListener can take it.
        var tcp = new TcpListener(IPAddress.Loopback, 0);
        tcp.Start();
        var url = $"http://127.0.0.1:{((IPEndPoint)tcp.LocalEndpoint).Port}/";
        tcp.Stop();
        using var server = new HttpListener();
        server.Prefixes.Add(url);
        server.Start();
        // Replies to the single request with a non-ASCII UTF-8 body, so the check also covers
        // decoding.
        server.GetContextAsync().ContinueWith(t => t.Result.Response.Close(Encoding.UTF8.GetBytes("π ≈ 3.14"), true));
        Assert.Equal("π ≈ 3.14", TestExtern.HttpGet(url));
    }
}
