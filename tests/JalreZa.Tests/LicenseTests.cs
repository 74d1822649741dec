using System.Linq;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void TheFirst23SerialsCoverTheFourTiers()
        {
            // 006's purchase loop draws from serials 1..23 (at least) until it has one code of each tier.
            var codes = LICENSE.通し番号から第１コード();
            var days = LICENSE.第１コードから有効日数(-1);
            var tiers = Enumerable.Range(1, 23).Select(i => days[codes[i.ToString()]]).Distinct().OrderBy(d => d);
            Assert.Equal(new[] { -1, 1, 180, 365 }, tiers);
            Assert.Equal(int.MaxValue, LICENSE.第１コードからそのライセンスキーの有効日数()[codes["4"]]);
            LICENSE.試験用();
            Assert.False(LICENSE.第１コードと第２コードの整合性(codes["4"], codes["4"]));
            Assert.False(LICENSE.入力された第２コードからコード整合の有無(codes["1"], "0000-0000"));
        }
    }
}
