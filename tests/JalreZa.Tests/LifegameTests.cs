using System;
using System.Linq;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class LifegameTests
    {
        static bool[][] Board(string rows) => rows.Split('/').Select(r => r.Select(c => c == '1').ToArray()).ToArray();
        static string Text(bool[][] b) => string.Join("/", b.Select(r => new string(r.Select(c => c ? '1' : '0').ToArray())));

        // Conway's rule (birth 3-3, survive 2-3) in 004's argument order: birth bounds, then survive bounds.
        [Theory]
        [InlineData("000/111/000", "010/010/010")]   // blinker turns
        [InlineData("0000/0110/0110/0000", "0000/0110/0110/0000")] // block stays
        [InlineData("11/1", "11/1")]                 // ragged board keeps its shape; outside counts as dead
        public void NextGenerationConway(string board, string expected)
        {
            Assert.Equal(expected, Text(LIFEGAME.NextGeneration(Board(board), 3, 3, 2, 3)));
        }

        [Fact]
        public void NextGenerationUsesBirthAndSurviveRangesApart()
        {
            // A lone cell with no neighbours survives only when 0 is in the survive range; with the
            // ranges swapped the dead cells around a single live one are born instead.
            Assert.Equal("000/010/000", Text(LIFEGAME.NextGeneration(Board("000/010/000"), 3, 3, 0, 0)));
            Assert.Equal("111/101/111", Text(LIFEGAME.NextGeneration(Board("000/010/000"), 1, 1, 2, 3)));
        }

        [Fact]
        public void NamesAndPatternFromTheDefaultTable()
        {
            var bag = new DATABASE.textbag(LIFEGAME.DEFAULT().Split(new[] { "\r\n" }, StringSplitOptions.None), "\r\n", ",", 0, 1, 0, "=", "-");
            string[] ja = LIFEGAME.NameArr(bag, true, null), en = LIFEGAME.NameArr(bag, false, null);
            Assert.Contains("グライダー", ja);
            Assert.Equal(ja.Length, en.Length);
            Assert.Equal("000000/001000/000100/011100/000000/000000", Text(LIFEGAME.NameToPattern(bag, "グライダー", true, null)));
            Assert.Equal(Text(LIFEGAME.NameToPattern(bag, "グライダー", true, null)), Text(LIFEGAME.NameToPattern(bag, "Glider", false, null)));
            Assert.Null(LIFEGAME.NameToPattern(bag, "Glider", true, null)); // English name in the Japanese column
            Assert.Null(LIFEGAME.NameToPattern(bag, "", true, null));
        }
    }
}
