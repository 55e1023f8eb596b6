/*
 * Checks that toDecimal writes a point and no grouping under both cultures, and that
 * parseaadecimal reads back that form and the culture's own two-decimal format.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace Punto_venta.Tests
{
    public class UtileriasTests
    {
        [Theory]
        [InlineData("en-US")]
        [InlineData("es-ES")]
        public void ToDecimalYParseaadecimalDanElMismoValorConAmbosSeparadores(string cultura)
        {
            CultureInfo antes = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo(cultura);
            try
            {
                Assert.Equal("1234567.89", Utilerias.toDecimal(1234567.89));
                Assert.Equal(1234567.89, Utilerias.parseaadecimal(Utilerias.toDecimal(1234567.89)));
                // N2 gives 1,234,567.89 under en-US and 1.234.567,89 under es-ES; both must parse
                // to the same value.
                Assert.Equal(1234567.89, Utilerias.parseaadecimal(1234567.89.ToString("N2")));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = antes;
            }
        }
    }
}
