/*
 * Stores dishes as rows of a DATABASE.textbag, keyed by integer code with named columns, and
 * resolves ingredients that may be foods or other dishes down to foods. add_dish writes a dish's
 * fields, storing the ingredient flag, code, min and max arrays as 'b'-terminated lists in
 * separate columns. item_dish reads a dish back, preferring a combined "食品成分" column when it
 * yields entries. fdshlistTOfoodlist expands nested dishes generation by generation, scales
 * amounts by their parent's and rejects a dish that recurs on its own path. delete refuses to
 * remove a dish that another dish lists as an ingredient, and codeTOname and nameTOcode map
 * between codes and names.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreZa
{
    /// <summary>
    /// 食物栄養成分表クラス
    /// </summary>
    public static class DISH
    {
        /// <summary>
        /// These headers are the field names given to HSbag.add and HSbag.item. The flag, code, MIN
        /// and MAX columns each hold one list, and position i in each belongs to the same
        /// ingredient.
        /// </summary>
        private static string TITLEROW_NAME = "料理名";
        private static string TITLEROW_RYAKU = "略称";
        private static string TITLEROW_FOOD_isDISH = "食品成分（FDSH分類）";//true=fooddish,false=foodtext
        private static string TITLEROW_FOOD_CODE = "食品成分（番号）";
        private static string TITLEROW_FOOD_MIN = "食品成分（MIN）";
        private static string TITLEROW_FOOD_MAX = "食品成分（MAX）";
        private static string TITLEROW_FOOD_POINT = "食品成分（小数点）";
        private static string TITLEROW_RECIPE = "レシピ";
        private static string TITLEROW_ZAIRYO = "材料";
        private static string TITLEROW_BIKOU = "備考";
        private static string TITLEROW_COOKMINUTE = "調理時間（分）";

        /// <summary>
        /// DISHファイルを保存するフォルダ名称
        /// </summary>
        public static string FOLDERNAME = "DISH";
        /// <summary>
        /// DISHファイルの名称
        /// </summary>
        public static string FILENAME = "DISH.csv";
        /// <summary>
        /// DISHファイルを退避するフォルダ名称
        /// </summary>
        public static string BACKUP_FOLDERNAME = "Backup";
        /// <summary>
        /// DISHファイルを退避する際のファイル名称
        /// </summary>
        public static string BACKUP_FILENAME = "DISH.csv"; //ファイル名

        /// <summary>
        /// CSV用の改行文字
        /// </summary>
        public static string ROWKUGIRI = "\r\n";//改行文字
        /// <summary>
        /// CSV用の列分割文字
        /// </summary>
        public static string COLUMNKUGIRI = ","; //列区切り文字
        /// <summary>
        /// CSVファイルのタイトル行番
        /// </summary>
        public static int TITLEROW = 0; //タイトル行番（0から始まる）
        /// <summary>
        /// CSVファイルの開始行番
        /// </summary>
        public static int STARTROW = 1; //スタート行番（0から始まる）
        /// <summary>
        /// CSVファイルのKEY列
        /// </summary>
        public static int KEYCOLUMN = 0; //食品番号のある列（0から始まる）
        /// <summary>
        /// アウトプット編集用文字列
        /// </summary>
        public static string OUTKUGIRI = "=";
        /// <summary>
        /// アウトプット編集用文字列
        /// </summary>
        public static string OUTKUGIRI2 = "-";

        /// <summary>
        /// DISHの初期値
        /// </summary>
        /// <returns></returns>
        public static string DEFAULT()
        {
            // Each data row describes a dish made of a single food: flag False, one code, and min
            // equal to max. The final Replace removes every space, including any inside values, so
            // the alignment padding does not reach the output.
            List<string> arr = new List<string>();
            arr.Add("   ,料理名                  ,略称          ,食品成分（FDSH分類）          ,食品成分（番号）             ,食品成分（MIN）,食品成分（MAX）,レシピ ,材料                                                                                                        ,備考,調理時間（分）,食品成分（小数点）");
            arr.Add("102,ご飯Ｓ                  ,              ,Falseb                        ,1088b                        ,100b           ,100b           ,       ,精白米（うるち米）100g                                                                                      ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            arr.Add("104,ご飯Ｍ                  ,              ,Falseb                        ,1088b                        ,150b           ,150b           ,       ,精白米（うるち米）150g                                                                                      ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            arr.Add("105,ご飯Ｌ                  ,              ,Falseb                        ,1088b                        ,200b           ,200b           ,       ,精白米（うるち米）200g                                                                                      ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            arr.Add("142,茹でブロッコリーのサラダ,              ,Falseb                        ,6264b                        ,080b           ,080b           ,       ,ブロッコリー80g                                                                                             ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            arr.Add("144,かぼちゃの煮物          ,              ,Falseb                        ,6049b                        ,100b           ,100b           ,       ,西洋かぼちゃ100g                                                                                            ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.144");
            arr.Add("173,ウインナーのソティ      ,              ,Falseb                        ,11186b                       ,045b           ,045b           ,       ,ウインナーソーセージ45g                                                                                     ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            arr.Add("174,焼きとり                ,              ,Falseb                        ,11222b                       ,075b           ,075b           ,       ,皮つき鶏もも肉75g                                                                                           ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            arr.Add("180,トンカツ                ,              ,Falseb                        ,11276b                       ,080b           ,080b           ,       ,豚ロース肉80g                                                                                               ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            arr.Add("206,ヨーグルト              ,              ,Falseb                        ,13025b                       ,083b           ,083b           ,       ,ヨーグルト83g                                                                                               ,出典：『「食事バランスガイド」を活用した栄養教育・食育実践マニュアル』2006第一出版p.145");
            return string.Join(ROWKUGIRI, arr.ToArray()).Replace(" ", "");
        }

        /// <summary>
        /// 料理を削除する ※他の料理から使われていないことを前提とする ※上位に退避後に削除を行う
        /// </summary>
        /// <param name="HSbag"></param>
        /// <param name="HScode"></param>
        /// <param name="errtext"></param>
        /// <returns></returns>
        public static bool delete(ref DATABASE.textbag HSbag, int HScode, out string errtext)
        {
            // Each message below is appended after a CRLF, so a non-empty errtext starts with a
            // line break.
            errtext = "";
            bool returnvalue = true;

            try
            {
                int[] HScodearr = new int[] { };
                Dictionary<int, string> HStmp1dic;
                dish itemDISH;

                //他の料理から使われていないかチェック ※DictionaryのままKEY=nameとして取り扱いを行う
                HStmp1dic = DISH.codeTOname(HSbag);
                HScodearr = new int[HStmp1dic.Keys.Count];
                HStmp1dic.Keys.CopyTo(HScodearr, 0);
                for (int i1 = 0; i1 <= HScodearr.Length - 1; i1++)
                {
                    // If any dish fails to load, item_dish returns the null passed here,
                    // infoodCount throws, and the catch makes the whole call return false with
                    // nothing removed.
                    itemDISH = DISH.item_dish(HSbag, HScodearr[i1], null);
                    for (int i2 = 0; i2 <= itemDISH.infoodCount() - 1; i2++)
                    {
                        if (itemDISH.indexTOcode(i2) == HScode && itemDISH.indexTOisdish(i2))
                        {
                            returnvalue = false;
                            errtext = errtext + "\r\n" + "This dish is used for another dish(No." + HScodearr[i1].ToString() + ").(この料理は他の料理(料理番号:" + HScodearr[i1].ToString() + ")に使われています。)";
                        }
                    }
                }
                //ここまで

                //HS
                if (returnvalue)
                {
                    // Reached only when no reference was found.
                    HSbag.delete(HScode);
                }

                //終わり
                return returnvalue;

            }
            catch (Exception ee)
            {
                // The message of any exception is appended and deletion counts as failed.
                errtext = errtext + "\r\n" + ee.Message;
                return false;
            }

        }

        /// <summary>
        /// 料理の食品成分のうち最小単位をデータ化する
        /// </summary>
        /// <param name="DISH_HSbag"></param>
        /// <param name="dishobj"></param>
        /// <param name="err"></param>
        /// <param name="err_text"></param>
        /// <returns></returns>
        public static List<codeminmaxdbl> fdshlistTOfoodlist(DATABASE.textbag DISH_HSbag, dish dishobj, List<codeminmaxdbl> err, out string err_text)
        {
            // Starts with a generic message; every return below replaces it.
            err_text = "不明なエラー";
            try
            {
                //料理の食品成分のうち料理をパースする

                List<int> HSgenerationlist = new List<int>();
                List<bool> HSdisharr = new List<bool>();
                List<int> HScoderarr = new List<int>();
                List<double> HSminarr = new List<double>();
                List<double> HSmaxarr = new List<double>();
                List<int> HSkeisyouarr = new List<int>();

                for (int i1 = 0; i1 <= dishobj.infoodCount() - 1; i1++)
                {
                    HSgenerationlist.Add(0);
                    HSdisharr.Add(dishobj.indexTOisdish(i1));
                    HScoderarr.Add(dishobj.indexTOcode(i1));
                    HSminarr.Add(dishobj.indexTOminmax(i1, true));
                    HSmaxarr.Add(dishobj.indexTOminmax(i1, false));
                    HSkeisyouarr.Add(int.MinValue);
                }
                List<codeminmaxdbl> erg = new List<codeminmaxdbl>(); //返り値

                //世代毎の機械的作成
                {
                    int HSgeneration = int.MinValue;
                    int startindex = int.MinValue;
                    int items = int.MinValue;
                    dish itemdish;
                    int gyou_i1 = int.MinValue;
                    int gyou_i2 = int.MinValue;
                    List<int> HSgyou;
                    int gyou_i3 = int.MinValue;
                    int hairetsuC = int.MinValue;
                    List<int> HShairetsu;
                    bool isOK = false;

                    do
                    {
                        //世代の開始点！
                        startindex = -1;
                        // Max on an empty list throws InvalidOperationException, so a dish without
                        // ingredients ends in the catch. Each round appends one whole generation,
                        // so its entries are contiguous and the first match is its start.
                        HSgeneration = HSgenerationlist.Max();
                        for (int i1 = 0; i1 <= HSgenerationlist.Count - 1; i1++)
                        {
                            if (HSgenerationlist[i1] == HSgeneration)
                            {
                                startindex = i1;
                                break;
                            }
                        }
                        if (startindex == -1)
                        {
                            err_text = HSgenerationlist.Count.ToString() + "世代→" + HSgenerationlist.Count.ToString() + "1" + "世代のデータ作成中、" + HSgenerationlist.Count.ToString() + "世代のデータが欠損";
                            return err;
                        }

                        //世代のデータを作成！
                        //この時点の配列数を固定し、回数分ループ(リストの増減に対応する為の措置)
                        items = HSgenerationlist.Count - 1;
                        for (int i1 = startindex; i1 <= items; i1++)
                        {
                            //料理コードは料理？
                            if (HSdisharr[i1] == false)
                            {
                                //料理以外のコードは、世代を１足してリストに追加し、次回の価を算出
                                HSgenerationlist.Add(HSgenerationlist[startindex] + 1);
                                HSdisharr.Add(HSdisharr[i1]); //料理フラグ
                                HScoderarr.Add(HScoderarr[i1]); //料理以外のコードは今回値を予め取る
                                HSminarr.Add(HSminarr[i1]); //料理以外の数値は今回値を予め取る
                                HSmaxarr.Add(HSmaxarr[i1]); //料理以外の数値は今回値を予め取る
                                HSkeisyouarr.Add(i1 - startindex); //家系図の作成
                            }
                            else
                            {
                                //料理です。
                                itemdish = DISH.item_dish(DISH_HSbag, HScoderarr[i1], null);

                                //料理の取得に失敗した場合は終わる
                                if (itemdish == null)
                                {
                                    err_text = "dish(No." + HScoderarr[i1].ToString() + ")該当料理なし";
                                    return err;
                                }

                                //料理を開いていく
                                for (int i2 = 0; i2 <= itemdish.infoodCount() - 1; i2++)
                                {
                                    HSgenerationlist.Add(HSgenerationlist[startindex] + 1);
                                    HSdisharr.Add(itemdish.indexTOisdish(i2)); //料理フラグ
                                    HScoderarr.Add(itemdish.indexTOcode(i2)); //料理以外のコードは今回値を予め取る
                                    // Amounts scale with the parent: a sub-dish used at 2..3 whose
                                    // ingredient is 100..100 gives 200..300.
                                    HSminarr.Add(itemdish.indexTOminmax(i2, true) * HSminarr[i1]); //係数を乗じて計算する
                                    HSmaxarr.Add(itemdish.indexTOminmax(i2, false) * HSmaxarr[i1]); //係数を乗じて計算する
                                    HSkeisyouarr.Add(i1 - startindex); //家系図の作成
                                }
                            }
                        }

                        //次は最大世代の起点を算出
                        gyou_i2 = int.MinValue; //置換開始点
                        for (int i12 = 0; i12 <= HSgenerationlist.Count - 1; i12++)
                        {
                            if (HSgenerationlist[i12] == HSgenerationlist.Max())
                            {
                                gyou_i2 = i12;
                                break;
                            }
                        }
                        if (gyou_i2 == int.MinValue)
                        {
                            err_text = "第" + HSgenerationlist.Max().ToString() + "世代の循環対象がないか点検するとき、開始インデックスを特定不可";
                            return err;
                        }

                        //最大世代のCODEを循環しながら調査！
                        for (int i1 = gyou_i2; i1 <= HSgenerationlist.Count - 1; i1++)
                        {
                            // HSgyou builds the path from generation 0 down to i1 by putting each
                            // parent found at the front.
                            HSgyou = new List<int>();
                            HSgyou.Add(i1);
                            do
                            {
                                gyou_i3 = HSgyou[0];

                                gyou_i1 = int.MinValue;

                                hairetsuC = -1;
                                // Counts entries of the previous generation in index order and
                                // takes the one whose 0-based count equals the child's
                                // HSkeisyouarr. With generation 0 at indices 0..2 and a child
                                // whose value is 1, the parent is index 1.
                                for (int i2 = 0; i2 <= gyou_i2 - 1; i2++) //数を変化させて循環回数を制御
                                {
                                    if (HSgenerationlist[i2] == HSgenerationlist[gyou_i3] - 1)
                                    {
                                        hairetsuC = hairetsuC + 1;
                                    }

                                    if (HSgenerationlist[i2] == HSgenerationlist[gyou_i3] - 1 && hairetsuC == HSkeisyouarr[gyou_i3])
                                    {
                                        gyou_i1 = i2;
                                        break;
                                    }
                                }

                                // No parent at that position means the generation lists no longer
                                // line up, and the whole expansion is abandoned.
                                if (gyou_i1 == int.MinValue)
                                {
                                    err_text = "index" + i1.ToString() + "(第" + HSgenerationlist[gyou_i3].ToString() + "世代のNo." + HScoderarr[gyou_i3].ToString() + ")の１個前のインデックスが特定不能";
                                    return err;
                                }

                                HSgyou.Insert(0, gyou_i1);

                            }
                            while (HSgenerationlist[HSgyou[0]] != 0);

                            //「１個前のindex」計算終了
                            //料理を重複がないかを確認！
                            HShairetsu = new List<int>();
                            for (int i2 = 0; i2 <= HSgyou.Count - 1; i2++)
                            {
                                if (HSdisharr[HSgyou[i2]] == true)
                                {
                                    if (HShairetsu.Contains(HScoderarr[HSgyou[i2]]) == true)
                                    {
                                        err_text = "料理番号No." + HScoderarr[HSgyou[i2]].ToString() + "が重複";
                                        return err;
                                    }
                                    else
                                    {
                                        HShairetsu.Add(HScoderarr[HSgyou[i2]]);
                                    }
                                }

                            }
                        }

                        //最終世代に料理が残っているかを確認
                        isOK = true;
                        // If any dish is left in the newest generation, another round is needed,
                        // and the leaves carried into it are collected again then.
                        erg.Clear();
                        // Any dish in the newest generation stops the scan and starts another
                        // round. Otherwise every entry of that generation becomes one result;
                        // repeated codes are not merged.
                        for (int i1 = 0; i1 <= HScoderarr.Count - 1; i1++)
                        {
                            if (HSgenerationlist.Max() == HSgenerationlist[i1])
                            {
                                if (HSdisharr[i1] == true)
                                {
                                    isOK = false;
                                    break;
                                }
                                erg.Add(new codeminmaxdbl { code = HScoderarr[i1], min = HSminarr[i1], max = HSmaxarr[i1] }); //返り値作成
                            }
                        }

                    }
                    while (isOK == false);
                }


                //データ作成
                {
                    int maxV1 = 0;
                    for (int i1 = 0; i1 <= HSgenerationlist.Count - 1; i1++)
                    {
                        maxV1 = maxV1 + 1;
                    }

                    string[][] after = new string[maxV1][];
                    for (int i1 = 0; i1 <= after.Length - 1; i1++)
                    {
                        after[i1] = new string[HSgenerationlist.Max() + 1];
                    }


                    int gy1 = 0;//出力する行を指定
                    int gy2 = -1; //出力する列を指定

                    string HSwork;
                    for (int i1 = 0; i1 <= HSgenerationlist.Count - 1; i1++)
                    {

                        HSwork = (HSdisharr[i1] == true) ? "dish No." : "food No.";
                        HSwork = HSwork + HScoderarr[i1].ToString();
                        HSwork = HSwork + "(" + HSminarr[i1].ToString() + "～" + HSmaxarr[i1].ToString() + ")";

                        gy1 = HSgenerationlist[i1];
                        if (i1 != 0 && HSgenerationlist[i1] != HSgenerationlist[i1 - 1])
                        {
                            gy2 = 0;
                        }
                        else
                        {
                            gy2 = gy2 + 1;
                        }
                        after[gy2][gy1] = HSwork;

                    }

                    // On success err_text is emptied, and erg holds the leaves of the final
                    // generation, already scaled by every parent on their paths.
                    err_text = "";
                    return erg;
                }

            }
            catch (Exception ee)
            {
                // The exception message replaces the default text, and the caller's err is
                // returned.
                err_text = ee.Message;
                return err;
            }

        }

        /// <summary>
        /// 料理を追記する
        /// </summary>
        /// <param name="HSbag"></param>
        /// <param name="code_newINTMIN"></param>
        /// <param name="HSdish"></param>
        /// <returns></returns>
        public static bool add_dish(ref DATABASE.textbag HSbag, int code_newINTMIN, dish HSdish)
        {
            try
            {
                // HScode stays int.MinValue only until one of the branches below assigns it.
                int HScode = int.MinValue;
                string wk_食品成分_FDSH分類s;
                string wk_食品成分_番号s;
                string wk_食品成分_MIN;
                string wk_食品成分_MAX;

                //コードを取得(追記もしくは更新)
                if (code_newINTMIN == int.MinValue)
                {
                    // A new dish gets code 1 when the bag is empty, or else one more than the
                    // value GENERIC.INTEGER.listTOminmax picks from the existing keys. Any other
                    // argument is used as the code, so that row's fields are written again.
                    int[] key = HSbag.keys();
                    if (key.Length == 0)
                    {
                        HScode = 1; //初期キー

                    }
                    else
                    {
                        HScode = GENERIC.INTEGER.listTOminmax(GENERIC.INTEGER.arrTOlist(key), false) + 1; //空いているものに使用
                    }

                    //抽出終わり！
                }
                else
                {
                    //呼び出し元指定のコードで更新
                    HScode = code_newINTMIN;
                }//END IF



                //料理の食品成分をCSVに反映
                wk_食品成分_FDSH分類s = "";
                // Lists get a 'b' after every element, so codes 1088 and 6264 become "1088b6264b";
                // item_dish's fallback reader takes the last character as the separator and drops
                // it. An empty list is stored as "".
                if (HSdish.infood_code() == null || HSdish.infood_code().Length == 0)
                {
                    wk_食品成分_FDSH分類s = "";
                }
                else
                {
                    char c1 = 'b';
                    wk_食品成分_FDSH分類s = string.Join(c1.ToString(), GENERIC.STRING.boolarrTOstrarr(HSdish.infood_isdish())) + c1.ToString();
                }

                wk_食品成分_番号s = "";
                if (HSdish.infood_isdish() == null || HSdish.infood_isdish().Length == 0)
                {
                    wk_食品成分_番号s = "";
                }
                else
                {
                    char c1 = 'b';
                    wk_食品成分_番号s = string.Join(c1.ToString(), GENERIC.STRING.intarrTOstrarr(HSdish.infood_code())) + c1.ToString();
                }

                // hensyu1 is passed to dblarrTOstrarr to format the bounds and is also stored in
                // the FOOD_POINT column. Min and max are written only when both arrays are
                // non-empty; otherwise both columns are blank.
                string hensyu1 = ".";
                if (HSdish.infood_minmax(false) == null || HSdish.infood_minmax(false).Length == 0 || HSdish.infood_minmax(true) == null || HSdish.infood_minmax(true).Length == 0)
                {
                    wk_食品成分_MIN = "";
                    wk_食品成分_MAX = "";
                }
                else
                {
                    string[] h1 = GENERIC.STRING.dblarrTOstrarr(HSdish.infood_minmax(true), hensyu1);
                    string[] h2 = GENERIC.STRING.dblarrTOstrarr(HSdish.infood_minmax(false), hensyu1);
                    char c1 = 'b';
                    wk_食品成分_MIN = string.Join(c1.ToString(), h1) + c1.ToString();
                    wk_食品成分_MAX = string.Join(c1.ToString(), h2) + c1.ToString();
                }


                //CSVへ出力(number以外が入るので処理を変えました)
                HSbag.add(HScode, TITLEROW_BIKOU, HSdish.bikou);
                HSbag.add(HScode, TITLEROW_COOKMINUTE, "");
                HSbag.add(HScode, TITLEROW_FOOD_CODE, wk_食品成分_番号s);
                HSbag.add(HScode, TITLEROW_FOOD_isDISH, wk_食品成分_FDSH分類s);
                HSbag.add(HScode, TITLEROW_FOOD_MAX, wk_食品成分_MAX);
                HSbag.add(HScode, TITLEROW_FOOD_MIN, wk_食品成分_MIN);
                HSbag.add(HScode, TITLEROW_FOOD_POINT, hensyu1);
                HSbag.add(HScode, TITLEROW_NAME, HSdish.name);
                HSbag.add(HScode, TITLEROW_RECIPE, HSdish.recipe);
                HSbag.add(HScode, TITLEROW_RYAKU, HSdish.ryaku);
                HSbag.add(HScode, TITLEROW_ZAIRYO, HSdish.zairyou);

                return true;

            }
            catch
            {
                // Any exception gives false, and some columns may already have been written by
                // then.
                return false;
            }
        }

        /// <summary>
        /// アイテムから料理を取得する
        /// </summary>
        /// <param name="DISH_HSbag"></param>
        /// <param name="key"></param>
        /// <param name="err"></param>
        /// <returns></returns>
        public static dish item_dish(DATABASE.textbag DISH_HSbag, int key, dish err)
        {
            // erg starts empty, so a dish with no ingredient data still comes back with its text
            // fields.
            dish erg = new dish(); //返り値
            try
            {
                bool jisseki = false;

                //聖衣内容を取扱階層に積み上げる
                {

                    //聖衣内容を取得
                    string s_seiinarutoka = DISH_HSbag.item(key, "食品成分", "");
                    if (s_seiinarutoka == null || s_seiinarutoka.Equals(""))
                    {
                        jisseki = false; //該当料理なし
                    }
                    else
                    {
                        string[] seiin = s_seiinarutoka.Substring(1).Split(s_seiinarutoka.Substring(0, 1).ToCharArray());
                        string[][] seiinarr = new string[seiin.Length][];
                        for (int wk8 = 0; wk8 <= seiin.Length - 1; wk8++)
                        {
                            seiinarr[wk8] = seiin[wk8].Substring(1).Split(seiin[wk8].Substring(0, 1).ToCharArray());
                        }

                        // The code-to-name map is used below to decide each entry's dish flag.
                        Dictionary<int, string> wktmpdic = DISH.codeTOname(DISH_HSbag);
                        for (int wk8 = 0; wk8 <= seiinarr.Length - 1; wk8++)
                        {
                            //数値として考える
                            int argint = GENERIC.INTEGER.strTOint(seiinarr[wk8][0], int.MinValue);
                            // An entry whose code or bounds do not parse is skipped, because the
                            // fallbacks are int.MinValue and NaN. An entry with fewer than three
                            // parts throws, and the method returns err.
                            double argdouble1 = GENERIC.DOUBLE.strTOdbl(seiinarr[wk8][1], double.NaN);
                            double argdouble2 = GENERIC.DOUBLE.strTOdbl(seiinarr[wk8][2], double.NaN);


                            if (argint != int.MinValue && !double.IsNaN(argdouble1) && !double.IsNaN(argdouble2))
                            {
                                // In this format the dish flag is inferred. A code that exists as
                                // a dish name key is marked as dish (true), and any other code as
                                // food (false).
                                if (wktmpdic.ContainsKey(argint))
                                {
                                    jisseki = true;
                                    erg.add_infood(true, argint, argdouble1, argdouble2);
                                }
                                else
                                {
                                    jisseki = true;
                                    erg.add_infood(false, argint, argdouble1, argdouble2);
                                }
                            }
                        }

                    }
                }

                //項目取得
                erg.bikou = DISH_HSbag.item(key, TITLEROW_BIKOU, "");
                erg.name = DISH_HSbag.item(key, TITLEROW_NAME, "");
                erg.recipe = DISH_HSbag.item(key, TITLEROW_RECIPE, "");
                erg.ryaku = DISH_HSbag.item(key, TITLEROW_RYAKU, "");
                erg.zairyou = DISH_HSbag.item(key, TITLEROW_ZAIRYO, "");

                //料理から取得
                if (jisseki == false)
                {
                    string 食品成分_FDSH分類s, 食品成分_番号s, 食品成分_MINs, 食品成分_MAXs;

                    bool[] 食品成分_FDSH分類 = new bool[] { };
                    食品成分_FDSH分類s = DISH_HSbag.item(key, TITLEROW_FOOD_isDISH, "");
                    if (!(食品成分_FDSH分類s == null || 食品成分_FDSH分類s.Equals("")))
                    {
                        // The last character is the separator: it is cut off and the rest is split
                        // on it, so "Falseb" gives ["False"]. Convert.ToBoolean accepts "True" or
                        // "False" in any letter case; other text throws, and the method returns
                        // err.
                        string[] tmp1 = 食品成分_FDSH分類s.Substring(0, 食品成分_FDSH分類s.Length - 1).Split(食品成分_FDSH分類s.Substring(食品成分_FDSH分類s.Length - 1).ToCharArray());
                        食品成分_FDSH分類 = new bool[tmp1.Length]; //bool配列生成
                        for (int i1 = 0; i1 <= tmp1.Length - 1; i1++)
                        {
                            食品成分_FDSH分類[i1] = System.Convert.ToBoolean(tmp1[i1]);
                        }

                    }

                    int[] 食品成分_番号 = new int[] { };
                    食品成分_番号s = DISH_HSbag.item(key, TITLEROW_FOOD_CODE, "");
                    if (!(食品成分_番号s == null || 食品成分_番号s.Equals("")))
                    {
                        string[] tmp1 = 食品成分_番号s.Substring(0, 食品成分_番号s.Length - 1).Split(食品成分_番号s.Substring(食品成分_番号s.Length - 1).ToCharArray());
                        食品成分_番号 = new int[tmp1.Length]; //int配列生成
                        for (int i1 = 0; i1 <= tmp1.Length - 1; i1++)
                        {
                            // Unlike the combined format, unparsable values are kept as
                            // int.MinValue or NaN rather than skipped.
                            食品成分_番号[i1] = GENERIC.INTEGER.strTOint(tmp1[i1], int.MinValue);
                        }
                    }

                    double[] 食品成分_MIN = new double[] { };
                    食品成分_MINs = DISH_HSbag.item(key, TITLEROW_FOOD_MIN, "");
                    if (!(食品成分_MINs == null || 食品成分_MINs.Equals("")))
                    {
                        string[] tmp1 = 食品成分_MINs.Substring(0, 食品成分_MINs.Length - 1).Split(食品成分_MINs.Substring(食品成分_MINs.Length - 1).ToCharArray());
                        食品成分_MIN = new double[tmp1.Length]; //double配列生成
                        for (int i1 = 0; i1 <= tmp1.Length - 1; i1++)
                        {
                            食品成分_MIN[i1] = GENERIC.DOUBLE.strTOdbl(tmp1[i1], double.NaN);
                        }
                    }

                    double[] 食品成分_MAX = new double[] { };
                    食品成分_MAXs = DISH_HSbag.item(key, TITLEROW_FOOD_MAX, "");
                    if (!(食品成分_MAXs == null || 食品成分_MAXs.Equals("")))
                    {
                        string[] tmp1 = 食品成分_MAXs.Substring(0, 食品成分_MAXs.Length - 1).Split(食品成分_MAXs.Substring(食品成分_MAXs.Length - 1).ToCharArray());
                        食品成分_MAX = new double[tmp1.Length]; //double配列生成
                        for (int i1 = 0; i1 <= tmp1.Length - 1; i1++)
                        {
                            食品成分_MAX[i1] = GENERIC.DOUBLE.strTOdbl(tmp1[i1], double.NaN);
                        }
                    }

                    //入力
                    for (int i1 = 0; i1 <= 食品成分_番号.Length - 1; i1++)
                    {
                        // The code list sets the count. A shorter flag, min or max list throws
                        // IndexOutOfRangeException, so err is returned; extra elements in a longer
                        // list are ignored.
                        erg.add_infood(食品成分_FDSH分類[i1],
                            食品成分_番号[i1],
                            食品成分_MIN[i1],
                            食品成分_MAX[i1]);
                    }

                }//食品成分ここまで

                //終わり
                return erg;
            }
            catch
            {
                // Any failure returns the caller's err, which may be null, instead of a partly
                // built dish.
                return err;
            }
        }

        /// <summary>
        /// CODEから料理名へ
        /// </summary>
        /// <param name="HSbag"></param>
        /// <returns></returns>
        public static Dictionary<int, string> codeTOname(DATABASE.textbag HSbag)
        {
            // Keys are dish codes and values are the name column's text, as built by
            // dic_keyTOstring.
            return HSbag.dic_keyTOstring(TITLEROW_NAME);
        }

        /// <summary>
        /// 料理名からCODEへ
        /// </summary>
        /// <param name="HSbag"></param>
        /// <returns></returns>
        public static Dictionary<string, int> nameTOcode(DATABASE.textbag HSbag)
        {
            // Rows with an empty name are left out, so only named dishes get an entry.
            int[] key = HSbag.keys();
            Dictionary<string, int> erg = new Dictionary<string, int>();
            for (int i1 = 0; i1 <= key.Length - 1; i1++)
            {
                try
                {
                    string name = HSbag.item(key[i1], TITLEROW_NAME, "");
                    if (!(name == null || name.Equals("")))
                    {
                        int i2 = 0;
                        // Duplicate names get suffixes: the first is "X", the second "X(1)", the
                        // third "X(2)". Suffixes start at 1 because i2 == 0 is skipped. Which code
                        // gets the plain name depends on the order of keys().
                        while (true)
                        {
                            if (!erg.ContainsKey(name))
                            {
                                erg[name] = key[i1];
                                break;
                            }
                            else
                            {
                                if (i2 != 0 && !erg.ContainsKey(name + "(" + i2.ToString() + ")"))
                                {
                                    erg[name + "(" + i2.ToString() + ")"] = key[i1];
                                    break;
                                }
                                else
                                {
                                    i2 = i2 + 1;
                                }
                            }
                        }

                    }
                }
                catch
                {
                    //例外を無視して次のループへ
                }
            }
            // A row whose read throws is skipped without a message, so the map can have fewer
            // entries than keys().
            return erg;
        }

    }
}
