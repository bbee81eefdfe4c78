using System;
using System.Text;
using Xunit;

namespace SolneRix.Tests
{
    public class TabelloneTests
    {
        [Fact]
        public void WriteStringTCP_CorniceDelTabellone()
        {
            // The payload sits between 0x02 and 0x03, after a fixed ten-byte header.
            byte[] atteso = { 0, 0, 0, 0, 0, 1, 0xFF, 0xFF, 0xFF, 0xFF, 0x02, (byte)'W', (byte)'0', (byte)'5', (byte)'4', (byte)'0', 0x03, 0x04 };
            Assert.Equal(atteso, TabelloneChina.WriteStringTCP("W0540"));
            // Null input yields two zero bytes instead of a frame.
            Assert.Equal(new byte[2], TabelloneChina.WriteStringTCP(null));
        }

        [Fact]
        public void HexSum_SommaCon0x30SoloByteBasso()
        {
            // 0x30 + 0x41 + 0x42 = 0xB3.
            Assert.Equal(0xB3, TabelloneChina.HexSum(Encoding.ASCII.GetBytes("AB")));
            // 0x30 + 0xC2 + 0xC1 = 0x1B3
            Assert.Equal(0xB3, TabelloneChina.HexSum(new byte[] { 0xC2, 0xC1 }));
            // addByteToArray returns a new array: true prepends, false appends, and the input is
            // left as it was.
            byte[] originale = { 1, 2 };
            Assert.Equal(new byte[] { 9, 1, 2 }, TabelloneChina.addByteToArray(true, originale, 9));
            Assert.Equal(new byte[] { 1, 2, 9 }, TabelloneChina.addByteToArray(false, originale, 9));
            Assert.Equal(new byte[] { 1, 2 }, originale);
        }

        [Fact]
        public void PortaSerialeAssente_InitComFalsoEScrittureDanno1()
        {
            // With no port, every write returns 1 instead of throwing.
            TabelloneChina.UART = null;
            Assert.Equal(1, TabelloneChina.WriteString("W0000"));
            Assert.Equal(1, TabelloneChina.CloseCom());
            // A path that cannot exist, so InitCom must fail.
            TabelloneChina.ComPort = "/dev/solnerix_nessuna_porta";
            Assert.False(TabelloneChina.InitCom());
            Assert.Equal(1, TabelloneChina.StartTab());
            Assert.Equal(1, TabelloneChina.AzzeraContatore());
            Assert.Equal(1, TabelloneChina.WriteString_V2("D000000"));
            Assert.Equal(1, TabelloneChina.WriteStringOra(new string('0', 60)));
            // UART is static; it is reset so later tests start without a port.
            TabelloneChina.UART = null;
        }
    }
}
