/*
 * Runs YAdsController as the engine would, against a local HTTP listener whose reply each test
 * chooses, and checks which calls reach AndroidActivity. The tests expect a good reply to set the
 * show rates and the banner refresh delay, and a failed reply to leave every rate at 100. They
 * also expect the package name to pick the channel in the query, and the Android result message to
 * drive the banner flags.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

/// <summary>
/// All of these share YAdsController's static rates and flags, so they stay in one class, which
/// xunit does not run in parallel.
/// </summary>
public class YAdsControllerTests
{
    private static readonly string serverUrl = "http://127.0.0.1:" + FreePort();
    private static readonly HttpListener listener = new HttpListener();
    private static string reply;
    private static string lastQuery;

    static YAdsControllerTests()
    {
        listener.Prefixes.Add(serverUrl + "/");
        listener.Start();
        // Answers each request with whatever reply holds at that moment and records its query; the
        // loop runs for the rest of the run.
        Task.Run(() =>
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                // Set before the body is sent, so it is in place by the time the client gets the
                // reply.
                lastQuery = context.Request.Url.Query;
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        });
    }

    private static int FreePort()
    {
        // Port 0 lets the system choose a free port, which is released again for the caller to
        // use.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    /// <summary>
    /// Does what the engine does: an object named YmSDK with the controller on it, then Start.
    /// </summary>
    private static GameObject StartController(string serverReply, string url = null, string packageName = "com.example.racing")
    {
        // Set before Start, because the request to the server is made during Start.
        reply = serverReply;
        AndroidActivity.packageName = packageName;
        GameObject sdk = new GameObject("YmSDK");
        sdk.AddComponent<YAdsController>().adServerUrl = url ?? serverUrl;
        sdk.SendMessage("Start");
        return sdk;
    }

    private static void ShowEachAd()
    {
        YAdsController.ShowInsert(1, "test");
        YAdsController.ShowVideo(1, "test");
        YAdsController.ShowBanner();
    }

    [Fact]
    public void GoodReplySetsRatesAndBannerTime()
    {
        AndroidActivity.calls.Clear();
        // With this reply, the expected calls show 60000 as the banner refresh delay, the insert
        // skipped and the video shown.
        StartController("0,100,0,30,30;700;60000");

        ShowEachAd();

        Assert.Equal(new[] { "setBannerRefreshDelay(60000)", "showReward(0)" }, AndroidActivity.calls);
    }

    [Theory]
    [InlineData("-1", false)]
    [InlineData("80,50;700", false)]
    [InlineData("0,0,0,0,0;700;60000", true)]
    public void FailedReplyLeavesEveryRateAt100(string serverReply, bool serverDown)
    {
        // Primes every rate to 0, so any rate that the failed reply left alone would stop its ad
        // from showing.
        StartController("0,0,0,0,0;700;60000");
        // When serverDown is true, the URL is a fresh free port with nothing listening, so the
        // request itself fails.
        StartController(serverReply, serverDown ? "http://127.0.0.1:" + FreePort() : null);
        AndroidActivity.calls.Clear();

        ShowEachAd();

        Assert.Equal(new[] { "showChap(0)", "showReward(0)", "showBanner(0)" }, AndroidActivity.calls);
    }

    [Theory]
    [InlineData("com.example.racing.vivo", "channel=1001&")]
    [InlineData("com.example.racing.nearme.gamecenter", "channel=1003&")]
    [InlineData("com.example.racing", "channel=&")]
    public void PackageNameGivesTheChannel(string packageName, string channel)
    {
        StartController("-1", null, packageName);

        Assert.Contains(channel, lastQuery);
    }

    [Fact]
    public void RateNeverPassesAt0AndAlwaysAt100()
    {
        // Rate draws at random, so the loop repeats to make a slip at either boundary nearly
        // certain to show.
        for (int i = 0; i < 1000; i++)
        {
            Assert.False(YAdsController.Rate(0));
            Assert.True(YAdsController.Rate(100));
        }
    }

    [Fact]
    public void InsertTypes2And5ShowFullVideo()
    {
        StartController("-1");
        AndroidActivity.calls.Clear();

        YAdsController.ShowInsert(2, "test");
        YAdsController.ShowInsert(5, "test");
        YAdsController.ShowInsert(3, "test");
        YAdsController.ShowToast("hello");
        YAdsController.Exit();

        Assert.Equal(new[] { "fullVideowin(0)", "fullVideowin(0)", "showChap(0)", "ShowToast(hello)", "quit()" }, AndroidActivity.calls);
    }

    [Fact]
    public void BannerFlagsFollowShowCloseAndTheAndroidResult()
    {
        GameObject sdk = StartController("-1");

        YAdsController.ShowBanner();
        Assert.True(YAdsController.IsShowBanner);
        Assert.False(YAdsController.WillShow);

        // Without the trailing success, the flags stay as ShowBanner left them.
        sdk.SendMessage("AndroidSdkResult", "BANNER closed 200");
        Assert.True(YAdsController.IsShowBanner);
        Assert.False(YAdsController.WillShow);

        sdk.SendMessage("AndroidSdkResult", "BANNER closed 200 success");
        Assert.False(YAdsController.IsShowBanner);
        Assert.True(YAdsController.WillShow);

        YAdsController.ShowBanner();
        YAdsController.CloseBanner();
        Assert.False(YAdsController.IsShowBanner);
        Assert.Contains("closeBannerAd()", AndroidActivity.calls);
    }
}
