/*
 * Tests analytics in two layers. AnalyticsClientTests runs the PostHog event client against a
 * local HttpListener. It checks that an event reaches the configured URL as JSON, or that nothing
 * arrives within three seconds when the connectivity host cannot be resolved. AnalyticsTests
 * builds the program's PostHogAnalyticsService from the shared application's services with a
 * recording IEventClient, so the events can be inspected without a network.
 */
using System.Net;
using System.Net.Sockets;
using AnalyticsClient;
using Microsoft.Extensions.DependencyInjection;
using PostHogClient.services;
using sollaren.Module.BusinessObjects;
using sollaren.Module.services;
using sollaren.Module.services.analytics;

namespace sollaren.Tests;

public class AnalyticsClientTests
{
    private static async Task<string?> TrackAndReceive(string connectivityHost)
    {
        // Binding to port 0 lets the OS choose a free port; stopping the probe frees that port for
        // the HttpListener.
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

        // The listener was started before TrackEvent, so a request that was already sent is still
        // returned here.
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
        // The .invalid top-level domain never resolves, so the client sees no connection.
        Assert.Null(await TrackAndReceive("no-such-host.invalid"));
    }
}

[Collection("app")]
public class AnalyticsTests(AppFixture fixture)
{
    private class RecordingClient : IEventClient
    {
        public List<(string Name, Dictionary<string, object> Properties)> Events { get; } = new();

        public void TrackEvent(string eventName, Dictionary<string, object> properties) => Events.Add((eventName, properties));
    }

    [Fact]
    public void The_program_builds_its_events_with_the_app_id_for_the_analytics_client()
    {
        var services = fixture.Application.ServiceProvider;
        var client = new RecordingClient();
        // ActivatorUtilities takes the recording client for the IEventClient parameter and the
        // other parameters from the container.
        var analytics = ActivatorUtilities.CreateInstance<PostHogAnalyticsService>(services, client);

        analytics.LogCreateObject<Invoice>();
        analytics.LogException(ExceptionKeyEnum.RegisterOrLoginFailed, new InvalidOperationException("weg"));

        Assert.Equal("Invoice", client.Events[0].Properties["objectName"]);
        Assert.Equal(("Exception", "RegisterOrLoginFailed", "weg"), (client.Events[1].Name, client.Events[1].Properties["key"], client.Events[1].Properties["message"]));
        var config = services.GetRequiredService<PostHogCommon>().GetConfig();
        // The config's DistinctId is expected to be the stored AppDistinctId.
        Assert.Equal(services.GetRequiredService<IUserConfigService>().Load(UserConfigKey.AppDistinctId, ""), config.DistinctId);
    }
}
