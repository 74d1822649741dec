/*
 * Builds a shuffled deck: max(0, HowManyJoker) jokers made with new trump(), plus numbers 1 to 13
 * in each of four suits. For example, 2 jokers give 54 cards and a negative count gives 52.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    public static class TRUMP
    {
        //引数:ジョーカーの枚数
        public static List<trump> カードを配る(int HowManyJoker)
        {
            List<trump> output = new List<trump>();

            while (output.Count != Math.Max(0, HowManyJoker))
                output.Add(new trump());

            trump_suit[] suits = { trump_suit.Club, trump_suit.Diamond, trump_suit.Heart, trump_suit.Spade };
            for (int i_trump_suit = 0; i_trump_suit <= suits.Length - 1; i_trump_suit++)
            {
                for (int i_num = 1; i_num <= 13; i_num++)
                {
                    output.Add(new trump(i_num, suits[i_trump_suit]));
                }
            }

            // Sorting by a fresh Guid for each card puts the cards in random order.
            output = output.OrderBy(i => Guid.NewGuid()).ToList();//シャッフルする
            return output;
        }
    }
}
