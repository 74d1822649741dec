/*
 * Checks the table calculators by loading each class's default table, or a small hand-made one,
 * into a textbag and querying it through the class's static helpers. The Bag helper fixes line
 * break and comma as separators and takes the rest from each table's constants. The dish tests
 * then add rows and expand nested dishes into foods. The last tests check the textbag classes
 * themselves for escaping, deleting, saving and short rows.
 */
using System.Collections.Generic;
using System.Linq;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    /// <summary>The table-based calculators, each over its own default table.</summary>
    public class TableTests
    {
        /// <summary>
        /// DATABASE.textbag takes the title row, start row and key column in that order, then the
        /// two escape strings.
        /// </summary>
        static DATABASE.textbag Bag(string[] rows, int titlerow, int startrow, int keycolumn, string out1, string out2)
            => new DATABASE.textbag(rows, "\r\n", ",", titlerow, startrow, keycolumn, out1, out2);

        [Fact]
        public void Kijun2025IntakeByAgeAndSex()
        {
            var bag = Bag(KIJUN2025.ミネラル_A類.MASTER(), KIJUN2025.ミネラル_A類.TITLEROW, KIJUN2025.ミネラル_A類.STARTROW,
                KIJUN2025.ミネラル_A類.KEYCOLUMN, KIJUN2025.ミネラル_A類.OUTKUGIRI, KIJUN2025.ミネラル_A類.OUTKUGIRI2);
            var ca = new eiyo { name = "カルシウム", tani = "mg" };
            var k = new eiyo { name = "カリウム", tani = "mg" };
            // Age and sex pick the row, the eiyo picks the nutrient, and the boolean before the
            // default picks one bound of its range.
            Assert.Equal(650, KIJUN2025.ミネラル_A類.item(bag, 30, "だん性", "", false, ca, true, double.NaN));
            Assert.Equal(600, KIJUN2025.ミネラル_A類.item(bag, 80, "女性", "", false, ca, false, double.NaN));
            Assert.Equal(2400, KIJUN2025.ミネラル_A類.item(bag, 12, "だん性", "", false, k, true, double.NaN)); // max "∞" parses by culture
            Assert.Equal(2000, KIJUN2025.ミネラル_A類.item_加算属性による変更分(bag, 30, "妊娠中期", k, true, double.NaN));
            // Age 0 matches no row, so the NaN default comes back.
            Assert.True(double.IsNaN(KIJUN2025.ミネラル_A類.item(bag, 0, "だん性", "", false, ca, true, double.NaN)));
            var fe = new eiyo { name = "鉄", tani = "mg" };
            // The result is 3.5, not the -1 default, even though that variant is empty at this
            // age.
            Assert.Equal(3.5, KIJUN2025.ミネラル_A類.item(bag, 4, "女性", "", true, fe, true, -1)); // no 鉄分少な目 value at 4
        }

        [Fact]
        public void MealBalanceServingsOfADish()
        {
            var bag = Bag(MEALBALANCESV.DEFAULT().Split(MEALBALANCESV.ROWKUGIRI), MEALBALANCESV.TITLEROW, MEALBALANCESV.STARTROW,
                MEALBALANCESV.KEYCOLUMN, MEALBALANCESV.OUTSTRING, MEALBALANCESV.OUTSTRING2);
            // The dish counts 2 servings under 主菜 and has no entry under 果物.
            Assert.Equal(2, MEALBALANCESV.dic_料理名からSV数(bag, "主菜")["親子丼"]);
            Assert.False(MEALBALANCESV.dic_料理名からSV数(bag, "果物").ContainsKey("親子丼"));
            Assert.Equal(6, MEALBALANCESV.dic_大分類から料理名(bag)["果物"].Count);
            var zairyou = MEALBALANCESV.dic_主材料とそのグラム数(bag, "親子丼");
            // The main ingredients of the dish come back as a map from name to grams.
            Assert.Equal(new Dictionary<string, double> { ["ご飯"] = 200, ["玉ねぎ"] = 60, ["皮なし鶏むね肉"] = 30, ["卵"] = 50 }, zairyou);
        }

        /// <summary>
        /// Each case gives the two kind names, the expected lower and upper strength, and whether
        /// each bound itself is allowed.
        /// </summary>
        [Theory]
        [InlineData("清酒", "原料は米、米こうじ及び水", 0, 22, true, false)]
        [InlineData("原料用アルコール", "原料用アルコール", 45, 100, false, true)]
        public void AlcoholStrengthRange(string kindA, string kindB, double min, double max, bool minEq, bool maxEq)
        {
            // The plain textbag takes the key column before the title and start rows, unlike
            // DATABASE.textbag.
            var bag = new textbag(ALCOHOL.DEFAULT, ALCOHOL.ROWKUGIRI, ALCOHOL.COLUMNKUGIRI, ALCOHOL.KEYCOLUMN,
                ALCOHOL.TITLEROW, ALCOHOL.STARTROW, ALCOHOL.OUTKUGIRI, ALCOHOL.OUTKUGIRI2);
            Assert.Equal(min, ALCOHOL.AlcoholPercentminmax(bag, kindA, kindB, true, -1));
            Assert.Equal(max, ALCOHOL.AlcoholPercentminmax(bag, kindA, kindB, false, -1));
            Assert.Equal(minEq, ALCOHOL.AlcholPercent_isJustOK(bag, kindA, kindB, true));
            Assert.Equal(maxEq, ALCOHOL.AlcholPercent_isJustOK(bag, kindA, kindB, false));
            // An unknown second kind yields the -1 default.
            Assert.Equal(-1, ALCOHOL.AlcoholPercentminmax(bag, kindA, "ない", true, -1));
        }

        [Fact]
        public void ChimeiPrefecturesAndCities()
        {
            var bag = Bag(CHIMEI.DEFAULT_TEXT(), CHIMEI.TITLEROW, CHIMEI.STARTROW, CHIMEI.KEYCOLUMN, CHIMEI.OUTKUGIRI, CHIMEI.OUTKUGIRI2);
            List<string> prefs = CHIMEI.preflist(bag), cities = CHIMEI.citylist(bag), all = CHIMEI.prefcity(bag);
            var prefTOcity = CHIMEI.prefTOcity(bag);
            Assert.Equal(47, prefs.Count);
            Assert.Contains("札幌市", prefTOcity["北海道"]);
            // A city name shared by two prefectures maps to both, in this order.
            Assert.Equal(new[] { "北海道", "福島県" }, CHIMEI.cityTOpref(bag)["伊達市"]);
            Assert.Contains("東京都新宿区", all);
            // prefcity with true yields an entry of the joined list, and with false one that is
            // not in it.
            Assert.Contains(CHIMEI_CALC.prefcity(true, prefs, cities, prefTOcity), all);
            Assert.DoesNotContain(CHIMEI_CALC.prefcity(false, prefs, cities, prefTOcity), all);
        }

        [Fact]
        public void FoodCodeAndNameBothWaysAndByKind()
        {
            // A one-food table: a title row, two blank rows, then a row whose energy cell holds
            // min and max joined by an underscore.
            var food = Bag(new[] { ",,食品名,食品名<英称>,備考,食品群,エネルギー|kcal", "", "", ",1001,米,rice,,01,350_360" },
                FOOD.TITLEROW, FOOD.STARTROW, FOOD.KEYCOLUMN, FOOD.OUTKUGIRI, FOOD.OUTKUGIRI2);
            var kinds = Bag(KINDofFOOD.DEFAULT.Split("\r\n"), KINDofFOOD.TITLEROW, KINDofFOOD.STARTROW, KINDofFOOD.KEYCOLUMN,
                KINDofFOOD.OUTKUGIRI, KINDofFOOD.OUTKUGIRI2);
            // The boolean picks the Japanese name when true and the English name when false.
            Assert.Equal(1001, FOOD.nameTOcode(food, true)["米"]);
            Assert.Equal("rice", FOOD.codeTOname(food, false)[1001]);
            Assert.Equal(6, KINDofFOOD.kindTOint(kinds, "野菜類", -1));
            // Food group 01 is mapped to its kind name through the kinds table.
            Assert.Equal(new[] { 1001 }, FOOD.kindTOcode(food, KINDofFOOD.keyTOkind(kinds))["穀類"]);

            var kcal = new eiyo { name = "エネルギー", tani = "kcal" };
            var min = new Dictionary<eiyo, string> { [kcal] = "1.5" };
            var max = new Dictionary<eiyo, string> { [kcal] = "2.5" };
            // save_new picks a free code between 1000 and 1999; the table only holds 1001, so the
            // new food gets 1000.
            Assert.True(FOOD.save_new(food, 1000, 1999, 1, new food { name = "麦", foodgroup = 1 }, min, max));
            Assert.Equal(1000, FOOD.nameTOcode(food, true)["麦"]);
            Assert.Equal(1, FOOD.item_food(food, 1000, true, null).foodgroup);
            // The decimal point is taken from the current culture, so the expected text matches
            // however 1.5 is formatted.
            string point = (1.5).ToString().Substring(1, 1);
            Assert.Equal("1" + point + "5", FOOD.eiyoTOminmax_Item(food, 1000, kcal, true, ""));
            // false reads the upper bound of 350_360.
            Assert.Equal("360", FOOD.eiyoTOminmax_Item(food, 1001, kcal, false, ""));
        }

        [Fact]
        public void DishAddedAndReadBackWithIngredients()
        {
            var bag = Bag(DISH.DEFAULT().Split(DISH.ROWKUGIRI), DISH.TITLEROW, DISH.STARTROW, DISH.KEYCOLUMN, DISH.OUTKUGIRI, DISH.OUTKUGIRI2);
            var d = new dish { name = "おにぎり定食", zairyou = "ご飯、焼きとり" };
            // add_infood takes whether the entry is a dish, its code, then a minimum and a maximum
            // amount.
            d.add_infood(false, 1088, 100, 120);
            d.add_infood(true, 174, 1, 2);
            // With int.MinValue no code is given, and the dish lands on 207 in the default table.
            Assert.True(DISH.add_dish(ref bag, int.MinValue, d));
            int code = DISH.nameTOcode(bag)["おにぎり定食"];
            Assert.Equal(207, code);
            dish back = DISH.item_dish(bag, code, null);
            Assert.Equal("ご飯、焼きとり", back.zairyou);
            Assert.Equal(new[] { false, true }, back.infood_isdish());
            Assert.Equal(new[] { 1088, 174 }, back.infood_code());
            // true reads each entry's minimum, false its maximum.
            Assert.Equal(new double[] { 100, 1 }, back.infood_minmax(true));
            Assert.Equal(new double[] { 120, 2 }, back.infood_minmax(false));
            Assert.Equal("焼きとり", DISH.codeTOname(bag)[174]);
        }

        [Fact]
        public void DishFoodListOfNestedDishes()
        {
            var bag = Bag(DISH.DEFAULT().Split(DISH.ROWKUGIRI), DISH.TITLEROW, DISH.STARTROW, DISH.KEYCOLUMN, DISH.OUTKUGIRI, DISH.OUTKUGIRI2);
            var inner = new dish { name = "ご飯とサラダ" };
            inner.add_infood(true, 102, 2, 3);
            inner.add_infood(false, 6264, 80, 80);
            DISH.add_dish(ref bag, 300, inner);
            var outer = new dish { name = "定食" };
            outer.add_infood(false, 11186, 45, 45); // a food beside a dish nested two deep
            outer.add_infood(true, 300, 1, 1);
            var foods = DISH.fdshlistTOfoodlist(bag, outer, null, out string text);
            Assert.Equal("", text);
            // Direct foods come first; the 2 to 3 servings of dish 102 show up as 200 to 300 of
            // food 1088, and the single serving of dish 300 leaves its foods unchanged.
            Assert.Equal(new[] { (11186, 45.0, 45.0), (1088, 200.0, 300.0), (6264, 80.0, 80.0) }, foods.Select(f => (f.code, f.min, f.max)));
        }

        [Fact]
        public void DishThatHoldsItselfThroughAnotherIsRefused()
        {
            var bag = Bag(DISH.DEFAULT().Split(DISH.ROWKUGIRI), DISH.TITLEROW, DISH.STARTROW, DISH.KEYCOLUMN, DISH.OUTKUGIRI, DISH.OUTKUGIRI2);
            var a = new dish { name = "A" };
            a.add_infood(true, 302, 1, 1);
            var b = new dish { name = "B" };
            b.add_infood(true, 301, 1, 1);
            DISH.add_dish(ref bag, 301, a);
            DISH.add_dish(ref bag, 302, b);
            // Dish 301 holds 302 and 302 holds 301, so expanding either one meets 302 twice; the
            // call returns null and names that code.
            Assert.Null(DISH.fdshlistTOfoodlist(bag, a, null, out string text));
            Assert.Equal("料理番号No.302が重複", text);
        }

        [Fact]
        public void DishOldIngredientColumnMarksDishCodesAsDishes()
        {
            // In this older ingredient layout the entries carry no dish flag, so code 2, which is
            // a key of this table, is read as a dish and 1088 as a food.
            var bag = Bag(new[] { ",料理名,食品成分", "1,親,|;2;1;1|;1088;100;100", "2,子," }, 0, 1, 0, "=", "-");
            Assert.Equal(new[] { true, false }, DISH.item_dish(bag, 1, null).infood_isdish());
        }

        [Fact]
        public void TextbagUnescapesAMultiCharacterSeparator()
        {
            // The two-character column separator is stored as one escape run and must read back
            // whole.
            var bag = new DATABASE.textbag(new[] { ";;名前", "1;;a=3b-3b=b" }, "\r\n", ";;", 0, 1, 0, "=", "-");
            Assert.Equal("a;;b", bag.item(1, "名前", "?"));
        }

        [Fact]
        public void PlainTextbagEditsAfterDeletesAndUnderANewTitle()
        {
            var bag = new textbag(",名前\r\n1,りんご", "\r\n", ",", 0, 0, 1, "=", "-");
            // Deleting a key twice must not break a later add for the same key.
            bag.delete(1);
            bag.delete(1);
            bag.add(1, "名前", "なし");
            Assert.Equal("なし", bag.item(1, "名前", "?"));
            // Adding under a title the text lacks must still be readable as that column.
            bag.add(2, "色", "赤");
            Assert.Equal(new Dictionary<int, string> { [2] = "赤" }, bag.dic_keyTOstring("色"));
        }

        [Fact]
        public void TextbagReadEditAndWriteBack()
        {
            string[] rows = { ",名前,値", "1,りんご,3", "2,a=2c=b,5" };
            var bag = Bag(rows, 0, 1, 0, "=", "-");
            // =2c inside a cell reads back as the column separator.
            Assert.Equal("a,b", bag.item(2, "名前", "?"));
            Assert.Equal(3, bag.item_int(1, "値", -1));
            Assert.Equal("?", bag.item(9, "名前", "?"));
            bag.add(1, "値", "4");
            bag.add(3, "名前", "x,y");
            bag.delete(2);
            Assert.Equal(4, bag.item_int(1, "値", -1)); // another key's deletion must not hide it
            Assert.Equal(new[] { 1, 3 }, bag.keys());
            // save drops the deleted row, appends the new key with its comma escaped, and writes
            // no cell for the missing 値.
            Assert.Equal(new[] { ",名前,値", "1,りんご,4", "3,x=2c=y" }, bag.save(rows, "\r\n", ",", 0, 1, 0, "=", "-"));
        }

        [Fact]
        public void TextbagsSkipRowsTooShortForAKeyCell()
        {
            // The blank row has no key cell and is skipped, not read as key 0 or as an error.
            var bag = Bag(new[] { "name,id,size", "a,1,3", "", "b,2,5" }, 0, 1, 1, "=", "-");
            Assert.Equal(new[] { 1, 2 }, bag.keys());
            Assert.Equal(5, bag.item_int(2, "size", -1));
            Assert.Equal(new Dictionary<int, string> { [1] = "a", [2] = "b" }, bag.dic_keyTOstring("name"));
            Assert.Equal(new Dictionary<int, string> { [1] = "3", [2] = "5" }, bag.dic_keyTOstring("size"));
            // The plain textbag does the same with a blank row between the title and the data.
            var plain = new textbag("name,id\r\n\r\na,1", "\r\n", ",", 1, 0, 1, "=", "-");
            Assert.Equal(new Dictionary<int, string> { [1] = "a" }, plain.dic_keyTOstring("name"));
        }

        [Fact]
        public void For20190928TextbagReadsTheTitleRowOfItsNewText()
        {
            // After a second set with reordered titles, the v column must be found in the new
            // title row.
            var bag = new for20190928_textbag();
            bag.set("id,v,w\r\n1,x,y", 0, 1, 0, "\r\n", ",", "=", "-");
            bag.set("id,w,v\r\n1,y2,x2", 0, 1, 0, "\r\n", ",", "=", "-");
            Assert.Equal("x2", bag.item(1, "v", "err"));
        }
    }
}
