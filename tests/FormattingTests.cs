/*
 * Pins down how PGMethods.GetConvertedObject turns raw report values into display text, and how
 * ConvertToRe scales amounts into two or four decimals. Value cases are selected by numeric column
 * id together with a segment, and named cases by column name. Each input is asserted against its
 * expected string.
 */
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class FormattingTests
    {
        [Theory]
        [InlineData(11, 0, "1", "B")]
        [InlineData(11, 0, "2", "S")]
        [InlineData(18, 0, "0", "")]
        [InlineData(33, 0, "01 jan 2020", "NA")]
        [InlineData(33, 256, "25DEC2026", "NA")]
        [InlineData(34, 0, "0", "NA")]
        [InlineData(35, 0, "XX", "NA")]
        [InlineData(993, 0, "12.5", "12.50")]
        [InlineData(5040, 0, "2", "PO-MKT")]
        [InlineData(13, 16384, "7", "0")]
        [InlineData(999, 0, " text ", "text")]
        public void NumericColumnsAreConvertedByTheirRule(int intColumnId, int intSegmentId, string strValue, string strExpected)
        {
            // The first flag selects lookup by numeric id rather than by name. Every other
            // argument stays fixed, so only column, segment and value vary. For example, 993 turns
            // "12.5" into "12.50", and 999 trims " text " to "text".
            Assert.Equal(strExpected, PGMethods.GetConvertedObject(true, false, intColumnId, string.Empty, string.Empty, intSegmentId, strValue, "0", "1", "1", string.Empty));
        }

        [Fact]
        public void StrikeOfCurrencyOptionsHasFourDecimals()
        {
            Assert.Equal("73.5000", PGMethods.GetConvertedObject(true, false, 34, string.Empty, "OPTCUR", 1024, "7350", "0", "1", "1", string.Empty));
            // With the second flag set, the raw value carries two more digits: 7350 and 735000
            // both come out as 73.5000.
            Assert.Equal("73.5000", PGMethods.GetConvertedObject(true, true, 34, string.Empty, "OPTCUR", 1024, "735000", "0", "1", "1", string.Empty));
        }

        [Fact]
        public void NamedColumnsAreConvertedByTheirRule()
        {
            Assert.Equal("SPO-LMT", PGMethods.GetConvertedObject(false, false, 0, "Misc", string.Empty, 0, "3", "0", "1", "1", string.Empty));
            // An empty value under the name Misc gives null, not an empty string.
            Assert.Null(PGMethods.GetConvertedObject(false, false, 0, "Misc", string.Empty, 0, string.Empty, "0", "1", "1", string.Empty));
            Assert.Equal("PENDING", PGMethods.GetConvertedObject(false, false, 0, "sStatus", string.Empty, 0, "PENDING ", "0", "1", "1", string.Empty));
        }

        [Fact]
        public void ConvertToReScalesBySegmentAndLocator()
        {
            // Empty or non-numeric input gives "0.00". The divisor follows the segment: 12345 /
            // 100 = 123.45 for the default and for 16, 123450 / 10000 = 12.3450 for 1024, and
            // 12345000 / 10^7 = 1.2345 for 2048. A locator of 10000 with segment 1 still gives
            // 123.45.
            Assert.Equal("123.45", PGMethods.ConvertToRe("12345"));
            Assert.Equal("0.00", PGMethods.ConvertToRe(string.Empty));
            Assert.Equal("0.00", PGMethods.ConvertToRe("abc"));
            Assert.Equal("12.3450", PGMethods.ConvertToRe("123450", 1024, "0"));
            Assert.Equal("123.45", PGMethods.ConvertToRe("12345", 16, "0"));
            Assert.Equal("1.2345", PGMethods.ConvertToRe("12345000", 2048, "0"));
            Assert.Equal("123.45", PGMethods.ConvertToRe("12345", 1, "10000"));
        }
    }
}
