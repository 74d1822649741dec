using System;
using System.Linq;
using System.Text.RegularExpressions;
using JalreZa;
using Xunit;
using R = JalreZa.METABOLIC.metabolicResult;

namespace JalreZa.Tests
{
    /// <summary>The formula calculators and GENERIC's string helpers.</summary>
    public class CalculatorTests
    {
        [Fact]
        public void MetabolicLimitsAndTheCount()
        {
            Assert.Equal(R.yes, METABOLIC.Waist_to_metabo("だん性", 85, R.error));
            Assert.Equal(R.no, METABOLIC.Waist_to_metabo("だん性", 84.9, R.error));
            Assert.Equal(R.no, METABOLIC.Waist_to_metabo("女性", 89.9, R.error));
            Assert.Equal(R.yes, METABOLIC.triglyceride_to_metabo(150, R.error));
            Assert.Equal(R.no, METABOLIC.triglyceride_to_metabo(149.9, R.error));
            Assert.Equal(R.yes, METABOLIC.HDLcholesterol_to_metabo(39.9, R.error));
            Assert.Equal(R.no, METABOLIC.HDLcholesterol_to_metabo(40, R.error));
            Assert.Equal(R.yes, METABOLIC.BloodPressure_to_metabolic(true, 85, R.error));
            Assert.Equal(R.no, METABOLIC.BloodPressure_to_metabolic(false, 129, R.error));
            Assert.Equal(R.yes, METABOLIC.FastingBloodSugar_to_metabolic(110, R.error));
            Assert.Equal(R.no, METABOLIC.FastingBloodSugar_to_metabolic(109, R.error));
            Assert.Equal(R.error, METABOLIC.FastingBloodSugar_to_metabolic(double.NaN, R.error));
            Assert.Equal(R.yes, METABOLIC.isMetabolic(R.yes, true, R.yes, R.no, R.no, R.yes, R.no, R.error));
            Assert.Equal(R.maybe, METABOLIC.isMetabolic(R.yes, true, R.yes, R.yes, R.no, R.no, R.no, R.error));
            Assert.Equal(R.no, METABOLIC.isMetabolic(R.no, true, R.yes, R.yes, R.yes, R.yes, R.yes, R.error));
        }

        [Theory]
        [InlineData(1)]
        [InlineData(5)]
        [InlineData(50)]
        public void CardUniThereAndBack(int poke)
        {
            // the int casts drop the fraction, so the way back may land one below
            Assert.InRange(CardUni.Ui1501_6_ATK_yugiTOpoke(CardUni.Ui1501_5_ATK_pokeTOyugi(poke, 0), 0), poke - 1, poke);
            Assert.InRange(CardUni.Ui1501_22_ATK_yugiTOpoke(CardUni.Ui1501_21_ATK_pokeTOyugi(poke, 0), 0), poke - 1, poke);
            Assert.InRange(CardUni.Ui1501_9_DEF_yugiTOpoke(CardUni.Ui1501_11_DEF_pokeTOyugi(poke, 0), 0), poke - 1, poke);
            Assert.InRange(CardUni.Ui1501_25_DEF_yugiTOpoke(CardUni.Ui1501_27_DEF_pokeTOyugi(poke, 0), 0), poke - 1, poke);
            Assert.Equal(-7, CardUni.Ui1501_9_DEF_yugiTOpoke(0, -7));
        }

        [Fact]
        public void FxSpreadLotsAndMargin()
        {
            Assert.Equal(0.03m, FX.spread(sell: 150.00m, buy: 150.03m));
            Assert.Equal(20000m, FX.LOTtoPAIR(lot: 2, onelot: 10000));
            Assert.Equal(20000m, FX.ロット数から通貨数(onelot: 10000, lot: 2));
            Assert.Equal(60000m, FX.必要証拠金(currencyLtoR: 150, currencyCount: 10000, leverage: 25, err: -1));
            Assert.Equal(-1m, FX.必要証拠金(150, 10000, 0, -1));
        }

        [Fact]
        public void TrumpDealHoldsEveryCardOnce()
        {
            var deck = TRUMP.カードを配る(2);
            Assert.Equal(54, deck.Count);
            Assert.Equal(2, deck.Count(c => c.isJoker));
            var cards = deck.Where(c => !c.isJoker).Select(c => (c.number.Value, c.suit.Value)).ToList();
            Assert.Equal(52, cards.Distinct().Count());
            Assert.All(cards, c => Assert.InRange(c.Item1, 1, 13));
            Assert.Equal(52, TRUMP.カードを配る(-1).Count);
        }

        [Fact]
        public void AinBExpandsNestedDefinitionsAndRejectsACycle()
        {
            var a = new AinB();
            a.add_teigi("ア", "a", 10, 20);
            a.add_teigi("ア", "b", 3, 7);
            a.add_teigi("ウ", "ア", 1, 2);
            a.add_teigi("ウ", "b", 10, 16);
            a.add_calc("ウ", 1, 1);
            var r = a.calc(null).ToDictionary(x => x.name);
            Assert.Equal(new[] { "a", "b" }, r.Keys.OrderBy(x => x));
            Assert.Equal((10.0, 40.0), (r["a"].min, r["a"].max));
            Assert.Equal((13.0, 30.0), (r["b"].min, r["b"].max));

            a.add_teigi("カ", "キ", 1, 2);
            a.add_teigi("キ", "カ", 1, 2);
            a.add_reset();
            a.add_calc("カ", 1, 1);
            Assert.Null(a.calc(null));
        }

        [Fact]
        public void GenericEncryptionHashesAndDate()
        {
            string secret = GENERIC.STRING.EncryptString("秘密のtext", "pw");
            Assert.NotEqual("秘密のtext", secret);
            Assert.Equal("秘密のtext", GENERIC.STRING.DecryptString(secret, "pw"));

            Assert.Matches("^[0-9a-f]{32}$", GENERIC.STRING.strTOhash512("abc"));
            Assert.Matches("^[0-9a-f]{128}$", GENERIC.STRING.textTOhash("abc"));
            Assert.Equal(GENERIC.STRING.textTOhash("abc"), GENERIC.STRING.Hash.SHA512("abc"));
            Assert.Matches("^[g-zA-Z1-9abc]{94}$", GENERIC.STRING.Hash.SHA512_2048("abc"));
            Assert.Matches("^[g-zG-X]{104}$", GENERIC.STRING.Hash.SHA512_1024("abc"));
            string h = GENERIC.STRING.CryptographicHashFunction.createORverify_hash("pw", "", "err");
            Assert.StartsWith("512-22B8:", h);
            Assert.Equal("pw", GENERIC.STRING.CryptographicHashFunction.createORverify_hash("pw", h, "err"));
            Assert.Equal("err", GENERIC.STRING.CryptographicHashFunction.createORverify_hash("px", h, "err"));

            Assert.Equal(new DateTime(2024, 1, 31, 23, 59, 58), GENERIC.DATETIME.eightnumberTOdatetime("20240131235958"));
        }
    }
}
