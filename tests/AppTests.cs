using System.Net;
using System.Net.WebSockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace TerminalClient.Tests
{
    /// <summary>
    /// Runs the pages and the /ws shell back end through the app as Program joins it.
    /// </summary>
    public class AppTests(WebApplicationFactory<Program> factory) : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient client = factory.CreateClient();

        [Fact]
        public async Task WaitingPagesShowTheirNoticeInsideTheLayout()
        {
            var connect = await client.GetStringAsync("/Connect");
            var connectAs = await client.GetStringAsync("/ConnectAs");

            Assert.Contains("<title>Terminal Client</title>", connect + connectAs);
            Assert.Contains("Connecting ... please wait ...", connect);
            Assert.Matches("alert-primary\" role=\"alert\">\\s+Connecting...", connectAs);
        }

        [Fact]
        public async Task IndexHandsThePageItsConnectionAndMinuiLeavesOutTheRest()
        {
            var page = await client.GetStringAsync("/");
            var minui = await client.GetStringAsync("/?minui=true");
            var id = new Regex("/ws\\?connectionId=([0-9a-f-]{36})'");

            Assert.NotEqual(id.Match(page).Groups[1].Value, id.Match(minui).Groups[1].Value);
            Assert.Contains("\"" + Environment.MachineName + "\", absDataUrl", page);
            Assert.Contains("from \"/js/Application.js\"", page);
            (await client.GetAsync("/js/Application.js")).EnsureSuccessStatusCode();
            Assert.Contains("btnReset", page);
            Assert.DoesNotContain("btnReset", minui);
            Assert.DoesNotContain("alert_placeholder", minui);
        }

        [Fact]
        public async Task EachSocketGetsAShellOfItsOwnThatClosesOnExit()
        {
            Assert.Equal(HttpStatusCode.BadRequest, (await client.GetAsync("/ws")).StatusCode);

            await Run("V=set; echo \"[${V:-unset}]\"", "[set]");
            var second = await Run("echo \"[${V:-unset}]\"", "[unset]");
            await Run("exit", "(closed)", second);
        }

        private async Task<WebSocket> Run(string command, string until, WebSocket socket = null)
        {
            socket ??= await factory.Server.CreateWebSocketClient().ConnectAsync(new Uri("ws://localhost/ws"), default);
            await socket.SendAsync(Encoding.UTF8.GetBytes(command + "\r"), WebSocketMessageType.Text, true, default);
            var output = "";
            var buffer = new byte[4096];
            while (!output.Contains(until))
            {
                var received = await socket.ReceiveAsync(buffer, new CancellationTokenSource(10000).Token);
                output += received.MessageType == WebSocketMessageType.Close ? "(closed)" : Encoding.UTF8.GetString(buffer, 0, received.Count);
            }
            return socket;
        }
    }
}
