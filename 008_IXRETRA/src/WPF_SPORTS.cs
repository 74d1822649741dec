/*
 * Loads a METS table from a CSV file, caches it once per process in a static field, and answers
 * lookups against it. The first call to any public method builds the cache through MASTER, so the
 * root folder passed then decides which file is used for the rest of the run. The public methods
 * pass that cached table to the matching JalreZa.SPORTS.METS functions. SAVE writes a timestamped
 * backup of the file and then writes the text produced from the cached table back to it.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Windows;
using System.Windows.Controls;

using System.Net.Cache;
using System.Net.Mail;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;

using System.Security.Principal;


using System.Windows.Media.Media3D;
using System.Windows.Media.Animation;


namespace IXRETRA
{
    public static class WPF_SPORTS
    {
        public static class METS
        {
            /// <summary>
            /// Once set, this is never cleared here, so the HScentral passed to later calls has no
            /// effect.
            /// </summary>
            static JalreZa.textbag obj;

            static JalreZa.textbag MASTER(string HScentral)
            {
                if (obj == null)
                {
                    // For a root of C:\data the file becomes C:\data\METS\METS_From2020.csv, and
                    // the METS folder is created if it is absent.
                    string direc_filer = HScentral + @"\" + "METS";
                    if (!Directory.Exists(direc_filer))
                    {
                        Directory.CreateDirectory(direc_filer);
                    }
                    string path = direc_filer + @"\" + "METS_From2020.csv";
                    string text = WPF_GENERIC.STRING.fileTOtext(path, "");
                    // A missing or empty file is seeded with the default table and read again, so
                    // the parse below works on the written text.
                    if (text == null || text.Equals(""))
                    {
                        WPF_GENERIC.VOID.textTOfile(path, JalreZa.SPORTS.METS.DEFAULT());
                        text = WPF_GENERIC.STRING.fileTOtext(path, "");
                    }
                    obj = new JalreZa.textbag();
                    obj.set(text, 0,//columnCNT=
                                  1,//DELkanmaFALSE_ADDkanma0_ADDkutenTRUE=
                                  0,//lineCNT=
                                  "\r\n",// lineseparator_enter="\r\n"
                                  "|",   // words_tab
                                  "=",   // equal="="
                                  "-");  // minus="-"
                }
                return obj;
            }

            static bool SAVE(string HScentral)
            {
                // Any exception gives false, and it may come after the backup copy has already
                // been written.
                try
                {
                    string direc_filer = HScentral + @"\" + "METS";
                    string path = direc_filer + @"\" + "METS_From2020.csv";
                    // The stamp runs down to the second, so two saves within the same second
                    // target the same backup name.
                    string path_backup = direc_filer + @"\" + "Backup" + @"\" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_METS_From2020.csv";
                    WPF_GENERIC.VOID.textTOfile(path_backup, WPF_GENERIC.STRING.fileTOtext(path, ""));
                    string text = WPF_GENERIC.STRING.fileTOtext(path, "");
                    // The cached table's save output is built from the file's current text, and an
                    // empty result leaves the file unchanged.
                    string jTEXT = MASTER(HScentral).save(text, "");
                    if (jTEXT == null || jTEXT.Equals(""))
                    {
                        return false;
                    }
                    WPF_GENERIC.VOID.textTOfile(path, jTEXT);
                    return true;
                }
                catch
                {
                    return false;
                }
            }

            /// <summary>
            /// This and the methods below each build the cache on first use via MASTER.
            /// </summary>
            public static Dictionary<string, int> BIGSMLtoCODE(string HScentral, string HSkugiri)
            {
                return JalreZa.SPORTS.METS.BIGSMLtoCODE(MASTER(HScentral), HSkugiri);
            }

            public static string codeTOkind(string HScentral, int code, bool bigTRUEsmlFALSE)
            {
                return JalreZa.SPORTS.METS.codeTOkind(MASTER(HScentral), code, bigTRUEsmlFALSE);
            }

            public static Dictionary<int, string> codeTOkind_dictionary(string HScentral, bool bigTRUEsmlFALSE)
            {
                return JalreZa.SPORTS.METS.codeTOkind_dictionary(MASTER(HScentral), bigTRUEsmlFALSE);
            }

            /// <summary>
            /// err is passed through unchanged to the lookup.
            /// </summary>
            public static double codeTOmets(string HScentral, int code, double err)
            {
                return JalreZa.SPORTS.METS.codeTOmets(MASTER(HScentral), code, err);
            }

            /// <summary>
            /// A null err is passed on as null.
            /// </summary>
            public static Dictionary<int, double> codeTOmets_dictionary(string HScentral, Dictionary<int, double> err = null)
            {
                return JalreZa.SPORTS.METS.codeTOmets_dictionary(MASTER(HScentral), err);
            }

            public static Dictionary<string, List<string>> BIGKINDtoSMLKIND(string HScentral)
            {
                return JalreZa.SPORTS.METS.BIGKINDtoSMLKIND(MASTER(HScentral));
            }

        }




    }

}
