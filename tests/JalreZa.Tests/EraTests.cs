using System.Collections.Generic;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    public class EraTests
    {
        [Fact]
        public void EraListFromTheDefaultTable()
        {
            var bag = new textbag(JAPANESE_ERA.DEFAULT(), JAPANESE_ERA.ROWKUGIRI, JAPANESE_ERA.COLUMNKUGIRI, JAPANESE_ERA.KEYCOLUMN,
                JAPANESE_ERA.TITLEROW, JAPANESE_ERA.STARTROW, JAPANESE_ERA.OUTKUGIRI, JAPANESE_ERA.OUTKUGIRI2);
            List<string> eras = JAPANESE_ERA.EraList(bag);
            Assert.Equal(248, eras.Count); // rows 3 and 5 are the periods without an era name
            Assert.Contains("大化", eras);
            Assert.Contains("令和", eras);
        }
    }
}
