using System.Collections.Generic;
using JalreZa;
using Xunit;

namespace JalreZa.Tests
{
    /// <summary>The older textbag copy, OLD_textbag, over small comma tables.</summary>
    public class OldTextbagTests
    {
        static OLD_textbag Bag(string text, int keycolumn)
        {
            var bag = new OLD_textbag();
            bag.set(text, 0, 1, keycolumn, "\r\n", ",", "=", "-");
            return bag;
        }

        [Fact]
        public void DBtextKeepsRowsKeysAndSeparators()
        {
            // A blank row and a non-numeric key keep their place and their key cell.
            var bag = Bag("name,id\r\na,1\r\n\r\nb,2\r\nc,x", 1);
            bag.add(2, "name", "B");
            Assert.Equal("name,\r\na,1\r\n,\r\nB,2\r\nc,x", bag.DBtext("name,id\r\na,1\r\n\r\nb,2\r\nc,x", "err"));

            // A changed value holding the column separator and a cell holding a lone line feed
            // are escaped, not split or emptied.
            bag = Bag("name,id\r\na\nz,1\r\nb,2", 1);
            bag.add(2, "name", "p,q");
            Assert.Equal("name,\r\na=OUT1=z,1\r\np=2c=q,2", bag.DBtext("name,id\r\na\nz,1\r\nb,2", "err"));
        }

        [Fact]
        public void TitleToDataAndKeysUseOnlyThisKeysChanges()
        {
            var bag = Bag("id,name,size\r\n1,a,S\r\n2,b,M", 0);
            bag.add(2, "name", "B");
            bag.add(3, "name", "C");
            Assert.Equal(new Dictionary<string, string> { ["name"] = "a", ["size"] = "S" }, bag.dic_titleTOdata(1));
            Assert.Equal(new Dictionary<string, string> { ["name"] = "C" }, bag.dic_titleTOdata(3));
            Assert.Equal(new List<int> { 1, 2, 3 }, bag.keys());
        }

        [Fact]
        public void ItemFollowsTheTextAndSettingsOfItsOwnBag()
        {
            // Same text, another key column, in another bag and then in the same bag.
            var first = Bag("k1,k2,v\r\n1,2,x\r\n2,1,y", 0);
            var second = Bag("k1,k2,v\r\n1,2,x\r\n2,1,y", 1);
            Assert.Equal("x", first.item(1, "v", "err"));
            Assert.Equal("y", second.item(1, "v", "err"));
            first.set("k1,k2,v\r\n1,2,x\r\n2,1,y", 0, 1, 1, "\r\n", ",", "=", "-");
            Assert.Equal("y", first.item(1, "v", "err"));

            // New text read first through dic_titleTOdata.
            var bag = Bag("id,v,w\r\n1,x,y", 0);
            Assert.Equal("x", bag.item(1, "v", "err"));
            bag.set("id,w,v\r\n1,y2,x2", 0, 1, 0, "\r\n", ",", "=", "-");
            bag.dic_titleTOdata(1);
            Assert.Equal("x2", bag.item(1, "v", "err"));
        }

        [Fact]
        public void ItemDoubleReadsGroupedThousands()
        {
            var bag = new OLD_textbag();
            bag.set("id\tprice\r\n1\t1,234,567.89", 0, 1, 0, "\r\n", "\t", "=", "-");
            Assert.Equal(1234567.89, bag.item_double(1, "price", double.NaN));
        }
    }
}
