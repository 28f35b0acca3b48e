/*
 * Unit checks for the text parsers and Module1's byte helpers: key-value lines, voltage reports
 * read through a raw pointer, the 16-bit checksum in pointer and array forms, and division
 * truncated to a byte.
 */
using System.Collections.Generic;
using System.Text;
using Xunit;

namespace VCP.Tests
{
    public unsafe class ParserTests
    {
        [Fact]
        public void KVParserReadsNameValueLines()
        {
            // The line without a colon is skipped, and only the first word after the colon is
            // kept, so "17 dBm" yields "17".
            Dictionary<string, string> values = new KVParser().parse("IMEI: 356938035643809\r\nFW:2.41\r\nno value here\r\nGSM: 17 dBm\r\n");

            Assert.Equal(3, values.Count);
            Assert.Equal("356938035643809", values["IMEI"]);
            Assert.Equal("2.41", values["FW"]);
            Assert.Equal("17", values["GSM"]);

            values = new KVParser().parse("GSM: 17 dBm\nGSM: 19 dBm\n");
            Assert.Equal("19", values["GSM"]);
        }

        [Fact]
        public void VoltageParserFillsTheNamedFields()
        {
            volt_info_str volts = new volt_info_str();
            volts.vbatVolt = 4100;
            // The parser gets only a pointer and no length, so the trailing \0 marks the end of
            // the text.
            byte[] report = Encoding.ASCII.GetBytes("AIN1:1200\nVin:24000\nVin:24100\nVchrg:13\nAIN2:high\nIN_GPS:3300\n\0");

            fixed (byte* text = report)
            {
                new VoltageParser().parse(&volts, text);
            }

            Assert.Equal(1200, volts.ain1Volt);
            // Vin appears twice in the report, and the later 24100 wins.
            Assert.Equal(24100, volts.vinVolt);
            Assert.Equal(13, volts.vchrgVolt);
            Assert.Equal(3300, volts.vinGpsVolt);
            // No Vbat line is present, so the preset 4100 survives, and the non-numeric AIN2 value
            // ends as 0.
            Assert.Equal(4100, volts.vbatVolt);
            Assert.Equal(0, volts.ain2Volt);
        }

        [Fact]
        public void ChecksumsAreCrc16Kermit()
        {
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            fixed (byte* p = data)
            {
                // 0x2189 is the standard CRC-16/KERMIT check value for "123456789".
                Assert.Equal(0x2189, Module1.crc_16(p, 9));
                Assert.Equal(0, Module1.crc_16(p, 0));
            }
            Assert.Equal(0x2189, Module1.crc16(data, 9));
            Assert.Equal(0, Module1.crc16(data, 0));
        }

        [Fact]
        public void DivisionTruncatesToAByte()
        {
            Assert.Equal(3, Module1.div_no_modulus(17, 5));
            // 300 / 1 does not fit a byte, so it truncates to 300 - 256 = 44.
            Assert.Equal(44, Module1.div_no_modulus(300, 1));
        }
    }
}
