using System.Net;
using System.Net.Sockets;
using BRIVETIX.ApiClient;
using BrivetixApi;
using Microsoft.AspNetCore.Builder;

namespace BRIVETIX.Tests;

/// <summary>Starts the back-end stand-in on a free loopback port for one test class.</summary>
public class StandInFixture : IAsyncLifetime
{
    private WebApplication? _app;
    public string BaseUrl { get; private set; } = "";
    protected virtual string[] Settings => [];

    public async Task InitializeAsync()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        BaseUrl = $"http://127.0.0.1:{port}";
        _app = StandIn.Build(["--urls", BaseUrl, .. Settings]);
        await _app.StartAsync();
    }

    public virtual async Task DisposeAsync()
    {
        if (_app != null)
            await _app.DisposeAsync();
    }

    /// <summary>A client made the way a caller makes one.</summary>
    public IBrivetixApiClient Client() => BrivetixApiClientFactory.Create(BaseUrl);
}
