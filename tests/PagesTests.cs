using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace TerminalClient.Tests
{
    /// <summary>
    /// Renders the pages through the app's own layout.
    /// </summary>
    public class PagesTests : IClassFixture<WebApplicationFactory<Program>>
    {
        private readonly HttpClient client;

        public PagesTests(WebApplicationFactory<Program> factory)
        {
            client = factory.CreateClient();
        }

        [Fact]
        public async Task WaitingPagesShowTheirNoticeInsideTheLayout()
        {
            var connect = await client.GetStringAsync("/Connect");
            var connectAs = await client.GetStringAsync("/ConnectAs");

            Assert.Contains("Connecting ... please wait ...", connect);
            Assert.Contains("alert alert-primary", connectAs);
            Assert.Contains("Connecting...", connectAs);
            Assert.All(new[] { connect, connectAs }, page => Assert.Contains("<title>Terminal Client</title>", page));
            Assert.Contains("bootstrap.min.css", connect);
        }
    }
}
