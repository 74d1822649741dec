/*
 * Converts attack and defence numbers between two scales with fixed linear formulas. The
 * pokeTOyugi methods multiply the absolute value and add an offset, and the yugiTOpoke methods
 * divide and subtract. Each method truncates to int, restores the input's sign, and returns err
 * for zero. Ui1501_5 and 21, Ui1501_11 and 27, and Ui1501_9 and 25 give equal results.
 */
using static JalreZa.GENERIC;


using System;
namespace JalreZa
{
    public static class CardUni
    {
        //1501uni xの変換
        public static int Ui1501_11_DEF_pokeTOyugi(int DEF, int err)
        {
            decimal ans = DEF;
            ans = Math.Abs(ans);
            if (DEF == 0)
            { return err; }

            ans = ans * 17.51m + 337.09m;
            int ans2 = (int)ans;
            if (DEF < 0)
            {
                ans2 = -1 * ans2;
            }
            return ans2;
        }
        /// <summary>
        /// Truncation makes the round trip lossy: ATK 10 gives 732, and Ui1501_6 maps 732 back to
        /// 9.
        /// </summary>
        public static int Ui1501_5_ATK_pokeTOyugi(int ATK, int err)
        {
            decimal ans = ATK;
            ans = Math.Abs(ans);
            if (ATK == 0)
            { return err; }

            ans = ans * 22.32m + 509.01m;
            int ans2 = (int)ans;
            if (ATK < 0)
            {
                ans2 = -1 * ans2;
            }
            return ans2;
        }
        public static int Ui1501_6_ATK_yugiTOpoke(int ATK, int err)
        {
            if (ATK == 0)
            { return err; }

            // Math.Max floors the magnitude at 0 before the cast, so ATK 300 (13.44-22.82) gives
            // 0. ATK 1000 gives 21.98, returned as 21.
            int ans = (int)Math.Max(Math.Abs((decimal)ATK) / 22.32m - 22.82m,0);
            if (ATK < 0)
            {
                ans = -1 * ans;
            }
            return ans;
        }
        public static int Ui1501_9_DEF_yugiTOpoke(int DEF, int err)
        {
            if (DEF == 0)
            { return err; }

            // The inverse of Ui1501_11: DEF 1000 gives 1000/17.51-19.25≈37.86, returned as 37.
            int ans = (int)(Math.Abs((decimal)DEF) / 17.51m - 19.25m);
            if (DEF < 0)
            {
                ans = -1 * ans;
            }
            return ans;
        }
        public static int Ui1501_21_ATK_pokeTOyugi(int ATK, int err)
        {
            if (ATK == 0)
            { return err; }

            // Input 10 gives 732, and -10 gives -732.
            int ans = (int)(Math.Abs((decimal)ATK) * 22.32m + 509.01m);
            if (ATK < 0)
            {
                ans = -1 * ans;
            }
            return ans;
        }
        public static int Ui1501_22_ATK_yugiTOpoke(int ATK, int err)
        {
            if (ATK == 0)
            { return err; }

            // This has no floor, so ATK 100 gives 4.48-22.82=-18.34, returned as -18.
            int ans = (int)(Math.Abs((decimal)ATK) / 22.32m - 22.82m);
            if (ATK < 0)
            {
                ans = -1 * ans;
            }
            return ans;
        }
        public static int Ui1501_25_DEF_yugiTOpoke(int DEF, int err)
        {
            if (DEF == 0)
            { return err; }

            int ans = (int)(Math.Abs((decimal)DEF) / 17.51m - 19.25m);
            if (DEF < 0)
            {
                ans = -1 * ans;
            }
            return ans;
        }
        public static int Ui1501_27_DEF_pokeTOyugi(int DEF, int err)
        {
            if (DEF == 0)
            { return err; }

            int ans = (int)(Math.Abs((decimal)DEF) * 17.51m + 337.09m);
            if (DEF < 0)
            {
                ans = -1 * ans;
            }
            return ans;
        }
    }
}
