/*
 * Checks the SPORTS helpers: BMI both ways, target heart rate and its NaN cases, body-record dates
 * read back, and METS to kcal.
 */
using System.Globalization;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class SportsTests
    {
        [Fact]
        public void BmiFromWeightAndWeightFromBmi()
        {
            // 63.58 / 1.70² = 63.58 / 2.89 = 22.0.
            Assert.Equal(22.0, SPORTS.BMI.weightTObmi(170, 63.58), 2);
            Assert.Equal(63.58, SPORTS.BMI.bmiTOweight(22, 170), 2);
        }

        [Fact]
        public void TargetHeartRate()
        {
            // 120 fits (220 − 40 − 60) × 50% + 60, and a percent over 100 or a first argument of
            // 200 gives NaN.
            Assert.Equal(120, SPORTS.AEROBIC.percentTOgoalHR(60, 40, 50));
            Assert.True(double.IsNaN(SPORTS.AEROBIC.percentTOgoalHR(60, 40, 101)));
            Assert.True(double.IsNaN(SPORTS.AEROBIC.percentTOgoalHR(200, 40, 50)));
        }

        [Fact]
        public void BodyRecordDatesReadBack()
        {
            var d1 = new System.DateTime(2024, 5, 1, 7, 30, 0);
            var d2 = new System.DateTime(2024, 5, 2, 7, 0, 0);
            // Starting from an empty string, each add_date appends a row, and the dates come back
            // in order with their times.
            string csv = SPORTS.CALCSHEET.add_date("", d1, "女性", 160, 50, 12, 19.5, null);
            csv = SPORTS.CALCSHEET.add_date(csv, d2, "女性", 160, 49.5, 12, 19.3, null);
            Assert.Equal(new[] { d1, d2 }, SPORTS.CALCSHEET.csvTOdaysarr(csv, null));
        }

        [Fact]
        public void MetsToKcal()
        {
            // Min is 4 × 0.5 × 60 = 120, and max is 5% higher at 126.
            minmaxdbl kcal = SPORTS.METSCALC.metsTOkcal(4, 0.5, 60);
            Assert.Equal(120, kcal.min, 6);
            Assert.Equal(126, kcal.max, 6);
            CultureInfo before = CultureInfo.CurrentCulture;
            // The culture is pinned because the formatted number depends on it.
            CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
            try
            {
                Assert.Equal("120.00～126.00kcal", kcal.minmax(2, "kcal"));
            }
            finally
            {
                CultureInfo.CurrentCulture = before;
            }
        }
    }
}
