/*
 * Starts with no stored settings, as a first run does, so App accepts the disclaimer and the
 * default ports 6069 and 6070 are used.
 */
using Xunit;

namespace ScanMELVINEX.Tests
{
    public class FirstStartTests
    {
        [Fact]
        public void FirstStartAcceptsDisclaimerAndListensOnLoopback()
        {
            using (var app = new App())
            {
                Assert.Equal("https://scantxm.scanner-vendor.example/?CONNECTTOPC:3000:127.0.0.1:6069:6070:True:False", app.ControlText("textBoxQRCode"));
                Assert.Equal("pong", App.Send(6069, "Ping\r"));
            }
        }
    }
}
