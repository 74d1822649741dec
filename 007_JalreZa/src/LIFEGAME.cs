/*
 * Holds a default table of Life patterns as comma-separated text, reads pattern names and cell
 * grids back out of a DATABASE.textbag built from such a table, and steps a grid one generation
 * under adjustable birth and survival ranges. A pattern cell stores its rows of '1' and '0' joined
 * by '/'. NameToPattern turns the matching row's pattern cell into a jagged bool array.
 * NextGeneration takes such an array and returns a new one of the same shape, leaving its input
 * unchanged.
 */
using System;
using System.Collections.Generic;

namespace JalreZa
{
    /// <summary>
    /// ライフゲームの物体（パターン）表と、次の世代の計算。
    /// </summary>
    public static class LIFEGAME
    {
        public const int TITLEROW = 0;
        public const int STARTROW = 1;
        public const int KEYCOLUMN = 0;
        /// <summary>
        /// Rows of the table text are split on CRLF and cells on commas, so names and patterns must
        /// contain neither.
        /// </summary>
        public const string ROWKUGIRI = "\r\n";
        public const string COLUMNKUGIRI = ",";

        private const string TITLE_NAME_JA = "名前";
        private const string TITLE_NAME_EN = "名前（英字）";
        private const string TITLE_PATTERN = "パターン";
        /// <summary>
        /// A pattern cell holds its rows joined with this, each row a string of "1" (live) and "0"
        /// (dead).
        /// </summary>
        private const string PATTERN_ROWKUGIRI = "/";
        private const char PATTERN_TRUE = '1';

        /// <summary>
        /// Header row (cell 0 is the key column, empty), then one pattern per row, each drawn with
        /// a dead margin so that it has room for its next generations.
        /// </summary>
        public static string DEFAULT()
        {
            return COLUMNKUGIRI + TITLE_NAME_JA + COLUMNKUGIRI + TITLE_NAME_EN + COLUMNKUGIRI + TITLE_PATTERN + ROWKUGIRI +
                "1,ブロック,Block,0000/0110/0110/0000" + ROWKUGIRI +
                "2,ビーハイブ,Beehive,000000/001100/010010/001100/000000" + ROWKUGIRI +
                "3,ブリンカー,Blinker,000/111/000" + ROWKUGIRI +
                "4,ヒキガエル,Toad,000000/000100/010010/010010/001000/000000" + ROWKUGIRI +
                "5,グライダー,Glider,000000/001000/000100/011100/000000/000000";
        }

        /// <summary>
        /// ＨＳ名のＬＩＳＴ（表の順）。表が読めないときは err。
        /// </summary>
        public static string[] NameArr(DATABASE.textbag HSbag, bool jaTRUEenFALSE, string[] err)
        {
            // dic_keyTOstring maps each row key to the chosen name column; a null result means the
            // column could not be read.
            Dictionary<int, string> dic = HSbag.dic_keyTOstring(jaTRUEenFALSE ? TITLE_NAME_JA : TITLE_NAME_EN);
            if (dic == null) return err;
            List<string> ret = new List<string>();
            foreach (string name in dic.Values)
            {
                // Rows with an empty name are skipped, so the returned list has no blank entries
                // and can be shorter than the table.
                if (!string.IsNullOrEmpty(name)) ret.Add(name);
            }
            return ret.ToArray();
        }

        /// <summary>
        /// ＨＳ名で指定した盤面の配置 [行][列]。名前が表にないときは err。
        /// </summary>
        public static bool[][] NameToPattern(DATABASE.textbag HSbag, string HSname, bool jaTRUEenFALSE, bool[][] err)
        {
            // An empty name returns err before the table is read, so it can never match a row
            // whose name cell is empty.
            if (string.IsNullOrEmpty(HSname)) return err;
            Dictionary<int, string> dic = HSbag.dic_keyTOstring(jaTRUEenFALSE ? TITLE_NAME_JA : TITLE_NAME_EN);
            if (dic == null) return err;
            foreach (KeyValuePair<int, string> kv in dic)
            {
                // The first row whose name equals HSname wins; string.Equals is ordinal and
                // case-sensitive, so "block" does not match "Block".
                if (HSname.Equals(kv.Value))
                {
                    string pattern = HSbag.item(kv.Key, TITLE_PATTERN, "");
                    // A matching name with an empty pattern cell gives err rather than an empty
                    // grid.
                    if (string.IsNullOrEmpty(pattern)) return err;
                    // Example: "000/111/000" splits into three rows of length 3, giving
                    // [[F,F,F],[T,T,T],[F,F,F]]; rows may differ in length, and any character
                    // other than '1' reads as dead.
                    string[] rows = pattern.Split(PATTERN_ROWKUGIRI.ToCharArray());
                    bool[][] ret = new bool[rows.Length][];
                    for (int i = 0; i <= rows.Length - 1; i++)
                    {
                        ret[i] = new bool[rows[i].Length];
                        for (int n = 0; n <= rows[i].Length - 1; n++)
                        {
                            ret[i][n] = rows[i][n] == PATTERN_TRUE;
                        }
                    }
                    return ret;
                }
            }
            return err;
        }

        /// <summary>
        /// 次の世代。盤面 [行][列] は行ごとに長さが違ってもよく、結果も同じ形になる。盤面の外は死んだセル。
        /// 死んだセルは生きた隣の数が birthMin～birthMax なら誕生し、生きたセルは surviveMin～surviveMax
        /// なら生存し、それ以外は死ぬ（範囲は両端を含む）。
        /// </summary>
        public static bool[][] NextGeneration(bool[][] board, int birthMin, int birthMax, int surviveMin, int surviveMax)
        {
            // A separate array is filled so every cell is judged from the old generation; writing
            // into board would let earlier updates change later neighbour counts.
            bool[][] next = new bool[board.Length][];
            for (int row = 0; row <= board.Length - 1; row++)
            {
                next[row] = new bool[board[row].Length];
                for (int col = 0; col <= board[row].Length - 1; col++)
                {
                    int alive = 0;
                    // Scans the 3×3 block around the cell and skips the cell itself; neighbours
                    // off the board, including those past the end of a shorter row, count as dead.
                    for (int r = row - 1; r <= row + 1; r++)
                    {
                        for (int c = col - 1; c <= col + 1; c++)
                        {
                            if (r == row && c == col) continue;
                            if (0 <= r && r <= board.Length - 1 && 0 <= c && c <= board[r].Length - 1 && board[r][c]) alive++;
                        }
                    }
                    if (board[row][col])
                    {
                        // With birth 3–3 and survive 2–3, the Blinker's centre has 2 live
                        // neighbours and survives, its ends have 1 each and die, and the cells
                        // above and below the centre have 3 each and are born, so the row becomes
                        // a column.
                        next[row][col] = surviveMin <= alive && alive <= surviveMax;
                    }
                    else
                    {
                        next[row][col] = birthMin <= alive && alive <= birthMax;
                    }
                }
            }
            return next;
        }
    }
}
