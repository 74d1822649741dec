/*
 * Answers prefecture and city lookups by handing one lazily built textbag to the matching
 * JalreZa.CHIMEI function. The bag is parsed from built-in default text, so no file is read or
 * written.
 */
using System.Collections.Generic;


namespace IXRETRA
{
    public static class WPF_CHIMEI
    {
        private static JalreZa.textbag obj;

        /// <summary>
        /// The central argument is unused. The first call fills obj, and every later call gets that
        /// same bag whatever folder it names.
        /// </summary>
        private static JalreZa.textbag MASTER(string central)
        {
            if (obj == null)
            {
                obj = new JalreZa.textbag();
                obj.set(JalreZa.CHIMEI.DEFAULT_TEXT(), 0, 1, 0, "\r\n", ",", "=", "-");
            }
            return obj;
        }

        public static List<string> prefcity(string central)
        {
            return JalreZa.CHIMEI.prefcity(MASTER(central));
        }


        public static Dictionary<string, List<string>> cityTOpref(string central)
        {
            return JalreZa.CHIMEI.cityTOpref(MASTER(central));
        }

        public static Dictionary<string, List<string>> prefTOcity(string central)
        {
            return JalreZa.CHIMEI.prefTOcity(MASTER(central));
        }

        public static List<string> preflist(string central)
        {
            return JalreZa.CHIMEI.preflist(MASTER(central));
        }

        public static List<string> citylist(string central)
        {
            return JalreZa.CHIMEI.citylist(MASTER(central));
        }


    }
}
