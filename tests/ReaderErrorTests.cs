/*
 * Checks that PC/SC failures surface as PcscException whose message names the failing call and its
 * return code: when no readers are listed, when connecting to an unknown reader, and when a
 * command is sent before any connection.
 */
using Acs;
using Acs.Readers.Pcsc;
using Xunit;

namespace UsbNfcBasicDeviceProgramming.Tests
{
    public class ReaderErrorTests
    {
        [Fact]
        public void NoReadersThrows()
        {
            StandIn.SetReaders("");
            try
            {
                PcscException ex = Assert.Throws<PcscException>(() => PcscHelper.getAllReaders());
                Assert.Contains("SCardListReaders", ex.Message);
                Assert.Contains("0x8010002E", ex.Message);
            }
            finally
            {
                StandIn.SetReaders(null);
            }
        }

        [Fact]
        public void UnknownReaderThrowsAtConnect()
        {
            Acr1251U_1252U reader = new Acr1251U_1252U();
            reader.readerName = "No Such Reader";

            PcscException ex = Assert.Throws<PcscException>(() => reader.connectDirect());
            Assert.Contains("SCardConnect", ex.Message);
            Assert.Contains("0x80100009", ex.Message);
            // connectDirect established a context before SCardConnect failed, so disconnect
            // releases it. The test expects disconnect not to throw.
            reader.disconnect();
        }

        [Fact]
        public void ControlBeforeConnectingThrows()
        {
            // Without connectDirect the card handle is still IntPtr.Zero, and SCardControl
            // receives it as is.
            PcscException ex = Assert.Throws<PcscException>(() => new Acr1251U_1252U().getFirmwareVersion());
            Assert.Contains("SCardControl", ex.Message);
            Assert.Contains("0x80100003", ex.Message);
        }
    }
}
