// Stand-in for the API server, its sign-in service and the VPN servers' end: it serves what data.json
// holds and, for each service on a loopback host, accepts and holds TCP connections on its port.
using System.Net;
using System.Net.Sockets;
using System.Text.Json;

namespace ApiServer;

public static class ApiStub
{
    public static async Task Main(string[] args)
    {
        var urls = Array.IndexOf(args, "--urls");
        var app = await StartAsync(urls >= 0 ? args[urls + 1] : "http://127.0.0.1:5080", Path.Combine(AppContext.BaseDirectory, "data.json"));
        await app.WaitForShutdownAsync();
    }

    /// <summary>Starts the stand-in on the given URL (port 0 picks a free one; see app.Urls).</summary>
    public static async Task<WebApplication> StartAsync(string url, string dataFile)
    {
        var data = JsonSerializer.Deserialize<StubData>(File.ReadAllText(dataFile), JsonSerializerOptions.Web)!;
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();

        app.MapPost("/login", (LoginRequest login) => data.Users.Any(u => u.Id == login.UserId && u.Password == login.Password)
            ? Results.Json(new { data = login.UserId })
            : Results.Json(new { data = (string?)null }, statusCode: 401));
        app.MapGet("/notices", () => new { data = data.Notices.Select(n => n with { Content = null }) });
        app.MapGet("/notices/{id:int}", (int id) => data.Notices.FirstOrDefault(n => n.Id == id) is { } notice
            ? Results.Json(new { data = notice })
            : Results.Json(new { data = (Notice?)null }, statusCode: 404));
        app.MapGet("/services", () => new { data = data.Services });

        foreach (var service in data.Services.Where(s => IPAddress.TryParse(s.Host, out var ip) && IPAddress.IsLoopback(ip)))
        {
            var listener = new TcpListener(IPAddress.Parse(service.Host), service.Port);
            listener.Start();
            app.Lifetime.ApplicationStopping.Register(listener.Stop);
            _ = HoldAsync(listener);
        }
        await app.StartAsync();
        return app;
    }

    private static async Task HoldAsync(TcpListener listener)
    {
        var held = new List<TcpClient>();
        try
        {
            while (true)
                held.Add(await listener.AcceptTcpClientAsync());
        }
        catch (SocketException)
        {
            held.ForEach(c => c.Dispose());
        }
        catch (ObjectDisposedException)
        {
            held.ForEach(c => c.Dispose());
        }
    }
}

public record StubData(List<User> Users, List<Notice> Notices, List<Service> Services);
public record User(string Id, string Password);
public record Notice(int Id, string Title, string? Content, string RegDate);
public record Service(int Id, string Name, string Host, int Port);
public record LoginRequest(string UserId, string Password);
