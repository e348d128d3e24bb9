using System.Net;
using System.Net.Sockets;
using AnalyticsClient;
using PostHogClient.services;

namespace sollaren.Tests;

public class AnalyticsClientTests
{
    private static async Task<string?> TrackAndReceive(string connectivityHost)
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();

        var common = new PostHogCommon();
        common.Initialize(new PostHogConfig { Url = $"http://127.0.0.1:{port}/capture/", ApiKey = "key", DistinctId = "user-1" });
        new PostHogEventClient(common, new ConnectionStatusClient(connectivityHost))
            .TrackEvent("invoice_sent", new Dictionary<string, object> { ["count"] = 2 });

        var context = listener.GetContextAsync();
        if (await Task.WhenAny(context, Task.Delay(3000)) != context)
            return null;
        using var body = new StreamReader(context.Result.Request.InputStream);
        var json = await body.ReadToEndAsync();
        context.Result.Response.Close();
        return json;
    }

    [Fact]
    public async Task An_event_is_posted_to_the_configured_url()
    {
        var json = await TrackAndReceive("localhost");

        Assert.NotNull(json);
        Assert.Contains("\"event\":\"invoice_sent\"", json);
        Assert.Contains("\"distinct_id\":\"user-1\"", json);
        Assert.Contains("\"api_key\":\"key\"", json);
    }

    [Fact]
    public async Task An_event_is_dropped_without_a_connection()
    {
        Assert.Null(await TrackAndReceive("no-such-host.invalid"));
    }
}
