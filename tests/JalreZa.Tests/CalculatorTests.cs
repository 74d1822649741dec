/*
 * xUnit facts that pin the behaviour of the JalreZa calculators and GENERIC helpers with fixed
 * inputs and expected outputs. They cover metabolic thresholds, card-stat conversions, an energy
 * formula, FX arithmetic, a card deal, nested AinB expansion, encryption and hash outputs, date
 * parsing, a dictionary text round trip and splitting chemical formulas into atoms. Each fact
 * calls the code directly and shares no state with the others; only the AinB fact reuses one
 * instance for two calculations.
 */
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
            // Boundary pairs show which side of each limit counts: waist 85 counts for だん性 and
            // 84.9 does not, triglyceride 150 counts and 149.9 does not, and HDL 39.9 counts while
            // 40 does not.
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
            // A NaN input returns the err argument rather than yes or no.
            Assert.Equal(R.error, METABOLIC.FastingBloodSugar_to_metabolic(double.NaN, R.error));
            // The three calls differ only in the criterion results: a first argument of no gives
            // no whatever follows, while yes first gives yes or maybe depending on how the later
            // results are spread.
            Assert.Equal(R.yes, METABOLIC.isMetabolic(R.yes, true, R.yes, R.no, R.no, R.yes, R.no, R.error));
            Assert.Equal(R.maybe, METABOLIC.isMetabolic(R.yes, true, R.yes, R.yes, R.no, R.no, R.no, R.error));
            Assert.Equal(R.no, METABOLIC.isMetabolic(R.no, true, R.yes, R.yes, R.yes, R.yes, R.yes, R.error));
        }

        [Fact]
        public void CardUniThereAndBack()
        {
            // the int casts drop the fraction, so the way back may land one below
            Assert.InRange(CardUni.Ui1501_6_ATK_yugiTOpoke(CardUni.Ui1501_5_ATK_pokeTOyugi(5, 0), 0), 4, 5);
            Assert.InRange(CardUni.Ui1501_22_ATK_yugiTOpoke(CardUni.Ui1501_21_ATK_pokeTOyugi(5, 0), 0), 4, 5);
            Assert.InRange(CardUni.Ui1501_9_DEF_yugiTOpoke(CardUni.Ui1501_11_DEF_pokeTOyugi(5, 0), 0), 4, 5);
            Assert.InRange(CardUni.Ui1501_25_DEF_yugiTOpoke(CardUni.Ui1501_27_DEF_pokeTOyugi(5, 0), 0), 4, 5);
            // An input of 0 returns the second argument, here -7.
            Assert.Equal(-7, CardUni.Ui1501_9_DEF_yugiTOpoke(0, -7));
        }

        [Fact]
        public void CardUniNegativeIsTheMirrorOfPositive()
        {
            // -10 maps to -732, and each function in the array must return the negation of its
            // value at 1000 when given -1000.
            Assert.Equal(-732, CardUni.Ui1501_5_ATK_pokeTOyugi(-10, 0));
            Func<int, int, int>[] signed = { CardUni.Ui1501_9_DEF_yugiTOpoke, CardUni.Ui1501_21_ATK_pokeTOyugi,
                CardUni.Ui1501_22_ATK_yugiTOpoke, CardUni.Ui1501_25_DEF_yugiTOpoke, CardUni.Ui1501_27_DEF_pokeTOyugi };
            Assert.All(signed, f => Assert.Equal(-f(1000, 0), f(-1000, 0)));
        }

        [Fact]
        public void FaoWhoUnuRestingEnergyOfAYoungMan()
        {
            // The arguments are the sex, then 60, 170 and 25, with NaN last; the result is
            // compared to 2 decimal places.
            Assert.Equal(1593.86, KIJUN2025.エネルギー_A類.FAO_WHO_UNUの式(SEX.だん性, 60, 170, 25, double.NaN), 2);
        }

        [Fact]
        public void FxSpreadLotsAndMargin()
        {
            Assert.Equal(0.03m, FX.spread(sell: 150.00m, buy: 150.03m));
            Assert.Equal(20000m, FX.LOTtoPAIR(lot: 2, onelot: 10000));
            Assert.Equal(20000m, FX.ロット数から通貨数(onelot: 10000, lot: 2));
            // 150 × 10000 / 25 = 60000; a leverage of 0 returns the err value -1 instead of
            // dividing by zero.
            Assert.Equal(60000m, FX.必要証拠金(currencyLtoR: 150, currencyCount: 10000, leverage: 25, err: -1));
            Assert.Equal(-1m, FX.必要証拠金(150, 10000, 0, -1));
        }

        [Fact]
        public void TrumpDealHoldsEveryCardOnce()
        {
            var deck = TRUMP.カードを配る(2);
            // The deck holds two jokers plus 52 distinct number-and-suit pairs with numbers 1 to
            // 13, and a negative joker count still yields 52 cards.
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
            // ウ holds 1–2 of ア plus 10–16 of b, and ア holds 10–20 of a plus 3–7 of b. So a runs
            // from 10×1 = 10 to 20×2 = 40, and b from 3×1 + 10 = 13 to 7×2 + 16 = 30.
            a.add_calc("ウ", 1, 1);
            var r = a.calc(null).ToDictionary(x => x.name);
            Assert.Equal(new[] { "a", "b" }, r.Keys.OrderBy(x => x));
            Assert.Equal((10.0, 40.0), (r["a"].min, r["a"].max));
            Assert.Equal((13.0, 30.0), (r["b"].min, r["b"].max));

            // カ and キ contain each other, and after add_reset a calc of カ returns null instead of
            // expanding forever.
            a.add_teigi("カ", "キ", 1, 2);
            a.add_teigi("キ", "カ", 1, 2);
            a.add_reset();
            a.add_calc("カ", 1, 1);
            Assert.Null(a.calc(null));
        }

        [Fact]
        public void GenericEncryptionHashesAndDate()
        {
            // A round trip with the same password restores the text, and the stored form differs
            // from the plain text.
            string secret = GENERIC.STRING.EncryptString("秘密のtext", "pw");
            Assert.NotEqual("秘密のtext", secret);
            Assert.Equal("秘密のtext", GENERIC.STRING.DecryptString(secret, "pw"));

            // strTOhash512 is MD5 by its code, and ACCOUNT and PROTECT_* store it so
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", GENERIC.STRING.strTOhash512("abc"));
            const string sha512abc = "ddaf35a193617abacc417349ae20413112e6fa4e89a97ea20a9eeee64b55d39a2192992a274fc1a836ba3c23a3feebbd454d4423643ce80e2a9ac94fa54ca49f";
            Assert.Equal(sha512abc, GENERIC.STRING.textTOhash("abc"));
            Assert.Equal(sha512abc, GENERIC.STRING.Hash.SHA512("abc"));
            // the same digest as 11-bit and 10-bit digits, each written as two letters of the pattern
            Assert.Equal("hsJaJWmHWZ65zSuHS4JYutkyP7Tnv4P9xsVykX7RLhq6YKS3jrU8yWLz5mTb3LtMnjbM3M28Ucj6J6tTusQnsyR72Vr2RZ", GENERIC.STRING.Hash.SHA512_2048("abc"));
            Assert.Equal("gkySWxxhJxGPMyNvrnRLKuHgrmQHnRPSsSmSJXMjhtzyVRJutPsRLrvJKmMjyKWhMgTuLzhkLzXyPztnsMjjpRhUVgqjMpNssWJLRsmX", GENERIC.STRING.Hash.SHA512_1024("abc"));
            // With an empty stored hash, createORverify_hash makes a new hash. Given a stored
            // hash, it returns the password when the password matches and err otherwise.
            string h = GENERIC.STRING.CryptographicHashFunction.createORverify_hash("pw", "", "err");
            Assert.Equal("512-22B8:bd68f5ea25ce14cb00608acca3108b77", h); // MD5 applied 20121 times
            Assert.Equal("pw", GENERIC.STRING.CryptographicHashFunction.createORverify_hash("pw", h, "err"));
            Assert.Equal("err", GENERIC.STRING.CryptographicHashFunction.createORverify_hash("px", h, "err"));

            // Fourteen digits in the order year, month, day, hour, minute, second give a time down
            // to the second.
            Assert.Equal(new DateTime(2024, 1, 31, 23, 59, 58), GENERIC.DATETIME.eightnumberTOdatetime("20240131235958"));
        }

        [Fact]
        public void IntIntDictionaryRoundTrips()
        {
            var dic = new System.Collections.Generic.Dictionary<int, int> { [3] = 30, [-1] = 7 };
            // Both a negative key and an empty dictionary survive the trip to text and back.
            Assert.Equal(dic, GENERIC.dicANDtext.textTOintint(GENERIC.dicANDtext.intintTOtext(dic)));
            Assert.Empty(GENERIC.dicANDtext.textTOintint(GENERIC.dicANDtext.intintTOtext(new System.Collections.Generic.Dictionary<int, int>())));
        }

        [Fact]
        public void AtomsOfChemicalFormulas()
        {
            // A count after a symbol repeats it (H2 gives H, H) and a two-letter symbol stays
            // whole (Na). An array is flattened in order, and a character such as '-' gives the
            // null err.
            Assert.Equal(new[] { "H", "H", "O" }, GENERIC.STRING.化学式から原子("H2O", null));
            Assert.Equal(new[] { "Na", "Cl", "C", "O", "O" }, GENERIC.STRING.化学式から原子(new[] { "NaCl", "CO2" }, null));
            Assert.Null(GENERIC.STRING.化学式から原子("H2-O", null));
        }
    }
}
