using Xunit;

namespace ScanMELVINEX.Tests
{
    /// <summary>
    /// Rules of Main that the jobs rest on and that the window tests can't show under Mono.
    /// </summary>
    public class MainTests
    {
        [Fact]
        public void SendKeysCharactersAreTypedLiterally()
        {
            Assert.Equal("a{+}b{(}1{)}{%}{^}{~}{{}x{}}{[}{]}{ENTER}c{TAB}d{ENTER}", Main.RemarkControlCharacters("a+b(1)%^~{x}[]\r\nc\td\n"));
        }
    }
}
