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
            List<string> eras = JAPANESE_ERA.EraList();
            Assert.Equal(248, eras.Count); // rows 3 and 5 are the periods without an era name
            Assert.Equal("大化", eras[0]);
            Assert.Equal("令和", eras[eras.Count - 1]);
        }
    }
}
