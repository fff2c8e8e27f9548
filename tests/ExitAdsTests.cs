/*
 * Starts the Python server script from the stubs folder on a free loopback port with five
 * generated campaigns, and points the example at it. The first test checks the game output and the
 * server's printed request log. Campaigns are fetched once, their images and links are kept across
 * a menu reload, and each click is posted. The second test aims at a port where nothing listens
 * and checks that errors are logged while play goes on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;
using static Example;

/// <summary>The exit ads through the example's menu scene, against the exit-ads server stand-in.</summary>
public class ExitAdsTests
{
    static int FreePort()
    {
        // Binding to port 0 lets the OS pick an unused port. Stopping the listener frees it for
        // the server, or leaves it closed in the second test.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    [Fact]
    public void ExitAdsAreFetchedOnceKeptAndReportTheirClicks()
    {
        var root = AppContext.BaseDirectory;
        // Walks up from the build output until a directory holds stubs/exit_ads_server.py.
        // TrimEnd('/') makes GetDirectoryName step up a level rather than only strip the trailing
        // slash.
        while (!File.Exists(Path.Combine(root, "stubs", "exit_ads_server.py")))
            root = Path.GetDirectoryName(root.TrimEnd('/'));
        var campaigns = Path.GetTempFileName();
        // Campaign n gets id n, creative "cr"+n and an image named 10n x n. For example, campaign
        // 3 gives "30x3", which is the "Sprite 30x3" checked below. The doubled braces write a
        // literal {server} into the file.
        File.WriteAllText(campaigns, "[" + string.Join(",", Enumerable.Range(1, 5).Select(n =>
            $"{{\"id\": {n}, \"title\": \"t{n}\", \"state\": \"on\", \"link\": \"https://ads.test/{n}\", \"creative\": \"cr{n}\", \"image\": \"{{server}}/image/{10 * n}x{n}.png\"}}")) + "]");
        int port = FreePort();
        var start = new ProcessStartInfo("python3", $"{Path.Combine(root, "stubs", "exit_ads_server.py")} {port} {campaigns} g7") { RedirectStandardOutput = true };
        using var server = Process.Start(start);
        // Polls up to 100 times at 50 ms, about five seconds, until the server accepts a
        // connection.
        for (int i = 0; i < 100 && !Connects(port); i++)
            Thread.Sleep(50);

        var output = Play("load menu; wait 0.2; show SpriteSaver; show ExitAd3; click ExitAd2; wait 0.1; show ExitAds; load menu; wait 0.2; show ExitAd4; click ExitAd4; wait 0.1", null, "http://127.0.0.1:" + port);
        // The server is killed first because ReadToEnd returns only at the end of its output
        // stream.
        server.Kill();
        var requests = server.StandardOutput.ReadToEnd();

        Assert.Contains("s1=Sprite 10x1 s2=Sprite 20x2 s3=Sprite 30x3 s4=Sprite 40x4 s5=Sprite 50x5 s1Link=https://ads.test/1 s2Link=https://ads.test/2 s3Link=https://ads.test/3 s4Link=https://ads.test/4 s5Link=https://ads.test/5", output);
        Assert.Equal(new[] { "Image: sprite=Sprite 30x3", "Image: sprite=Sprite 40x4" }, Shown(output, "Image:"));
        Assert.Contains("MenuManager: rang=2", output);
        Assert.Contains("OpenURL https://ads.test/2", output);
        Assert.Contains("POST /click creativeId=cr2 requestFrom=android", requests);
        Assert.Contains("POST /click creativeId=cr4 requestFrom=android", requests);
        Assert.Contains("userType=1", requests);
        // Two menu loads give two userdata posts but only one campaign post, which shows the
        // campaigns are fetched once.
        Assert.Equal((2, 1), (Count(requests, "POST /userdata"), Count(requests, "POST /campaign gameId=g7 requestFrom=android")));
    }

    [Fact]
    public void WithTheServerDownTheErrorsAreLoggedAndPlayGoesOn()
    {
        // The freshly released port has no listener, so each request fails; two error lines are
        // expected, and the sprite slot stays null.
        var output = Play("load menu; wait 0.2; show SpriteSaver", null, "http://127.0.0.1:" + FreePort());
        Assert.Equal(2, Count(output, "Some Errors Here !"));
        Assert.Contains("Sprite_Saver: s1=null", output);
    }

    /// <summary>
    /// Returns true once a TCP connection succeeds and false on the SocketException from a refused
    /// connect.
    /// </summary>
    static bool Connects(int port)
    {
        try
        {
            using var client = new TcpClient("127.0.0.1", port);
            return true;
        }
        catch (SocketException)
        {
            return false;
        }
    }
}
