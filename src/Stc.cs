/*
 * Holds game-wide state as public static fields that other scripts read and write directly, and
 * fills the fixed lookup tables once when this component starts. Awake sets a 60 fps target and
 * portrait orientation. Start keeps the screen awake and creates the shared PlusButton. It also
 * loads eleven speech lines with a matching int table, sixteen rank titles with sixteen score
 * thresholds, two ten-word lists and the store review URLs, and has the SerifPattern component on
 * the same GameObject run PatternData once. Until that Start runs, the string tables hold nulls
 * and the int tables zeros. Static fields are not reset when a scene loads, so values set in one
 * scene carry into the next.
 */
using UnityEngine;
using UnityEngine.UI;


public class Stc : MonoBehaviour {

    /// <summary>
    /// Static and shared by every script; it is null until Start creates it, and it is replaced by
    /// a new instance each time an Stc component starts.
    /// </summary>
    public static AN_PlusButton PlusButton;
    /// <summary>
    /// Found on the same GameObject in Start and used only for the single PatternData call there.
    /// </summary>
    SerifPattern serifuPtCs;
    public static int animeSceneNo;

    void Awake () {
        // Awake runs before the Start methods of objects loaded with the scene, so the frame-rate
        // target and portrait lock are in place before their setup.
        Application.targetFrameRate = 60;
        Screen.orientation = ScreenOrientation.Portrait;
    }

    void Start(){
        PlusButton = new AN_PlusButton();
        // NeverSleep stops the display from dimming on idle for as long as nothing resets
        // sleepTimeout.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Indices 0 to 10 fill all eleven slots; entries 1, 4, 6 and 10 begin with a space that is
        // part of the text.
        serifuAry[0] = "おはよう";
        serifuAry[1] = " 生徒の皆さん。";
        serifuAry[2] = "早速ですが";
        serifuAry[3] = "本日は";
        serifuAry[4] = " をしたいと思います。";
        serifuAry[5] = "最後まで";
        serifuAry[6] = " しっかりと聞くように。";
        serifuAry[7] = "まず最初に";
        serifuAry[8] = "この話の経緯について";
        serifuAry[9] = "長くなりましたが";
        serifuAry[10] = " 以上で話を終わります。";

        serifuPtCs = this.GetComponent<SerifPattern>();
        // Called only after serifuAry is filled, so anything PatternData reads from it is already
        // set; moved above those assignments it would see null entries.
        serifuPtCs.PatternData();//１回のみの個別処理///

        // One int per speech line, matched by index to serifuAry; both arrays have length 11, so a
        // new line needs a slot in each.
        serifuFrameAry[0] = 300;
        serifuFrameAry[1] = 400;
        serifuFrameAry[2] = 500;
        serifuFrameAry[3] = 350;
        serifuFrameAry[4] = 500;
        serifuFrameAry[5] = 350;
        serifuFrameAry[6] = 500;
        serifuFrameAry[7] = 300;
        serifuFrameAry[8] = 400;
        serifuFrameAry[9] = 400;
        serifuFrameAry[10] = 500;

        // Sixteen titles filling indices 0 to 15, the same length as rankScoreAry, so each title
        // has a threshold at the same index.
        kochoRankAry[0] = "死神校長";
        kochoRankAry[1] = "やばい校長";
        kochoRankAry[2] = "ダメダメ校長";
        kochoRankAry[3] = "見習いの校長";
        kochoRankAry[4] = "新米の校長";
        kochoRankAry[5] = "あと一歩の校長";
        kochoRankAry[6] = "普通の校長";
        kochoRankAry[7] = "やや人気の校長";
        kochoRankAry[8] = "かなり評判の校長";
        kochoRankAry[9] = "敏腕校長";
        kochoRankAry[10] = "学区一の校長";
        kochoRankAry[11] = "日本一の校長";
        kochoRankAry[12] = "世界一の校長";
        kochoRankAry[13] = "宇宙一の校長";
        kochoRankAry[14] = "神の校長";
        kochoRankAry[15] = "校長オブ・ザ・校長";

        // Rank thresholds must stay ascending and start at 0 so every positive score maps to a
        // rank. For example 250000 falls between 240000 and 280000, giving rank 5.
        rankScoreAry[0] = 0;
        rankScoreAry[1] = 20000;
        rankScoreAry[2] = 80000;
        rankScoreAry[3] = 140000;
        rankScoreAry[4] = 180000;
        rankScoreAry[5] = 240000;
        rankScoreAry[6] = 280000;
        rankScoreAry[7] = 320000;
        rankScoreAry[8] = 360000;
        rankScoreAry[9] = 400000;
        rankScoreAry[10] = 440000;
        rankScoreAry[11] = 480000;
        rankScoreAry[12] = 520000;
        rankScoreAry[13] = 560000;
        rankScoreAry[14] = 600000;
        rankScoreAry[15] = 640000;

        // The first iOS URL is overwritten a few lines below, so only the second form is ever
        // used.
        url_Review_iOS = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id={" + iOS_AppID + "}";
        // Field initializers run before Start, so iOS_AppID and Android_PackageName already hold
        // their values when these URLs are built.
        url_Review_Android = "market://details?id=" + Android_PackageName;

        url_Review_iOS = "itms-apps://itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?id=" + iOS_AppID + "&onlyLatestVersion=true&pageNumber=0&sortOrdering=1&type=Purple+Software";



        // Each of the two word lists fills all ten slots of its array; a read at index 10 or above
        // throws IndexOutOfRangeException.
        zenikiAry[0] = "ドライフルーツ";
        zenikiAry[1] = "たかし";
        zenikiAry[2] = "動物園";
        zenikiAry[3] = "佐藤";
        zenikiAry[4] = "掃除機";
        zenikiAry[5] = "そろばん";
        zenikiAry[6] = "柿の種";
        zenikiAry[7] = "キッチンペーパー";
        zenikiAry[8] = "マントヒヒ";
        zenikiAry[9] = "キャベツ";

        zenshiniAry[0] = "皆殺し";
        zenshiniAry[1] = "マダンテ";
        zenshiniAry[2] = "まかんこうさっぽう";
        zenshiniAry[3] = "ファブリーズ";
        zenshiniAry[4] = "鈴木";
        zenshiniAry[5] = "全滅";
        zenshiniAry[6] = "確定申告";
        zenshiniAry[7] = "青酸カリ";
        zenshiniAry[8] = "ニラレバ炒め";
        zenshiniAry[9] = "ドリアン";
    }
    //AppStore用
    string iOS_AppID = "YOUR_IOS_APP_ID";//iOSアプリケーションのAppID
    string Android_PackageName = "YOUR_ANDROID_PACKAGE_NAME";//AndroidアプリのパッケージネームID
    public static string url_iOS = "http://links.example/ios-app";
    public static string url_Android = "https://links.example/android-app";
    public static bool titleFfFlag = true;
    public static bool ResultMirrorFfFlag = false;
    public static bool mvadZukanKey = false;//Newターゲット
    public static bool mvadPlayKey = true;//Newターゲット
    public static bool moveSound = false;//サウンド鳴動処理に使用・起動時は必ずFALSE//
    public static string testDebugStr = string.Empty;//Debug表示ロゴ要素//
    public static bool bonusSetoFlag = false;
    public static bool bonusKochoFlag = false;
    public static bool bonusSetoSexFlag = false;
    public static bool zogenFlag = false;
    public static bool zogenFirstFlag = false;
    public static bool muzogenFlag = false;
    public static bool boxCotenCheckFlag = false;
    public static bool boxCotenAnimeFlag = false;
    public static bool boxStartFlag = false;
    public static bool boxKekkaFlag = false;
    public static bool boxEndFlag = false;
    public static bool zokaiFlag = false;                          //説明中はSaveLoad処理をしない//
    public static bool adfuriFlag = false;                     //MVAD広告フラグ//
    public static bool onePlayFlag = false;                    //ゲーム起動時ゲームプレイカウント1回目は広告を表示しない//
    public static bool oneKidoFlag = false;                    //広告はHOME画面からスタートさせる//

    public static int nowScore = 0;                                     //そのプレイ中のスコアをセットし/校長手帳に反映//
    public static int nowHighScore = 0;
    public static int gameVersion = 100;                  //ゲームのパッチ当て：バージョンチェックは/SaveLoadにて If文を入れること//
    public static int nowHour = 0;
    public static int nowMin = 0;
    public static int setoIki = 0;  
    /// <summary>
    /// setoTotal starts at 150, inside the range bounded by setoTotalFloor (100) and setoTotalCeil
    /// (600).
    /// </summary>
    public static int setoTotal = 150;  
    public static int setoTotalFloor = 100;//瀬砂糖の赤字地点(Stcへ移動)//
    public static int setoTotalCeil = 600;//瀬砂糖の天井地点(Stcへ移動)//
    /// <summary>
    /// An int rather than a bool like soundSeFlag; SubMenuBackBtn copies it into an FSM int
    /// variable and into the TitleCallSoundKey PlayerPrefs entry.
    /// </summary>
    public static int soundBgmFlag = 1;                              //BGMと声のフラグ//
    public static bool soundSeFlag = true;                           //SEフラグ//---設定はマークを見るようにして下さい//
    public static bool soundPushTsuchi = true;                       //つちどんのSE//




    public static bool noTextCheckFlag = false;            //URL用フラグ//
    public static string nowText = string.Empty;
    public static string nowTextGobi = string.Empty;
    public static string lastText = string.Empty;
    public static string lastGobi = string.Empty;
    public static string utf8Text = string.Empty;
    public static string nowNumText = string.Empty;  
    /// <summary>
    /// These stay empty until Start builds them, so TitleBackAd.ReviewTo opens the intended store
    /// page only after Stc has started.
    /// </summary>
    public static string url_Review_iOS = string.Empty;
    public static string url_Review_Android = string.Empty;
    public static string gobi1 = "の";
    public static string gobi2 = "な";
    public static string gobi3 = string.Empty;
    public static int tenki = 0;  
    public static int seizonritsu = 0;  
    public static int rankNo = 0;
    public static int setoPlus = 0;
    public static int wariaiA = 0;
    public static int wariaiB = 0;
    public static int wariaiA2 = 0;
    public static int wariaiB2 = 0;
    /// <summary>
    /// The three per-item arrays have 600 slots each, the same as setoTotalCeil's starting value;
    /// valid indices are 0 to 599.
    /// </summary>
    public static int[] setoAry = new int[600];   //600//     //瀬砂糖保存//
    public static int[] jyoshiAry = new int[600];    //600//  //女子高生保存//
    public static int[] danshiAry = new int[600];    //600//  //男子高生保存//
    public static int[] zukanRankGetAry = new int[16];
    public static int[] zukanSeizonGetAry = new int[7];
    public static int rareKochoMax = 0;
    public static int rareSetoMax = 0;
    public static int rareSetoNo = 0;
    public static int rareKochoNo = 0;
    //SaveLoad用
    public static int scoreNumTime = 500;
    public static int scoreNumIki = 500;
    public static int scoreNumBonus = 500;
    public static int zukanModeKey = 9;
    public static int eventKey = 0;
    public static int scoreStoper = 0; //リザルトでのスコアカウンターストップ用//
    public static int ctSound = 0;//クリックトルペドSE用///
    //SceneShared用
    public static float backPosZ = 0f;    //画面縦サイズ調整用・カメラのローカル座標も変更しないとダメ//
    public static float backPosObjDis = 0f;
    public static int backPosObjNo = 0;
    public static float bkPosX = -9.3f;
    //COTN用
    public static int cotenNo = 0;
    public static bool cotenAnimeFlag = false;
    public static bool cotenObjCheckFlag = false;
    public static bool cotenFinalFlag = false;
    //TitleScene用
    public static int youtuberFaceKey = 99999;
    public static int youtuberResultFaceKey = 99999;
    //TwitterCode用
    public static string tweetText = string.Empty;
    //KageAction用
    public static int kageActionNo = 0;
    public static Vector3 kageActionV3 = new Vector3(0f, 0.01f, 0f);
    //TitleBackAd用
    public static int reviewCntKey = 0;
    //校長手帳用//
    public static int serifuNo = 0;
    /// <summary>
    /// serifuAry has eleven slots while each serifuPt array below has ten, so index 10 is valid
    /// only for serifuAry.
    /// </summary>
    public static string[] serifuAry = new string[11];
    public static string[] serifuPt0Ary = new string[10];
    public static string[] serifuPt1Ary = new string[10];
    public static string[] serifuPt2Ary = new string[10];
    public static string[] serifuPt3Ary = new string[10];
    public static string[] serifuPt4Ary = new string[10];
    public static string[] serifuPt5Ary = new string[10];
    public static string[] serifuPt6Ary = new string[10];
    public static string[] serifuPt7Ary = new string[10];
    public static string[] serifuPt8Ary = new string[10];
    public static int setoSetKey = 0;
    public static int[] serifuFrameAry = new int[11];
    //校長classPop///
    public static int[] rankScoreAry = new int[16];
    public static string[] kochoRankAry = new string[16];
    //coten用//
    public static string[] zenikiAry = new string[10];
    public static string[] zenshiniAry = new string[10];
    //checker用////
    public static int ani200No = 0;
    public static int ani210No = 0;
    public static int ani220No = 0;
    public static int ani230No = 0;
    public static int ani240No = 0;
    public static int ani250No = 0;
    public static int ani260No = 0;
    public static int ani270No = 0;
    public static int ani280No = 0;
    //全滅爆発時間表示欄///
        public static string[] scoAryA = new string[] {"-", "-", "-", "-"};
        public static int[] scoAryB = new int[] {0, 0, 0, 0};
        public static int[] scoAryC = new int[] {0, 0, 0, 0};
}
