/*
 * Converts a string to a double for a given eiyo through JalreZa.FOODSYMBOLCONVATION, using a
 * table kept in FOOD_SYMBOLCONVATION.csv under the central folder. The table is parsed once into a
 * cached textbag. When the file is missing or empty, it is first seeded with the built-in table
 * text.
 */
using System;

namespace IXRETRA
{
    public static class WPF_FOODSYMBOLCONVATION
    {
        private static JalreZa.textbag obj;

        private static JalreZa.textbag MASTER(string central)
        {
            if (obj == null)
            {
                if (System.IO.Directory.Exists(central) == false) { System.IO.Directory.CreateDirectory(central); }
                string path = central + @"\" + "FOOD_SYMBOLCONVATION" + @"\"
                    + "FOOD_SYMBOLCONVATION.csv";
                string txt = WPF_GENERIC.STRING.fileTOtext(path, "");
                if ((txt == null) || (txt.Equals("")))
                {
                    // The seed is a header row followed by rows keyed by two-digit codes, each
                    // with five comma-separated fields. It is read with title row 0, start row 1
                    // and key column 0, so the codes in the first field are the keys.
                    string init = ",栄養素名,単位,Tr,0\r\n01,n-6系脂肪酸,g,,0\r\n02,n-3系脂肪酸,g,,0\r\n03,脂質（n-3、n-6系計算用）g,システムでは使用しない,,0\r\n04,エネルギー,kcal,1,0.1\r\n05,エネルギー,kJ,1,0.1\r\n06,水分,g,0.1,0.01\r\n07,たんぱく質,g,0.1,0.01\r\n08,アミノ酸組成によるたんぱく質,g,,0\r\n09,脂質,g,0.1,0.01\r\n10,脂質のトリアシルグリセロール当量,g,,0\r\n11,飽和脂肪酸,g,,0\r\n12,一価不飽和脂肪酸,g,,0\r\n13,多価不飽和脂肪酸,g,,0\r\n14,コレステロール,mg,,0\r\n15,炭水化物,g,0.1,0.01\r\n16,利用可能炭水化物（単糖当量）,g,,0\r\n17,食物繊維（水溶性）,g,,0\r\n18,食物繊維（不溶性）,g,,0\r\n19,食物繊維（総量）,g,,0\r\n20,灰分,g,0.1,0.01\r\n21,ナトリウム,mg,1,0.1\r\n22,カリウム,mg,1,0.1\r\n23,カルシウム,mg,1,0.1\r\n24,マグネシウム,mg,1,0.1\r\n25,リン,mg,1,0.1\r\n26,鉄,mg,0.1,0.01\r\n27,亜鉛,mg,0.1,0.01\r\n28,銅,mg,0.01,0.001\r\n29,マンガン,mg,0.01,0.001\r\n30,ヨウ素,µg,,0\r\n31,セレン,µg,,0\r\n32,クロム,µg,,0\r\n33,モリブデン,µg,,0\r\n34,ビタミンＡ（レチノール当量）,µg,1,0.1\r\n35,ビタミンＡ（αカロテン）,µg,1,0.1\r\n36,ビタミンＡ（βカロテン）,µg,1,0.1\r\n37,ビタミンＡ（β－クリプトキサンチン）,µg,1,0.1\r\n38,ビタミンＡ（β－カロテン当量）,µg,1,0.1\r\n39,ビタミンＡ（レチノール当量）,µg,1,0.1\r\n40,ビタミンＤ,µg,0.1,0.01\r\n41,ビタミンＥ（α－トコフェノール）,mg,0.1,0.01\r\n42,ビタミンＥ（β－トコフェノール）,mg,0.1,0.01\r\n43,ビタミンＥ（γ－トコフェノール）,mg,0.1,0.01\r\n44,ビタミンＥ（δ－トコフェノール）,mg,0.1,0.01\r\n45,ビタミンＫ,µg,1,0.1\r\n46,ビタミンＢ１,mg,0.01,0.001\r\n47,ビタミンＢ２,mg,0.01,0.001\r\n48,ナイアシン,mg,0.1,0.01\r\n49,ビタミンＢ６,mg,0.01,0.001\r\n50,ビタミンＢ１２,µg,0.1,0.01\r\n51,葉酸,µg,1,0.1\r\n52,パントテン酸,mg,0.01,0.001\r\n53,ビオチン,µg,,0\r\n54,ビタミンＣ,mg,1,0.1\r\n55,食塩相当量,g,,0.1\r\n56,アルコール,g,,0\r\n57,硝酸イオン,g,,0\r\n58,テオブロミン,g,,0\r\n59,カフェイン,g,,0\r\n60,タンニン,g,,0\r\n61,ポリフェノール,g,,0\r\n62,酢酸,g,,0\r\n63,調理油,g,,0\r\n64,有機酸,g,,0\r\n65,重量変化率,%,,0\r\n66,廃棄率,%,1,0.1";
                    WPF_GENERIC.VOID.textTOfile(path, init);
                    // Reading back after the write means the bag parses the stored text, not the
                    // literal.
                    txt = WPF_GENERIC.STRING.fileTOtext(path, "");
                }
                obj = new JalreZa.textbag();
                obj.set(txt, 0, 1, 0, "\r\n", ",", "=", "-");
            }
            return obj;
        }
        
        /// <summary>
        /// Later calls reuse the cached bag whatever central they pass.
        /// </summary>
        public static double stringTOdouble(string central, JalreZa.eiyo HSeiyo, string HSstring, double err)
        {
            return JalreZa.FOODSYMBOLCONVATION.stringTOdouble(MASTER(central), HSeiyo, HSstring, err);
        }
    }
}
