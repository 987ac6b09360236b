using System.Net.WebSockets;
using Microsoft.Extensions.FileProviders;
using Porta.Pty;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();

var app = builder.Build();
app.UseStaticFiles();
app.UseStaticFiles(new StaticFileOptions
{
    FileProvider = new PhysicalFileProvider(Path.Combine(app.Environment.ContentRootPath, "node_modules")),
    RequestPath = "/lib"
});
app.UseWebSockets();
app.Map("/ws", async context =>
{
    if (!context.WebSockets.IsWebSocketRequest)
    {
        context.Response.StatusCode = 400;
        return;
    }
    using var shell = await PtyProvider.SpawnAsync(new PtyOptions
    {
        Name = context.Request.Query["connectionId"],
        App = OperatingSystem.IsWindows() ? "cmd.exe" : "/bin/bash",
        Cols = 80,
        Rows = 24,
        Cwd = Environment.CurrentDirectory
    }, context.RequestAborted);
    using var socket = WebSocketStream.Create(await context.WebSockets.AcceptWebSocketAsync(), WebSocketMessageType.Binary, ownsWebSocket: true);
    await Task.WhenAny(shell.ReaderStream.CopyToAsync(socket), socket.CopyToAsync(shell.WriterStream));
    shell.Kill();
});
app.MapRazorPages();
app.Run();
