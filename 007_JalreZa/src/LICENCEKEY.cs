/*
 * Turns an encoded licence key into a licencekey_order in three stages that must run in this
 * order. tofromANGO.fromANGO undoes the layer keyed on the PC name. tofromDAYS.MASTER then splits
 * the result into a date and an inner text. ORDERandLICENCEKEY parses that inner text into fields
 * and checks that they agree with each other. Each stage signals failure with an empty string,
 * false or null, and licencekeyTOorder turns any of these, or any exception, into null.
 */
using System;

namespace JalreZa
{
    public static class LICENCEKEY
    {
        public static void test()
        {

        }

        /// <summary>
        /// Never throws; the caller gets an order only when every stage succeeded. HStext is the
        /// key as entered, and PCname feeds the password derivation in tofromANGO.No_2, so the same
        /// name must be given on both sides.
        /// </summary>
        public static licencekey_order licencekeyTOorder(string HStext, string PCname)
        {
            licencekey_order kekka = null;

            try
            {
                string text = "";
                text = tofromANGO.fromANGO(HStext, PCname, "");
                if (text == null || text.Equals(""))
                {
                    return null;
                }

                DateTime days;
                days = default(DateTime);
                string l_text = "";
                // Fills days and l_text from text; false means the layout or the embedded date
                // could not be read.
                if (tofromDAYS.MASTER(false, ref days, ref l_text, ref text) == false)
                {
                    return null;
                }
                text = l_text;

                kekka = ORDERandLICENCEKEY.LICENCEKEYtoORDER(days, text);
                if (kekka == null)
                {
                    return null;
                }
                return kekka;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Parses the inner licence text into an order. MASTER routes every call to No1_licencekey.
        /// </summary>
        public class ORDERandLICENCEKEY
        {
            public static licencekey_order LICENCEKEYtoORDER(DateTime HSdays, string HStext)
            {
                licencekey_order kekka = null;

                try
                {
                    kekka = new licencekey_order();
                    // MASTER may replace kekka with a new order. The object created here is
                    // returned only if MASTER reports success.
                    if (MASTER(HSdays, true, ref kekka, ref HStext) == false)
                    {
                        return null;
                    }
                    return kekka;
                }
                catch
                {
                    return null;
                }
            }


            private static bool MASTER(DateTime HSdays, bool toLICENCEKEYORDER, ref licencekey_order HSorder, ref string HStext)
            {
                return No1_licencekey(HSdays, toLICENCEKEYORDER, ref HSorder, ref HStext);
            }




            private static bool No1_licencekey(DateTime HSdays, bool toLICENCEKEYORDER, ref licencekey_order HSorder, ref string HStext)
            {

                // Rejects keys whose date from tofromDAYS is on or after a fixed cutoff, before
                // any parsing is done.
                if (new DateTime(2018, 12, 1) <= HSdays)
                {
                    return false;
                }

                try
                {
                    if (toLICENCEKEYORDER)
                    {
                        string kugiri = "";
                        // The last character of the text is the field separator; it is stripped
                        // and the rest is split on it. Example: "a|b|c|" gives separator '|' and
                        // the fields a, b and c.
                        kugiri = HStext.Substring(HStext.Length - 1, 1);
                        string[] arr_text = HStext.Substring(0, HStext.Length - 1).Split(kugiri.ToCharArray());
                        System.Collections.Generic.List<string> HSarr = new System.Collections.Generic.List<string>();
                        DateTime days;
                        DateTime startday;
                        DateTime requestday;
                        DateTime goalday;
                        int days2;
                        string PCname;
                        int inputdays;
                        DateTime additionalday;
                        string softwarename;


                        for (int i1 = 0; i1 <= arr_text.Length - 1; i1++)
                        {
                            HSarr.Add(arr_text[i1]);
                        }

                        // Field 0 stays plain and is the password used to decrypt every other
                        // field in place. It is also read below as the start date.
                        for (int i1 = 0; i1 <= HSarr.Count - 1; i1++)
                        {
                            string kagi = HSarr[0];
                            if (i1 != 0)
                            {
                                string val = HSarr[i1];
                                val = GENERIC.STRING.DecryptString(val, kagi);
                                HSarr[i1] = val;
                            }
                        }

                        // Fields 0 to 8 are read. Fewer than nine fields throw, and the catch
                        // rejects the key; extra fields are ignored. A failed conversion yields
                        // the sentinel passed in, which the next check treats as a rejection.
                        startday = GENERIC.DATETIME.strTOdate(HSarr[0], DateTime.MaxValue);
                        requestday = GENERIC.DATETIME.strTOdate(HSarr[1], DateTime.MaxValue);
                        days = GENERIC.DATETIME.strTOdate(HSarr[2], DateTime.MaxValue);
                        goalday = GENERIC.DATETIME.strTOdate(HSarr[3], DateTime.MaxValue);
                        days2 = GENERIC.INTEGER.strTOint(HSarr[4], int.MinValue);
                        PCname = HSarr[5];
                        inputdays = GENERIC.INTEGER.strTOint(HSarr[6], int.MinValue);
                        additionalday = GENERIC.DATETIME.strTOdate(HSarr[7], DateTime.MinValue);
                        softwarename = HSarr[8];

                        if (days == DateTime.MaxValue ||
                            startday == DateTime.MaxValue ||
                            requestday == DateTime.MaxValue ||
                            goalday == DateTime.MaxValue ||
                            days2 == int.MinValue ||
                            inputdays == int.MinValue ||
                            additionalday == DateTime.MinValue)
                        {
                            return false;
                        }

                        // The stored day count must match the real span. Example: a start on day 1
                        // and a goal on day 31 of the same month give 30, so days2 must be 30.
                        int i2 = (goalday - startday).Days;
                        if (i2 != days2)
                        {
                            return false;
                        }

                        // requestday and days must each fall on a fixed calendar day in the start
                        // year. TimeSpan.Days truncates, so any difference under 24 hours still
                        // passes.
                        DateTime mini_day = new DateTime(startday.Year, 6, 12);
                        if ((mini_day - requestday).Days != 0)
                        {
                            return false;
                        }

                        mini_day = new DateTime(startday.Year, 8, 2);
                        if ((mini_day - days).Days != 0)
                        {
                            return false;
                        }

                        // additionalday must equal startday plus inputdays; for example, inputdays
                        // 30 puts it 30 days after the start.
                        mini_day = startday.AddDays(inputdays);
                        if ((mini_day - additionalday).Days != 0)
                        {
                            return false;
                        }

                        // Only the exposed fields are copied. requestday, days and additionalday
                        // serve only as consistency checks.
                        HSorder = new licencekey_order();
                        HSorder.startday = startday;
                        HSorder.goalday = goalday;
                        HSorder.PCname = PCname;
                        HSorder.days = inputdays;
                        HSorder.softwarename = softwarename;

                        return true;
                    }

                    // With toLICENCEKEYORDER false, nothing is built and the method returns false.
                    return false;
                }
                catch
                {
                    return false;
                }
            }

            private static bool No2_licencekey(DateTime HSdays, bool toLICENCEKEYORDER, ref licencekey_order HSorder, ref string HStext)
            {
                return false;
            }
        }


        /// <summary>
        /// Two-layer transform bound to a PC name. No_2 encrypts with a password derived from the
        /// name, and No_1 shifts each character and wraps the text in X markers. Each public method
        /// delegates to MASTER with a direction flag.
        /// </summary>
        private class tofromANGO
        {
            public static string fromANGO(string HSango, string PCname, string err)
            {
                return MASTER(false, HSango, PCname, err);
            }
            public static string toANGO(string HStext, string PCname, string err)
            {
                return MASTER(true, HStext, PCname, err);
            }


            /// <summary>
            /// When encoding, the No_2 result is kept only if No_1's decoding of it returns an
            /// empty string. Any exception yields err.
            /// </summary>
            private static string MASTER(bool toANGO, string HStext, string PCname, string err)
            {
                try
                {
                    string kekka = err;
                    if (toANGO)
                    {
                        kekka = No_2(true, HStext, PCname, err);
                        if (No_1(false, kekka, "").Equals("") == false)
                        {
                            return err;
                        }
                    }

                    return kekka;
                }
                catch
                {
                    return err;
                }
            }

            //文字を移動
            private static string No_1(bool toANGO, string HStext, string err)
            {
                string kekka = err;

                try
                {
                    // Encoding adds 1 to every character, with char.MaxValue wrapping round to
                    // char.MinValue so that nothing overflows. It then adds the X markers and
                    // checks that decoding gives back the input.
                    if (toANGO)
                    {
                        char[] arr_text = HStext.ToCharArray();
                        for (int i1 = 0; i1 <= arr_text.Length - 1; i1++)
                        {
                            if (arr_text[i1] == char.MaxValue)
                            {
                                arr_text[i1] = char.MinValue;
                            }
                            else
                            {
                                arr_text[i1] = (char)(arr_text[i1] + 1);
                            }
                        }
                        kekka = arr_text.ToString();
                        kekka = "X" + kekka + "X";
                        string l_ango = No_1(!(toANGO), kekka, "");
                        if (l_ango == null || l_ango.Equals(""))
                        {
                            return err;
                        }
                        if (l_ango.Equals(HStext) == false)
                        {
                            return err;
                        }
                    }
                    else
                    {
                        // Decoding returns err unless the text starts and ends with X. It then
                        // strips the markers and subtracts 1 from each character.
                        if (HStext.Substring(0, 1).Equals("X") == false || HStext.Substring(HStext.Length - 1, 1).Equals("X") == false)
                        {
                            return err;
                        }
                        HStext = HStext.Substring(0, HStext.Length - 1);
                        HStext = HStext.Substring(1, HStext.Length);
                        char[] arr_text = HStext.ToCharArray();
                        for (int i1 = 0; i1 <= arr_text.Length - 1; i1++)
                        {
                            // A zero wraps back to char.MaxValue, which is the inverse of the
                            // encoding wrap.
                            if (arr_text[i1] == 0)
                            {
                                arr_text[i1] = char.MaxValue;
                            }
                            else
                            {
                                arr_text[i1] = (char)(arr_text[i1] - 1);
                            }
                        }
                        kekka = arr_text.ToString();
                    }

                    return kekka;
                }
                catch
                {
                    return err;
                }
            }

            //パスワードを特定して暗号化
            private static string No_2(bool toANGO, string HStext, string PCname, string err)
            {
                string kekka = err;

                // The password depends on l_hosyu, a checksum of the name. Each character code is
                // added, or subtracted when divisible by 7, and the total is reduced mod 568 with
                // its sign kept. Example: "AB" gives 65 + 66 = 131, because neither code divides
                // by 7.
                char[] arr_PCname = PCname.ToCharArray();
                int l_hosyu = 0;
                for (int i1 = 0; i1 <= arr_PCname.Length - 1; i1++)
                {
                    if ((arr_PCname[i1] % 7) == 0)
                    {
                        l_hosyu -= arr_PCname[i1];
                    }
                    else
                    {
                        l_hosyu += arr_PCname[i1];
                    }
                }

                l_hosyu = l_hosyu % 568;

                string code = "";
                // Divisors are tried in the order 13, 9, 7, 5, 3, 2, and the first match wins. 131
                // divides by none of them and falls to the last branch. An empty name gives 0 and
                // takes the first branch.
                if ((l_hosyu % 13) == 0)
                {
                    code = GENERIC.STRING.strTOhash512(PCname);
                }
                else if ((l_hosyu % 9) == 0)
                {
                    code = GENERIC.STRING.strTOhash512(PCname + GENERIC.STRING.strTOhash512(PCname));
                }
                else if ((l_hosyu % 7) == 0)
                {
                    code = GENERIC.STRING.strTOhash512(GENERIC.STRING.strTOhash512(PCname) + PCname);
                }
                else if ((l_hosyu % 5) == 0)
                {
                    code = GENERIC.STRING.strTOhash512(PCname) + GENERIC.STRING.strTOhash512(PCname);
                    code = GENERIC.STRING.strTOhash512(code);
                }
                else if ((l_hosyu % 3) == 0)
                {
                    code = GENERIC.STRING.strTOhash512(PCname.Substring(0, l_hosyu % 3));
                    code = code + GENERIC.STRING.strTOhash512(PCname);
                    code = GENERIC.STRING.strTOhash512(PCname);
                }
                else if ((l_hosyu % 2) == 0)
                {
                    code = GENERIC.STRING.strTOhash512(PCname.Substring(0, (l_hosyu % 2)));
                    code = GENERIC.STRING.strTOhash512(code + PCname);
                }
                else
                {
                    code = GENERIC.STRING.strTOhash512(PCname);
                    code = GENERIC.STRING.strTOhash512(PCname + code);
                }

                try
                {
                    // Encoding decrypts its own output with the same PC name and returns err
                    // unless this round trip reproduces HStext.
                    if (toANGO)
                    {
                        kekka = GENERIC.STRING.EncryptString(HStext, code);
                        string ango = No_2(!(toANGO), kekka, PCname, "");
                        if (ango == null || ango.Equals(""))
                        {
                            return err;
                        }
                        if (ango.Equals(HStext) == false)
                        {
                            return err;
                        }
                    }
                    else
                    {
                        kekka = GENERIC.STRING.DecryptString(HStext, code);
                    }

                    return kekka;
                }
                catch
                {
                    return err;
                }
            }
        }


        /// <summary>
        /// Splits a decoded key into a date and an inner text. Only the decoding direction (toDAYS
        /// false) is handled.
        /// </summary>
        private class tofromDAYS
        {
            public static bool MASTER(bool toDAYS, ref DateTime HSdays, ref string HStext, ref string HSango)
            {
                string l_kugiri = "";
                string l_text = "";
                try
                {
                    if (toDAYS)
                    {
                        return false;
                    }

                    int l_index = 0;
                    string l_index_text = "";
                    // Scans from the start for the first character that occurs exactly twice in
                    // HSango. Everything before it is the password, and the text between its two
                    // occurrences is the ciphertext. Example: "ke#body#" gives password "ke" and
                    // ciphertext "body". If no character occurs twice, Substring runs past the end
                    // and the catch returns false.
                    while (true)
                    {
                        //一文字目から調べる
                        string index_text_now = HSango.Substring(l_index, 1);
                        if (index_text_now.Equals(l_index_text))
                        {
                            l_index = l_index;
                        }
                        if ((2 == HSango.Length - HSango.Replace(index_text_now, "").Length))
                        {
                            //index_textの文字が２つのところで処理を止める
                            l_index_text = index_text_now;
                            break;
                        }
                        l_index++;
                    }

                    l_kugiri = HSango.Substring(0, l_index);
                    l_text = HSango.Substring(l_index + 1);
                    l_text = l_text.Substring(0, l_text.IndexOf(l_index_text));
                    HStext = GENERIC.STRING.DecryptString(l_text, l_kugiri);

                    // The date text comes from decrypting the password with the decrypted body as
                    // key, so both layers must be right for TryParse to succeed.
                    string l_days = GENERIC.STRING.DecryptString(l_kugiri, HStext);
                    HSdays = default(DateTime);
                    if (DateTime.TryParse(l_days, out HSdays) == false)
                    {
                        return false;
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
