/*
 * Builds two linked tables from 300 serial numbers. The first maps each serial to a ten-character
 * first code cut from a hash of a fixed prefix plus the serial. The second maps each first code to
 * a validity period chosen by the serial modulo four. The second-code check returns false for
 * every pair, and 試験用 cross-checks the two tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    /// <summary>
    /// 第１コード（購入者が販売サイトに伝える注文用の番号）と、第２コード（販売元が発行するライセンスキー）。
    /// 販売元のコード表と第２コードの照合方法はソースにないため、第２コードの照合は、届かないライセンス
    /// サーバーと同じく、どの第２コードも拒否する。
    /// </summary>
    public static class LICENSE
    {
        private const int 通し番号の数 = 300;

        /// <summary>
        /// 通し番号 "1"～"300" → 第１コード。第１コードは通し番号から作る注文用の番号にすぎず、
        /// 第２コードはここからは作れない。
        /// </summary>
        public static Dictionary<string, string> 通し番号から第１コード()
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();
            for (int i = 1; i <= 通し番号の数; i++)
            {
                // Example: serial 7 hashes "第１コード|7" and keeps its first 10 characters,
                // upper-cased; two serials whose hashes share those 10 characters would give the
                // same first code, which 試験用 detects.
                ret[i.ToString()] = GENERIC.STRING.strTOhash512("第１コード|" + i.ToString()).Substring(0, 10).ToUpper();
            }
            return ret;
        }

        /// <summary>
        /// 第１コード → その第１コードから発行される第２コードの有効日数（1、180、365、無期限は int.MaxValue）。
        /// </summary>
        public static Dictionary<string, int> 第１コードからそのライセンスキーの有効日数()
        {
            return 第１コードから有効日数(int.MaxValue);
        }

        /// <summary>
        /// 通し番号を４で割った余りで日数が決まる（1→1日、2→180日、3→365日、0→無期限）ので、
        /// 連続する４つの通し番号に４種類がそろう。無期限の値は unlimited。
        /// </summary>
        public static Dictionary<string, int> 第１コードから有効日数(int unlimited)
        {
            // Index 0 holds unlimited because serials divisible by four land there; serial 6 gives
            // 6 % 4 = 2, so 180 days, and serial 8 gives 0, so unlimited.
            int[] days = new int[] { unlimited, 1, 180, 365 };
            Dictionary<string, int> ret = new Dictionary<string, int>();
            foreach (KeyValuePair<string, string> kv in 通し番号から第１コード())
            {
                // The result is keyed by first code, so a duplicate first code would silently
                // overwrite the days of the earlier serial; the indexer assignment does not throw.
                ret[kv.Value] = days[int.Parse(kv.Key) % days.Length];
            }
            return ret;
        }

        /// <summary>
        /// 販売元の照合。照合方法がソースにないため、どの第２コードにも false を返す。
        /// </summary>
        public static bool 入力された第２コードからコード整合の有無(string code1, string code2)
        {
            return false;
        }

        /// <summary>
        /// Forwards to the check above, so it also returns false for every pair.
        /// </summary>
        public static bool 第１コードと第２コードの整合性(string code1, string code2)
        {
            return 入力された第２コードからコード整合の有無(code1, code2);
        }

        /// <summary>
        /// 表どうしの自己点検：第１コードは重複せず、どの第１コードにも有効日数がある。合わなければ例外。
        /// </summary>
        public static void 試験用()
        {
            Dictionary<string, string> codes = 通し番号から第１コード();
            Dictionary<string, int> days = 第１コードからそのライセンスキーの有効日数();
            // Because the days table is built from the same codes, the duplicate test is the part
            // that can fail: a repeated first code drops one entry from the days table.
            if (codes.Values.Distinct().Count() != codes.Count || codes.Values.Any(c => !days.ContainsKey(c)))
            {
                throw new InvalidOperationException("LICENSE: 第１コードと有効日数の表が一致しません。");
            }
        }
    }
}
