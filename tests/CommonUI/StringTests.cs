using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Xunit;

namespace Tests.CommonUI
{
    public class StringTests
    {
        // Parsing and formatting of config texts, widths and colour codes.
        [Fact]
        public void ParsesAndFormats()
        {
            Assert.Equal(new[] { 1, 2, 3 }, StringUtils.ParseIntArray("1,2,3"));
            Assert.Null(StringUtils.ParseIntArray("1,,2"));
            Assert.Equal(new[] { 12, 7 }, StringUtils.ParseIntArrayFirst("{12,34};{7,1}"));
            Assert.Equal(new List<int> { 3, 1 }, StringUtils.ParseIntList("3,1,3", true));
            Assert.Equal(new List<int> { 3 }, StringUtils.ParseIntList("3,x,4"));
            Assert.Equal(new[] { "", "a", "b", "" }, StringUtils.ParseString("{a,b}"));
            Assert.Equal("4,5", StringUtils.FormatIntArray(new[] { 4, 5 }));
            Assert.Equal("a,b", StringUtils.ParseListToString(StringUtils.UnitqueList(new List<string> { "a", "", "b", "a" })));
            Assert.Equal(new float[] { 30, 20 }, "ab三国\nc".StringWidth(10));
            Assert.Equal(0xFF8000FFu, ColorUtil.toRGBA(255, 128, 0, 255));
        }

        // Mended slips (StringUtils.cs:96 and :129): a double's parsing and display do not depend on
        // the culture; money is grouped in the player's.
        [Fact]
        public void DoubleDisplayIgnoresCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                // A culture with a ',' point and '.' groups, as German; made here, so that it
                // needs no culture data on the machine.
                CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
                comma.NumberFormat.NumberDecimalSeparator = ",";
                comma.NumberFormat.NumberGroupSeparator = ".";
                Thread.CurrentThread.CurrentCulture = comma;
                Assert.Equal("2", StringUtils.FormatDoubleDisplay(2.0));
                Assert.Equal("1.5", StringUtils.FormatDoubleDisplay(1.5));
                Assert.Equal("0.33", StringUtils.FormatDoubleDisplay(1 / 3.0));
                Assert.Equal(new[] { 1.5, -2 }, StringUtils.ParseNumberArray("1.5,-2"));
                Assert.Equal("1.234.567", StringUtils.FormatMoney(1234567));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
