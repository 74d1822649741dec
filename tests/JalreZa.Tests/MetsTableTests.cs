/*
 * Loads the built-in METS table with pipe columns and CRLF rows, then checks code lookups, the NaN
 * fallback for an unknown code, and kcal from METS.
 */
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class MetsTableTests
    {
        [Fact]
        public void DefaultTableToKcal()
        {
            // Read as 008 WPF_SPORTS reads the file.
            var bag = new textbag();
            bag.set(SPORTS.METS.DEFAULT(), 0, 1, 0, "\r\n", "|", "=", "-");
            var mets = SPORTS.METS.codeTOmets_dictionary(bag, null);
            Assert.Equal(SPORTS.METS.codearr(bag).Count, mets.Count);
            Assert.Equal(7.0, SPORTS.METS.codeTOmets(bag, 4, double.NaN)); // jogging
            Assert.True(double.IsNaN(SPORTS.METS.codeTOmets(bag, 999, double.NaN)));
            // 420 is 7 × 1 × 60.
            Assert.Equal(420, SPORTS.METSCALC.metsTOkcal(mets[4], 1, 60).min, 6);
        }
    }
}
