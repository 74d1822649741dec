/*
 * Holds a default table of prefectures and their municipalities as comma-separated rows. It also
 * reads place names back out of a DATABASE.textbag that is passed in. DEFAULT_TEXT supplies the
 * table: one header row, then one row per prefecture, with all of that prefecture's municipalities
 * joined by "|" in a single cell. prefTOcity, cityTOpref and citylist split that cell on "|" to
 * build lookups or flat lists, and preflist reads only the prefecture cells. prefcity pairs every
 * prefecture with each of its municipalities. prefcity_notGJSK_2 mixes the characters of the names
 * into a random name that matches no listed name.
 */
using System.Collections.Generic;
using System.Linq;

namespace JalreZa {
    public static class CHIMEI {
        public const string FOLDER = "CHIMEI";
        /// <summary>
        /// FILE is built from FOLDER, so changing FOLDER also changes FILE.
        /// </summary>
        public const string FILE = FOLDER + "_From20241026";

        public const int TITLEROW = 0; //タイトルの行番号
        public const int STARTROW = 1; //文章が始まる行番号
        /// <summary>
        /// In the DEFAULT_TEXT rows this column holds the two-digit code, "01" to "47". The header
        /// row leaves it empty by starting with a comma.
        /// </summary>
        public const int KEYCOLUMN = 0; //KEYになる列
        public const string ROWKUGIRI = "\r\n";//文章区切り
        public const string COLUMNKUGIRI = ",";//項目区切り
        public const string OUTKUGIRI = "=";//出力時の区切り
        public const string OUTKUGIRI2 = "-";//出力時の区切り

        //////////////////////////////////////////////////
        ////タイトル
        //////////////////////////////////////////////////
        private const string TITLE_PREF = "都道府県";
        private const string TITLE_CITY = "市区町村";
        /// <summary>
        /// All municipalities of a prefecture share one cell joined by this character, so no name
        /// may contain it. Every method here that reads the city column splits on it.
        /// </summary>
        private const string TITLE_CITY_KUGIRI = "|";


        /// <summary>
        /// Builds a new array on each call. Element 0 is the header: an empty key cell, the two
        /// column titles and an extra note column that the data rows lack. It is followed by 47
        /// rows of code, prefecture and "|"-joined municipalities. The rows are returned as
        /// separate strings; they are not joined with ROWKUGIRI.
        /// </summary>
        public static string[] DEFAULT_TEXT() {
            List<string> ret = new List<string>();

            ret.Add((COLUMNKUGIRI + TITLE_PREF + COLUMNKUGIRI + TITLE_CITY) + COLUMNKUGIRI + "参考資料：総務省「全国地方公共団体コード」2024年10月26日閲覧https://www.soumu.go.jp/denshijiti/code.html");
            // One row can list the same name twice; this row does so for one village. As a result,
            // citylist and prefcity return that name twice, and cityTOpref records this prefecture
            // twice for it.
            ret.Add(("01" + COLUMNKUGIRI + "北海道" + COLUMNKUGIRI + "蘂取村|紗那村|留別村|留夜別村|泊村|色丹村|羅臼町|標津町|中標津町|別海町|白糠町|鶴居村|弟子屈町|標茶町|浜中町|厚岸町|釧路町|浦幌町|陸別町|足寄町|本別町|豊頃町|池田町|幕別町|広尾町|大樹町|更別村|中札内村|芽室町|清水町|新得町|鹿追町|上士幌町|士幌町|音更町|新ひだか町|えりも町|様似町|浦河町|新冠町|平取町|日高町|むかわ町|安平町|洞爺湖町|厚真町|白老町|壮瞥町|豊浦町|大空町|雄武町|西興部村|興部町|滝上町|湧別町|遠軽町|佐呂間町|置戸町|訓子府町|小清水町|清里町|斜里町|津別町|美幌町|幌延町|利尻富士町|利尻町|礼文町|豊富町|枝幸町|中頓別町|浜頓別町|猿払村|天塩町|遠別町|初山別村|羽幌町|苫前町|小平町|増毛町|幌加内町|中川町|音威子府村|美深町|下川町|剣淵町|和寒町|占冠村|南富良野町|中富良野町|上富良野町|美瑛町|東川町|上川町|愛別町|比布町|当麻町|東神楽町|鷹栖町|沼田町|北竜町|雨竜町|秩父別町|妹背牛町|新十津川町|浦臼町|月形町|栗山町|長沼町|由仁町|上砂川町|奈井江町|南幌町|赤井川村|余市町|仁木町|古平町|積丹町|神恵内村|泊村|岩内町|共和町|倶知安町|京極町|喜茂別町|留寿都村|真狩村|ニセコ町|蘭越町|黒松内町|寿都町|島牧村|せたな町|今金町|奥尻町|乙部町|厚沢部町|上ノ国町|江差町|長万部町|八雲町|森町|鹿部町|七飯町|木古内町|知内町|福島町|松前町|新篠津村|当別町|北斗市|石狩市|北広島市|伊達市|恵庭市|登別市|富良野市|深川市|歌志内市|砂川市|滝川市|千歳市|根室市|三笠市|名寄市|士別市|紋別市|赤平市|江別市|芦別市|美唄市|稚内市|苫小牧市|留萌市|網走市|岩見沢市|夕張市|北見市|帯広市|釧路市|室蘭市|旭川市|小樽市|函館市|札幌市"));
            ret.Add(("02" + COLUMNKUGIRI + "青森県" + COLUMNKUGIRI + "新郷村|階上町|南部町|田子町|五戸町|三戸町|佐井村|風間浦村|東通村|大間町|おいらせ町|六ヶ所村|東北町|横浜町|六戸町|七戸町|野辺地町|中泊町|鶴田町|板柳町|田舎館村|大鰐町|藤崎町|西目屋村|深浦町|鰺ヶ沢町|外ヶ浜町|蓬田村|今別町|平内町|平川市|つがる市|むつ市|三沢市|十和田市|五所川原市|黒石市|八戸市|弘前市|青森市"));
            ret.Add(("03" + COLUMNKUGIRI + "岩手県" + COLUMNKUGIRI + "一戸町|洋野町|九戸村|野田村|軽米町|普代村|田野畑村|岩泉町|山田町|大槌町|住田町|平泉町|金ケ崎町|西和賀町|矢巾町|紫波町|岩手町|葛巻町|雫石町|滝沢市|奥州市|八幡平市|二戸市|釜石市|陸前高田市|一関市|遠野市|久慈市|北上市|花巻市|大船渡市|宮古市|盛岡市"));
            ret.Add(("04" + COLUMNKUGIRI + "宮城県" + COLUMNKUGIRI + "南三陸町|女川町|美里町|涌谷町|加美町|色麻町|大衡村|大郷町|大和町|利府町|七ヶ浜町|松島町|山元町|亘理町|丸森町|川崎町|柴田町|村田町|大河原町|七ヶ宿町|蔵王町|富谷市|大崎市|東松島市|栗原市|登米市|岩沼市|多賀城市|角田市|名取市|白石市|気仙沼市|塩竈市|石巻市|仙台市"));
            ret.Add(("05" + COLUMNKUGIRI + "秋田県" + COLUMNKUGIRI + "東成瀬村|羽後町|美郷町|大潟村|井川町|八郎潟町|五城目町|八峰町|三種町|藤里町|上小阿仁村|小坂町|仙北市|にかほ市|北秋田市|大仙市|潟上市|由利本荘市|鹿角市|湯沢市|男鹿市|大館市|横手市|能代市|秋田市"));
            ret.Add(("06" + COLUMNKUGIRI + "山形県" + COLUMNKUGIRI + "遊佐町|庄内町|三川町|飯豊町|白鷹町|小国町|川西町|高畠町|戸沢村|鮭川村|大蔵村|真室川町|舟形町|最上町|金山町|大石田町|大江町|朝日町|西川町|河北町|中山町|山辺町|南陽市|尾花沢市|東根市|天童市|長井市|村山市|上山市|寒河江市|新庄市|酒田市|鶴岡市|米沢市|山形市"));
            ret.Add(("07" + COLUMNKUGIRI + "福島県" + COLUMNKUGIRI + "飯舘村|新地町|葛尾村|浪江町|双葉町|大熊町|川内村|富岡町|楢葉町|広野町|小野町|三春町|古殿町|浅川町|平田村|玉川村|石川町|鮫川村|塙町|矢祭町|棚倉町|矢吹町|中島村|泉崎村|西郷村|会津美里町|昭和村|金山町|三島町|柳津町|湯川村|会津坂下町|猪苗代町|磐梯町|西会津町|北塩原村|南会津町|只見町|檜枝岐村|下郷町|天栄村|鏡石町|大玉村|川俣町|国見町|桑折町|本宮市|伊達市|南相馬市|田村市|二本松市|相馬市|喜多方市|須賀川市|白河市|いわき市|郡山市|会津若松市|福島市"));
            ret.Add(("08" + COLUMNKUGIRI + "茨城県" + COLUMNKUGIRI + "利根町|境町|五霞町|八千代町|河内町|阿見町|美浦村|大子町|東海村|城里町|大洗町|茨城町|小美玉市|つくばみらい市|鉾田市|行方市|神栖市|桜川市|かすみがうら市|稲敷市|坂東市|筑西市|那珂市|常陸大宮市|守谷市|潮来市|鹿嶋市|ひたちなか市|つくば市|牛久市|取手市|笠間市|北茨城市|高萩市|常陸太田市|常総市|下妻市|龍ケ崎市|結城市|石岡市|古河市|土浦市|日立市|水戸市"));
            ret.Add(("09" + COLUMNKUGIRI + "栃木県" + COLUMNKUGIRI + "那珂川町|那須町|高根沢町|塩谷町|野木町|壬生町|芳賀町|市貝町|茂木町|益子町|上三川町|下野市|那須烏山市|さくら市|那須塩原市|矢板市|大田原市|真岡市|小山市|日光市|鹿沼市|佐野市|栃木市|足利市|宇都宮市"));
            ret.Add(("10" + COLUMNKUGIRI + "群馬県" + COLUMNKUGIRI + "邑楽町|大泉町|千代田町|明和町|板倉町|玉村町|みなかみ町|昭和村|川場村|片品村|東吾妻町|高山村|草津町|嬬恋村|長野原町|中之条町|甘楽町|南牧村|下仁田町|神流町|上野村|吉岡町|榛東村|みどり市|安中市|富岡市|藤岡市|渋川市|館林市|沼田市|太田市|伊勢崎市|桐生市|高崎市|前橋市"));
            ret.Add(("11" + COLUMNKUGIRI + "埼玉県" + COLUMNKUGIRI + "松伏町|杉戸町|宮代町|寄居町|上里町|神川町|美里町|東秩父村|小鹿野町|長瀞町|皆野町|横瀬町|ときがわ町|鳩山町|吉見町|川島町|小川町|嵐山町|滑川町|越生町|毛呂山町|三芳町|伊奈町|白岡市|ふじみ野市|吉川市|日高市|鶴ヶ島市|幸手市|坂戸市|蓮田市|三郷市|富士見市|八潮市|北本市|久喜市|桶川市|新座市|和光市|志木市|朝霞市|入間市|戸田市|蕨市|越谷市|草加市|上尾市|深谷市|鴻巣市|羽生市|狭山市|春日部市|東松山市|本庄市|加須市|飯能市|所沢市|秩父市|行田市|川口市|熊谷市|川越市|さいたま市"));
            ret.Add(("12" + COLUMNKUGIRI + "千葉県" + COLUMNKUGIRI + "鋸南町|御宿町|大多喜町|長南町|長柄町|白子町|長生村|睦沢町|一宮町|横芝光町|芝山町|九十九里町|東庄町|多古町|神崎町|栄町|酒々井町|大網白里市|いすみ市|山武市|香取市|匝瑳市|南房総市|富里市|白井市|印西市|八街市|袖ケ浦市|四街道市|浦安市|富津市|君津市|鎌ケ谷市|鴨川市|我孫子市|八千代市|流山市|市原市|勝浦市|柏市|習志野市|旭市|東金市|佐倉市|成田市|茂原市|野田市|松戸市|木更津市|館山市|船橋市|市川市|銚子市|千葉市"));
            ret.Add(("13" + COLUMNKUGIRI + "東京都" + COLUMNKUGIRI + "小笠原村|青ヶ島村|八丈町|御蔵島村|三宅村|神津島村|新島村|利島村|大島町|奥多摩町|檜原村|日の出町|瑞穂町|西東京市|あきる野市|羽村市|稲城市|多摩市|武蔵村山市|東久留米市|清瀬市|東大和市|狛江市|福生市|国立市|国分寺市|東村山市|日野市|小平市|小金井市|町田市|調布市|昭島市|府中市|青梅市|三鷹市|武蔵野市|立川市|八王子市|江戸川区|葛飾区|足立区|練馬区|板橋区|荒川区|北区|豊島区|杉並区|中野区|渋谷区|世田谷区|大田区|目黒区|品川区|江東区|墨田区|台東区|文京区|新宿区|港区|中央区|千代田区"));
            ret.Add(("14" + COLUMNKUGIRI + "神奈川県" + COLUMNKUGIRI + "清川村|愛川町|湯河原町|真鶴町|箱根町|開成町|山北町|松田町|大井町|中井町|二宮町|大磯町|寒川町|葉山町|綾瀬市|南足柄市|座間市|海老名市|伊勢原市|大和市|厚木市|秦野市|三浦市|逗子市|茅ヶ崎市|小田原市|藤沢市|鎌倉市|平塚市|横須賀市|相模原市|川崎市|横浜市"));
            ret.Add(("15" + COLUMNKUGIRI + "新潟県" + COLUMNKUGIRI + "粟島浦村|関川村|刈羽村|津南町|湯沢町|出雲崎町|阿賀町|田上町|弥彦村|聖籠町|胎内市|南魚沼市|魚沼市|佐渡市|阿賀野市|上越市|五泉市|妙高市|糸魚川市|燕市|村上市|見附市|十日町市|加茂市|小千谷市|新発田市|柏崎市|三条市|長岡市|新潟市"));
            ret.Add(("16" + COLUMNKUGIRI + "富山県" + COLUMNKUGIRI + "朝日町|入善町|立山町|上市町|舟橋村|射水市|南砺市|小矢部市|砺波市|黒部市|滑川市|氷見市|魚津市|高岡市|富山市"));
            ret.Add(("17" + COLUMNKUGIRI + "石川県" + COLUMNKUGIRI + "能登町|穴水町|中能登町|宝達志水町|志賀町|内灘町|津幡町|川北町|野々市市|能美市|白山市|かほく市|羽咋市|加賀市|珠洲市|輪島市|小松市|七尾市|金沢市"));
            ret.Add(("18" + COLUMNKUGIRI + "福井県" + COLUMNKUGIRI + "若狭町|おおい町|高浜町|美浜町|越前町|南越前町|池田町|永平寺町|坂井市|越前市|あわら市|鯖江市|勝山市|大野市|小浜市|敦賀市|福井市"));
            ret.Add(("19" + COLUMNKUGIRI + "山梨県" + COLUMNKUGIRI + "丹波山村|小菅村|富士河口湖町|鳴沢村|山中湖村|忍野村|西桂町|道志村|昭和町|富士川町|南部町|身延町|早川町|市川三郷町|中央市|甲州市|上野原市|笛吹市|甲斐市|北杜市|南アルプス市|韮崎市|大月市|山梨市|都留市|富士吉田市|甲府市"));
            ret.Add(("20" + COLUMNKUGIRI + "長野県" + COLUMNKUGIRI + "栄村|飯綱町|小川村|信濃町|野沢温泉村|木島平村|山ノ内町|高山村|小布施町|坂城町|小谷村|白馬村|松川村|池田町|筑北村|朝日村|山形村|生坂村|麻績村|木曽町|大桑村|王滝村|木祖村|南木曽町|上松町|大鹿村|豊丘村|喬木村|泰阜村|天龍村|売木村|下條村|根羽村|平谷村|阿智村|阿南町|高森町|松川町|宮田村|中川村|南箕輪村|飯島町|箕輪町|辰野町|原村|富士見町|下諏訪町|長和町|青木村|立科町|御代田町|軽井沢町|佐久穂町|北相木村|南相木村|南牧村|川上村|小海町|安曇野市|東御市|千曲市|佐久市|塩尻市|茅野市|飯山市|大町市|中野市|駒ヶ根市|伊那市|小諸市|須坂市|諏訪市|飯田市|岡谷市|上田市|松本市|長野市"));
            ret.Add(("21" + COLUMNKUGIRI + "岐阜県" + COLUMNKUGIRI + "白川村|御嵩町|東白川村|白川町|八百津町|七宗町|川辺町|富加町|坂祝町|北方町|池田町|大野町|揖斐川町|安八町|輪之内町|神戸町|関ケ原町|垂井町|養老町|笠松町|岐南町|海津市|下呂市|郡上市|本巣市|飛騨市|瑞穂市|山県市|可児市|各務原市|土岐市|美濃加茂市|恵那市|羽島市|瑞浪市|美濃市|中津川市|関市|多治見市|高山市|大垣市|岐阜市"));
            ret.Add(("22" + COLUMNKUGIRI + "静岡県" + COLUMNKUGIRI + "森町|川根本町|吉田町|小山町|長泉町|清水町|函南町|西伊豆町|松崎町|南伊豆町|河津町|東伊豆町|牧之原市|伊豆の国市|菊川市|御前崎市|伊豆市|湖西市|裾野市|下田市|袋井市|御殿場市|藤枝市|掛川市|焼津市|磐田市|富士市|島田市|伊東市|富士宮市|三島市|熱海市|沼津市|浜松市|静岡市"));
            ret.Add(("23" + COLUMNKUGIRI + "愛知県" + COLUMNKUGIRI + "豊根村|東栄町|設楽町|幸田町|武豊町|美浜町|南知多町|東浦町|阿久比町|飛島村|蟹江町|大治町|扶桑町|大口町|豊山町|東郷町|長久手市|あま市|みよし市|弥富市|北名古屋市|清須市|愛西市|田原市|日進市|豊明市|岩倉市|高浜市|尾張旭市|知立市|知多市|大府市|東海市|新城市|稲沢市|小牧市|江南市|常滑市|犬山市|蒲郡市|西尾市|安城市|豊田市|刈谷市|碧南市|津島市|豊川市|春日井市|半田市|瀬戸市|一宮市|岡崎市|豊橋市|名古屋市"));
            ret.Add(("24" + COLUMNKUGIRI + "三重県" + COLUMNKUGIRI + "紀宝町|御浜町|紀北町|南伊勢町|大紀町|度会町|玉城町|大台町|明和町|多気町|川越町|朝日町|菰野町|東員町|木曽岬町|伊賀市|志摩市|いなべ市|熊野市|鳥羽市|亀山市|尾鷲市|名張市|鈴鹿市|桑名市|松阪市|伊勢市|四日市市|津市"));
            ret.Add(("25" + COLUMNKUGIRI + "滋賀県" + COLUMNKUGIRI + "多賀町|甲良町|豊郷町|愛荘町|竜王町|日野町|米原市|東近江市|高島市|湖南市|野洲市|甲賀市|栗東市|守山市|草津市|近江八幡市|長浜市|彦根市|大津市"));
            ret.Add(("26" + COLUMNKUGIRI + "京都府" + COLUMNKUGIRI + "与謝野町|伊根町|京丹波町|南山城村|精華町|和束町|笠置町|宇治田原町|井手町|久御山町|大山崎町|木津川市|南丹市|京丹後市|京田辺市|八幡市|長岡京市|向日市|城陽市|亀岡市|宮津市|宇治市|綾部市|舞鶴市|福知山市|京都市"));
            ret.Add(("27" + COLUMNKUGIRI + "大阪府" + COLUMNKUGIRI + "千早赤阪村|河南町|太子町|岬町|田尻町|熊取町|忠岡町|能勢町|豊能町|島本町|阪南市|大阪狭山市|交野市|四條畷市|泉南市|東大阪市|藤井寺市|高石市|摂津市|門真市|羽曳野市|柏原市|箕面市|和泉市|大東市|松原市|河内長野市|寝屋川市|富田林市|泉佐野市|八尾市|茨木市|枚方市|守口市|貝塚市|高槻市|泉大津市|吹田市|池田市|豊中市|岸和田市|堺市|大阪市"));
            ret.Add(("28" + COLUMNKUGIRI + "兵庫県" + COLUMNKUGIRI + "新温泉町|香美町|佐用町|上郡町|太子町|神河町|福崎町|市川町|播磨町|稲美町|多可町|猪名川町|たつの市|加東市|宍粟市|淡路市|朝来市|南あわじ市|丹波市|養父市|丹波篠山市|加西市|三田市|小野市|川西市|高砂市|三木市|宝塚市|西脇市|赤穂市|加古川市|豊岡市|相生市|伊丹市|芦屋市|洲本市|西宮市|明石市|尼崎市|姫路市|神戸市"));
            ret.Add(("29" + COLUMNKUGIRI + "奈良県" + COLUMNKUGIRI + "東吉野村|川上村|上北山村|下北山村|十津川村|野迫川村|天川村|黒滝村|下市町|大淀町|吉野町|河合町|広陵町|王寺町|上牧町|明日香村|高取町|御杖村|曽爾村|田原本町|三宅町|川西町|安堵町|斑鳩町|三郷町|平群町|山添村|宇陀市|葛城市|香芝市|生駒市|御所市|五條市|桜井市|橿原市|天理市|大和郡山市|大和高田市|奈良市"));
            ret.Add(("30" + COLUMNKUGIRI + "和歌山県" + COLUMNKUGIRI + "串本町|北山村|古座川町|太地町|那智勝浦町|すさみ町|上富田町|白浜町|日高川町|みなべ町|印南町|由良町|日高町|美浜町|有田川町|広川町|湯浅町|高野町|九度山町|かつらぎ町|紀美野町|岩出市|紀の川市|新宮市|田辺市|御坊市|有田市|橋本市|海南市|和歌山市"));
            ret.Add(("31" + COLUMNKUGIRI + "鳥取県" + COLUMNKUGIRI + "江府町|日野町|日南町|伯耆町|南部町|大山町|日吉津村|北栄町|琴浦町|湯梨浜町|三朝町|八頭町|智頭町|若桜町|岩美町|境港市|倉吉市|米子市|鳥取市"));
            ret.Add(("32" + COLUMNKUGIRI + "島根県" + COLUMNKUGIRI + "隠岐の島町|知夫村|西ノ島町|海士町|吉賀町|津和野町|邑南町|美郷町|川本町|飯南町|奥出雲町|雲南市|江津市|安来市|大田市|益田市|出雲市|浜田市|松江市"));
            ret.Add(("33" + COLUMNKUGIRI + "岡山県" + COLUMNKUGIRI + "吉備中央町|美咲町|久米南町|西粟倉村|奈義町|勝央町|鏡野町|新庄村|矢掛町|里庄町|早島町|和気町|浅口市|美作市|真庭市|赤磐市|瀬戸内市|備前市|新見市|高梁市|総社市|井原市|笠岡市|玉野市|津山市|倉敷市|岡山市"));
            ret.Add(("34" + COLUMNKUGIRI + "広島県" + COLUMNKUGIRI + "神石高原町|世羅町|大崎上島町|北広島町|安芸太田町|坂町|熊野町|海田町|府中町|江田島市|安芸高田市|廿日市市|東広島市|大竹市|庄原市|三次市|府中市|福山市|尾道市|三原市|竹原市|呉市|広島市"));
            ret.Add(("35" + COLUMNKUGIRI + "山口県" + COLUMNKUGIRI + "阿武町|平生町|田布施町|上関町|和木町|周防大島町|山陽小野田市|周南市|美祢市|柳井市|長門市|光市|岩国市|下松市|防府市|萩市|山口市|宇部市|下関市"));
            ret.Add(("36" + COLUMNKUGIRI + "徳島県" + COLUMNKUGIRI + "東みよし町|つるぎ町|上板町|板野町|藍住町|北島町|松茂町|海陽町|美波町|牟岐町|那賀町|神山町|石井町|佐那河内村|上勝町|勝浦町|三好市|美馬市|阿波市|吉野川市|阿南市|小松島市|鳴門市|徳島市"));
            ret.Add(("37" + COLUMNKUGIRI + "香川県" + COLUMNKUGIRI + "まんのう町|多度津町|琴平町|綾川町|宇多津町|直島町|三木町|小豆島町|土庄町|三豊市|東かがわ市|さぬき市|観音寺市|善通寺市|坂出市|丸亀市|高松市"));
            ret.Add(("38" + COLUMNKUGIRI + "愛媛県" + COLUMNKUGIRI + "愛南町|鬼北町|松野町|伊方町|内子町|砥部町|松前町|久万高原町|上島町|東温市|西予市|四国中央市|伊予市|大洲市|西条市|新居浜市|八幡浜市|宇和島市|今治市|松山市"));
            ret.Add(("39" + COLUMNKUGIRI + "高知県" + COLUMNKUGIRI + "黒潮町|三原村|大月町|四万十町|津野町|日高村|梼原町|越知町|佐川町|中土佐町|仁淀川町|いの町|大川村|土佐町|大豊町|本山町|芸西村|馬路村|北川村|安田町|田野町|奈半利町|東洋町|香美市|香南市|四万十市|土佐清水市|宿毛市|須崎市|土佐市|南国市|安芸市|室戸市|高知市"));
            ret.Add(("40" + COLUMNKUGIRI + "福岡県" + COLUMNKUGIRI + "築上町|上毛町|吉富町|みやこ町|苅田町|福智町|赤村|大任町|川崎町|糸田町|添田町|香春町|広川町|大木町|大刀洗町|東峰村|筑前町|桂川町|鞍手町|小竹町|遠賀町|岡垣町|水巻町|芦屋町|粕屋町|久山町|新宮町|須恵町|志免町|篠栗町|宇美町|那珂川市|糸島市|みやま市|朝倉市|嘉麻市|宮若市|うきは市|福津市|古賀市|太宰府市|宗像市|大野城市|春日市|筑紫野市|小郡市|中間市|豊前市|行橋市|大川市|筑後市|八女市|柳川市|田川市|飯塚市|直方市|久留米市|大牟田市|福岡市|北九州市"));
            ret.Add(("41" + COLUMNKUGIRI + "佐賀県" + COLUMNKUGIRI + "太良町|白石町|江北町|大町町|有田町|玄海町|みやき町|上峰町|基山町|吉野ヶ里町|神埼市|嬉野市|小城市|鹿島市|武雄市|伊万里市|多久市|鳥栖市|唐津市|佐賀市"));
            ret.Add(("42" + COLUMNKUGIRI + "長崎県" + COLUMNKUGIRI + "新上五島町|佐々町|小値賀町|波佐見町|川棚町|東彼杵町|時津町|長与町|南島原市|雲仙市|西海市|五島市|壱岐市|対馬市|松浦市|平戸市|大村市|諫早市|島原市|佐世保市|長崎市"));
            ret.Add(("43" + COLUMNKUGIRI + "熊本県" + COLUMNKUGIRI + "苓北町|あさぎり町|球磨村|山江村|五木村|相良村|水上村|湯前町|多良木町|錦町|津奈木町|芦北町|氷川町|山都町|甲佐町|益城町|嘉島町|御船町|南阿蘇村|西原村|高森町|産山村|小国町|南小国町|菊陽町|大津町|和水町|長洲町|南関町|玉東町|美里町|合志市|天草市|阿蘇市|宇城市|上天草市|宇土市|菊池市|山鹿市|玉名市|水俣市|荒尾市|人吉市|八代市|熊本市"));
            ret.Add(("44" + COLUMNKUGIRI + "大分県" + COLUMNKUGIRI + "玖珠町|九重町|日出町|姫島村|国東市|由布市|豊後大野市|宇佐市|杵築市|豊後高田市|竹田市|津久見市|臼杵市|佐伯市|日田市|中津市|別府市|大分市"));
            ret.Add(("45" + COLUMNKUGIRI + "宮崎県" + COLUMNKUGIRI + "五ヶ瀬町|日之影町|高千穂町|美郷町|椎葉村|諸塚村|門川町|都農町|川南町|木城町|西米良村|新富町|高鍋町|綾町|国富町|高原町|三股町|えびの市|西都市|串間市|日向市|小林市|日南市|延岡市|都城市|宮崎市"));
            ret.Add(("46" + COLUMNKUGIRI + "鹿児島県" + COLUMNKUGIRI + "与論町|知名町|和泊町|伊仙町|天城町|徳之島町|喜界町|龍郷町|瀬戸内町|宇検村|大和村|屋久島町|南種子町|中種子町|肝付町|南大隅町|錦江町|東串良町|大崎町|湧水町|長島町|さつま町|十島村|三島村|姶良市|伊佐市|南九州市|奄美市|志布志市|南さつま市|いちき串木野市|霧島市|曽於市|日置市|薩摩川内市|垂水市|西之表市|指宿市|出水市|阿久根市|枕崎市|鹿屋市|鹿児島市"));
            ret.Add(("47" + COLUMNKUGIRI + "沖縄県" + COLUMNKUGIRI + "与那国町|竹富町|多良間村|八重瀬町|久米島町|伊是名村|伊平屋村|北大東村|南大東村|渡名喜村|粟国村|座間味村|渡嘉敷村|南風原町|与那原町|西原町|中城村|北中城村|北谷町|嘉手納町|読谷村|伊江村|金武町|宜野座村|恩納村|本部町|今帰仁村|東村|大宜味村|国頭村|南城市|宮古島市|うるま市|豊見城市|沖縄市|糸満市|名護市|浦添市|石垣市|宜野湾市|那覇市"));

            return ret.ToArray();
        }

        /// <summary>
        /// 「都道府県」と「市区町村」を組み合わせた全ての地名を取得する
        /// </summary>
        public static List<string> prefcity(DATABASE.textbag HSbag) {
            // Builds the prefecture-to-cities dictionary and walks its keys in the order
            // dickeyTOlist returns them. For each city it adds the prefecture text followed by the
            // city text, with no separator. For example, key "青森県" with city "青森市" gives "青森県青森市".
            Dictionary<string, List<string>> prefTOcitydic = prefTOcity(HSbag);
            List<string> preflist = GENERIC.STRING.dickeyTOlist(prefTOcitydic);
            List<string> ret = new List<string>();
            for (int i = 0; i <= preflist.Count - 1; i++) {
                // The lookup cannot miss, because every entry of preflist came from this
                // dictionary's own keys.
                List<string> citylist = prefTOcitydic[preflist[i]];
                for (int j = 0; j <= citylist.Count - 1; j++) {
                    string s = preflist[i] + citylist[j];
                    ret.Add(s);
                }
            }
            return ret;
        }

        /// <summary>
        /// <para>キーを「市区町村名」に、バリューを「都道府県名」にしたDICTIONARY</para>
        /// <para>キーが重複する場合はキーをまとめ、バリューでプラス</para>
        /// </summary>
        public static Dictionary<string, List<string>> cityTOpref(DATABASE.textbag HSbag) {
            // For each key in the bag, reads the prefecture cell and the city cell, splits the
            // cities on "|", and appends the prefecture to the list for each city, creating the
            // list the first time a city is seen. With the default rows, "池田町" appears under codes
            // 01, 18, 20 and 21, so its list ends with four prefectures in the order keys()
            // returns them.
            int[] keys = HSbag.keys();
            Dictionary<string, List<string>> ret = new Dictionary<string, List<string>>();
            for (int i = 0; i <= keys.Length - 1; i++) {
                // If item yields "" for a row, Split returns one empty string, so "" becomes a
                // city key whose list holds that row's prefecture.
                string[] citys = HSbag.item(keys[i], CHIMEI.TITLE_CITY, "").Split(TITLE_CITY_KUGIRI.ToCharArray());
                string pref = HSbag.item(keys[i], CHIMEI.TITLE_PREF, "");
                for (int j = 0; j <= citys.Length - 1; j++) {
                    List<string> prefs;
                    if (ret.ContainsKey(citys[j]) == false) {
                        prefs = new List<string>();
                    } else {
                        prefs = ret[citys[j]];
                    }
                    prefs.Add(pref);
                    // Writing the list back matters only for a newly created list; an existing
                    // list was already changed in place by Add.
                    ret[citys[j]] = prefs;
                }
            }
            return ret;
        }

        /// <summary>
        /// <para>キーを「都道府県名」に、バリューを「市区町村名」にしたDICTIONARY</para>
        /// <para>キーが重複する場合は後のもので上書き</para>
        /// </summary>
        public static Dictionary<string, List<string>> prefTOcity(DATABASE.textbag HSbag) {
            // Each key's prefecture text is mapped to that row's split city list by assignment,
            // not merged. If two rows carry the same prefecture text, only the one reached last in
            // keys() order survives. A row with an empty prefecture cell is stored under the key
            // "".
            int[] keys = HSbag.keys();
            Dictionary<string, List<string>> ret = new Dictionary<string, List<string>>();
            for (int i = 0; i <= keys.Length - 1; i++) {
                string pref = HSbag.item(keys[i], CHIMEI.TITLE_PREF, "");
                string[] citys = HSbag.item(keys[i], CHIMEI.TITLE_CITY, "").Split(TITLE_CITY_KUGIRI.ToCharArray());
                // The city list can contain duplicates when a row repeats a name; they are kept as
                // they are.
                ret[pref] = GENERIC.STRING.arrTOlist(citys);
            }
            return ret;
        }

        /// <summary>
        /// 全ての「都道府県」を抽出
        /// </summary>
        public static List<string> preflist(DATABASE.textbag HSbag) {
            // Takes the values of the prefecture column as dic_keyTOstring returns them. The order
            // follows that dictionary's enumeration, and duplicates are kept.
            Dictionary<int, string> HSslides = HSbag.dic_keyTOstring(TITLE_PREF);
            string[] preflist = new string[HSslides.Count];
            HSslides.Values.CopyTo(preflist, 0);
            return GENERIC.STRING.arrTOlist(preflist);
        }

        /// <summary>
        /// 全ての「市区町村」を抽出
        /// </summary>
        public static List<string> citylist(DATABASE.textbag HSbag) {
            // Reads the city column in the same way as preflist, then flattens every cell into one
            // list. A name shared by several prefectures appears once per occurrence; with the
            // default rows, "池田町" appears four times.
            Dictionary<int, string> HSslides = HSbag.dic_keyTOstring(TITLE_CITY);
            string[] array = new string[HSslides.Count];
            HSslides.Values.CopyTo(array, 0);
            List<string> ret = new List<string>();
            for (int i = 0; i <= array.Length - 1; i++) {
                string[] citys = array[i].Split(TITLE_CITY_KUGIRI.ToCharArray());
                for (int j = 0; j <= citys.Length - 1; j++) {
                    ret.Add(citys[j]);
                }
            }
            return ret;
        }

        /// <summary>
        /// 地名とは実際は関係なくランダムな文字を作る。
        /// </summary>
        /// <param name="prefTRUEcityFALSE"></param>
        public static string prefcity_notGJSK_2(DATABASE.textbag HSbag, bool prefTRUEcityFALSE) {
            //都道府県か市区町村からリストを取得
            List<string> all;
            // The chosen list comes from the bag on every call, including each recursive retry
            // below.
            if (prefTRUEcityFALSE == true) {
                all = preflist(HSbag);
            } else {
                all = citylist(HSbag);
            }

            //最後の文字のリストを作り、リストをシャッフル
            List<string> all_last = new List<string>();
            for (int i = 0; i <= all.Count - 1; i++) {
                // Each name is split into its last character and the rest. For example, "東京都" adds
                // "都" here and leaves the stem "東京" in all. An empty name makes the Substring
                // start index -1, so Substring throws.
                all_last.Add(all[i].Substring(all[i].Length - 1));
                // all is overwritten in place, so from here on it holds stems, not full names. The
                // membership test below compares against these stems.
                all[i] = all[i].Substring(0, all[i].Length - 1);
            }
            // Ordering by a new Guid for each element shuffles the list. Only element 0 is used,
            // so this picks a random last character from any name.
            all_last = all_last.OrderBy(i => System.Guid.NewGuid()).ToList();

            //最後の文字を除いた物からランダムに1つ選んだ長さPREFNAMELEN
            int PREFNAMELEN = all.OrderBy(i => System.Guid.NewGuid()).ToList()[0].Length;

            //除いた末を1文字ずつ取りだしてランダムに並び替える
            List<char> alls = new List<char>();
            // Pools every character of every stem, so the new name can mix characters from
            // different names.
            for (int i = 0; i <= all.Count - 1; i++) {
                alls.AddRange(all[i]);
            }
            alls = alls.OrderBy(i => System.Guid.NewGuid()).ToList();

            //地名っぽい文字を作る
            string mojivar = "";
            // Takes characters from the front of the shuffled pool until the length matches. The
            // pool always holds at least PREFNAMELEN characters, because the chosen stem is part
            // of it. If that stem is empty (a one-character name), the loop does not run and
            // mojivar stays "".
            while (mojivar.Length != PREFNAMELEN) {
                mojivar += alls[mojivar.Length].ToString();
            }

            //地名っぽい文字がリストに含まれていればもう一度
            if (all.Contains(mojivar) == true) { return prefcity_notGJSK_2(HSbag, prefTRUEcityFALSE); }

            //「最後の文字」をくっつけて返す
            mojivar = mojivar + all_last[0];
            return mojivar;
        }
    }
}
