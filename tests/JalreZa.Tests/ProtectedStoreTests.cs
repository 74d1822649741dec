/*
 * Checks the password-guarded stores by writing through their static helpers and reading back with
 * the right and a wrong password. ACCOUNT works on a comma text that each call returns, so every
 * step passes on the text from the step before. The sports and intake stores work on a
 * DATABASE.textbag built from each class's own default and layout constants, and the row key
 * returned on creation addresses every later read.
 */
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    /// <summary>The password-guarded stores: ACCOUNT over database, PROTECT_SPORTS and PROTECT_KIJUN.</summary>
    public class ProtectedStoreTests
    {
        [Fact]
        public void AccountAddCheckDelete()
        {
            // Starting from an empty text, each add_user returns the whole new text; a name
            // holding a comma is kept as one user.
            string csv = ACCOUNT.add_user("", "taro", "pw1", null);
            csv = ACCOUNT.add_user(csv, "sato,hana", "pw2", null);
            Assert.Equal(new[] { "taro", "sato,hana" }, ACCOUNT.userlist(csv, null));
            // A name already present makes add_user return null instead of a text.
            Assert.Null(ACCOUNT.add_user(csv, "taro", "x", null));
            Assert.True(ACCOUNT.password_check(csv, "taro", "pw1", false));
            Assert.False(ACCOUNT.password_check(csv, "taro", "pw2", false));
            // A wrong password makes delete_user return null, and csv keeps its earlier value.
            Assert.Null(ACCOUNT.delete_user(csv, "taro", "pw2", null));
            csv = ACCOUNT.delete_user(csv, "taro", "pw1", null);
            Assert.Equal(new[] { "sato,hana" }, ACCOUNT.userlist(csv, null));
            Assert.True(ACCOUNT.password_check(csv, "sato,hana", "pw2", false));
        }

        [Fact]
        public void AccountPasswordsAreSaltedAndOldRowsStillCheck()
        {
            string csv = ACCOUNT.add_user(ACCOUNT.add_user("", "taro", "pw1", null), "jiro", "pw1", null);
            // No plain unsalted hash of the password appears anywhere in the text.
            Assert.DoesNotContain(GENERIC.STRING.strTOhash512("pw1"), csv);
            string[] rows = csv.Split("\r\n");
            // Rows 2 and 3 are the two users after the title row and the blank second row; the
            // same password yields different stored values in column 2.
            Assert.NotEqual(rows[2].Split(',')[2], rows[3].Split(',')[2]);
            Assert.True(ACCOUNT.password_check(csv, "jiro", "pw1", false));
            // A row in the older layout, a plain hash followed by the name, must still pass
            // password_check.
            string old = ACCOUNT.DEFAULT + ",ユーザ名\r\n,\r\n,1," + GENERIC.STRING.strTOhash512("pw0") + ",hanako";
            Assert.True(ACCOUNT.password_check(old, "hanako", "pw0", false));
            Assert.False(ACCOUNT.password_check(old, "hanako", "pw1", false));
        }

        [Fact]
        public void DatabaseKeepsSecondHeaderRowAndBlankShortCells()
        {
            var db = new database();
            // The text has a second header row and a data row that is one cell short.
            db.textTOdatabase("key,name,unit\r\n,,g\r\n1,apple", 2, 0, ",");
            Assert.Equal("key,name,unit\r\n,,g\r\n1,apple", db.databaseTOtext(null));
            // The missing unit cell reads as an empty string, not an error.
            Assert.Equal("", db.keyTOcolumn(0, 2, 0, "unit", ",", false)[1]);
        }

        [Fact]
        public void ProtectSportsReadsBackOnlyWithItsPassword()
        {
            var bag = new DATABASE.textbag(new[] { PROTECT_SPORTS.DEFAULT }, PROTECT_SPORTS.ROWKUGIRI, PROTECT_SPORTS.COLUMNKUGIRI,
                PROTECT_SPORTS.TITLEROW, PROTECT_SPORTS.STARTROW, PROTECT_SPORTS.KEYCOLUMN, PROTECT_SPORTS.OUTSTRING, PROTECT_SPORTS.OUTSTRING2);
            // Creates a row under a plain label and a password and returns its key, which every
            // later call needs.
            int key = PROTECT_SPORTS.行を作成しPWを定義_返り値は作成した行のキー列(bag, "walk", "pw");
            PROTECT_SPORTS.add_時間と消費カロリー(ref bag, key, "pw", new[] { new minmaxdbl { min = 30, max = 45.5 } },
                new minmaxdbl[0]);
            minmaxdbl[] minutes = PROTECT_SPORTS.item_時間(bag, key, "pw", null);
            Assert.Equal((30.0, 45.5), (minutes[0].min, minutes[0].max));
            Assert.Empty(PROTECT_SPORTS.item_消費カロリー(bag, key, "pw", null)); // written as ":"
            // With a wrong password the reads return null and パスワード正誤 is false, while the plain
            // label stays readable without any password.
            Assert.Null(PROTECT_SPORTS.item_時間(bag, key, "pX", null));
            Assert.False(PROTECT_SPORTS.パスワード正誤(bag, key, "pX"));
            Assert.Equal("walk", PROTECT_SPORTS.キー列から識別用平文(bag)[key]);
        }

        [Fact]
        public void ProtectSportsKeepsAComputedKcalExactly()
        {
            var bag = new DATABASE.textbag(new[] { PROTECT_SPORTS.DEFAULT }, PROTECT_SPORTS.ROWKUGIRI, PROTECT_SPORTS.COLUMNKUGIRI,
                PROTECT_SPORTS.TITLEROW, PROTECT_SPORTS.STARTROW, PROTECT_SPORTS.KEYCOLUMN, PROTECT_SPORTS.OUTSTRING, PROTECT_SPORTS.OUTSTRING2);
            int key = PROTECT_SPORTS.行を作成しPWを定義_返り値は作成した行のキー列(bag, "run", "pw");
            // A computed kcal with many decimals must come back equal, so the store may not round
            // it.
            minmaxdbl kcal = SPORTS.METSCALC.metsTOkcal(5.3, 25.0 / 60, 61);
            PROTECT_SPORTS.add_時間と消費カロリー(ref bag, key, "pw", new[] { new minmaxdbl { min = 25, max = 25 } }, new[] { kcal });
            minmaxdbl back = PROTECT_SPORTS.item_消費カロリー(bag, key, "pw", null)[0];
            Assert.Equal((kcal.min, kcal.max), (back.min, back.max));
        }

        [Fact]
        public void ProtectKijunReadsBackOnlyWithItsPassword()
        {
            var bag = new DATABASE.textbag(new[] { PROTECT_KIJUN.DEFAULT }, PROTECT_KIJUN.ROWKUGIRI, PROTECT_KIJUN.COLUMNKUGIRI,
                PROTECT_KIJUN.TITLEROW, PROTECT_KIJUN.STARTROW, PROTECT_KIJUN.KEYCOLUMN, PROTECT_KIJUN.OUTSTRING, PROTECT_KIJUN.OUTSTRING2);
            int key = PROTECT_KIJUN.新規登録(ref bag, "山田", "pw", -1);
            var ca = new eiyo { name = "カルシウム", tani = "mg" };
            PROTECT_KIJUN.add_食事摂取基準(ref bag, "pw", key, ca, new minmaxdbl { min = 650, max = 2500 });
            minmaxdbl v = PROTECT_KIJUN.item_食事摂取基準(bag, "pw", key, ca, null);
            Assert.Equal((650.0, 2500.0), (v.min, v.max));
            Assert.Null(PROTECT_KIJUN.item_食事摂取基準(bag, "pX", key, ca, null));
            // 削除 returns its last argument on a wrong password and the one before it on success;
            // afterwards no number is left listed.
            Assert.Equal(-2, PROTECT_KIJUN.削除(ref bag, key, "pX", 1, -2));
            Assert.Equal(1, PROTECT_KIJUN.削除(ref bag, key, "pw", 1, -2));
            Assert.Empty(PROTECT_KIJUN.登録されている番号一覧(bag));
        }
    }
}
