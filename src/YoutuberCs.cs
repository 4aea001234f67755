/*
 * Shows a character card for event ids 5000 to 5115. It puts the matching face sprite on a
 * world-space face and on a UI image, and keeps the card turned toward the main camera every frame
 * until HideYoutuberBox is called. For each id it picks two speech lines and copies them into
 * Stc.serifuAry, with a display frame value for each line chosen from its character count. It also
 * sets the static fkKey. A face key read from Stc decides whether a second box is shown and
 * whether the id is stored as the result face. CheckYoutuber is the entry point; it activates the
 * object and starts the camera facing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class YoutuberCs : MonoBehaviour
{
    public GameObject kochoBox;
    public GameObject kocho;
    public GameObject rankFaceObj;
    private Image rankFaceImage;

    public GameObject mainCam;
    public GameObject faceObj;
    private SpriteRenderer faceImage;
    private int moveModeNo;

    /// <summary>
    /// Indexed by evId - 5000. The initializer allocates 116 slots, covering ids 5000 to 5115, but
    /// a serialized array set in the inspector replaces it, and that array must be at least as long
    /// for every id that can arrive.
    /// </summary>
    public Sprite[] faceSprite = new Sprite[110+5+1];
    /// <summary>
    /// Eleven speech-line slots. The branches below fill either slots 0 and 1 or slots 9 and 10.
    /// Slots 2 to 8 are never assigned here, so they always keep the sentinel and are skipped by
    /// the copy loop.
    /// </summary>
    private string[] strAry = new string[11];

    /// <summary>
    /// Static and shared. CheckYoutuber sets it to 9999 on every call, and each id branch then sets
    /// it to 0 or 1; ids without a branch leave it at 9999.
    /// </summary>
    public static int fkKey = 9999;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // While moveModeNo is 1 the object's forward axis is turned toward the camera position
        // each frame, so the card keeps facing the viewer as the camera moves. HideYoutuberBox
        // sets the mode back to 0.
        if(this.moveModeNo == 1)
        {
            this.transform.LookAt(mainCam.transform.position);
        }
    }

    /// <summary>
    /// Ids outside 5000 to 5999 leave the object, its mode and Stc untouched; the only effect is
    /// the fkKey reset. Inside that range, the sprites and lines are set before the object is
    /// activated and camera facing starts.
    /// </summary>
    public void CheckYoutuber(int evId)
    {
        // Resetting first means a call with an ordinary event id clears the value left by an
        // earlier card.
        YoutuberCs.fkKey = 9999;

        // The range check admits ids up to 5999, while faceSprite is indexed by evId - 5000. Ids
        // above the last sprite index must therefore not reach this point.
        if(evId >= 5000 && evId < 6000)
        {
            SetYoutuber(evId);
            this.gameObject.SetActive(true);
            this.moveModeNo = 1;
        }
    }

    /// <summary>
    /// Fills the face sprites, the speech lines, fkKey and the Stc face keys for one id. It assumes
    /// evId has already passed the range check in CheckYoutuber.
    /// </summary>
    void SetYoutuber(int evId)
    {
        // Both renderers are looked up again on every call rather than cached in Start. The same
        // sprite goes to the world-space SpriteRenderer and to the UI Image, and the rank face
        // object is activated.
        this.faceImage = this.faceObj.GetComponent<SpriteRenderer>();
        this.faceImage.sprite = this.faceSprite[evId-5000];

        this.rankFaceImage = this.rankFaceObj.GetComponent<Image>();
        this.rankFaceImage.sprite = this.faceSprite[evId - 5000];
        rankFaceObj.SetActive(true);

        // Marks every slot as unset. The copy loop at the end compares each slot against this
        // exact string, so only slots assigned by a branch are written to Stc.
        string nullS = "nullnullnull";
        for (int i = 0; i < this.strAry.Length; i++)
        {
            this.strAry[i] = nullS;
        }

            // Each id from 5000 to 5115 has exactly one branch, which writes two adjacent slots
            // and sets fkKey. An id from 5116 to 5999 matches none, so its lines stay unset and
            // fkKey stays at 9999. Such an id would also already have indexed faceSprite past its
            // 116 default slots.
            if (evId == 5000)
            {
                this.strAry[0] = "ブンブン";
                this.strAry[1] = "ハローYouTube";
                fkKey = 1;
            }
            else if (evId == 5001)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "jokenです！";
                fkKey = 1;
            }
            else if (evId == 5002)
            {
                // One of four closing-style ids (5002, 5011, 5015 and 5046) that write slots 9 and
                // 10 instead of 0 and 1, so a closing pair and an opening pair land in different
                // places in Stc.serifuAry.
                this.strAry[9] = " 話は以上です。";
                this.strAry[10] = "じゃあな！";
                fkKey = 1;
            }
            else if (evId == 5003)
            {
                this.strAry[0] = "『大量買い動画』へ";
                this.strAry[1] = "ようこそ！";
                fkKey = 1;
            }
            else if (evId == 5004)
            {
                this.strAry[0] = "ミラクルミラクル";
                this.strAry[1] = "クールクル";
                fkKey = 1;
            }
            else if (evId == 5005)
            {
                // fkKey is set to 0 here and for 5015, 5018, 5024, 5026, 5028, 5058, 5097 and
                // 5114; every other branch sets 1.
                this.strAry[0] = "SeeYouNextTime";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 0;
            }
            else if (evId == 5006)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "aiudeskです！";
                fkKey = 1;
            }
            else if (evId == 5007)
            {
                this.strAry[0] = "こんばんは";
                this.strAry[1] = "ポッキーです！";
                fkKey = 1;
            }
            else if (evId == 5008)
            {
                this.strAry[0] = "こんにちわ";
                this.strAry[1] = "akkoniです！";
                fkKey = 1;
            }
            else if (evId == 5009)
            {
                this.strAry[0] = "こんにちは";
                this.strAry[1] = "木下ゆうかです！";
                fkKey = 1;
            }
            else if (evId == 5010)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = " MasuoTVです。";
                fkKey = 1;
            }
            else if (evId == 5011)
            {
                this.strAry[9] = " 話は以上です。";
                this.strAry[10] = "See you！";
                fkKey = 1;
            }
            else if (evId == 5012)
            {
                this.strAry[0] = "SRGAMEへ";
                this.strAry[1] = " ようこそ！";
                fkKey = 1;
            }
            else if (evId == 5013)
            {
                this.strAry[0] = "こんにちわ";
                this.strAry[1] = "70cleamです。";
                fkKey = 1;
            }
            else if (evId == 5014)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "三浦です！";
                fkKey = 1;
            }
            else if (evId == 5015)
            {
                // The only branch that both writes the closing slots 9 and 10 and sets fkKey to 0.
                this.strAry[9] = "話は以上です。";
                this.strAry[10] = "ぷーん";
                fkKey = 0;
            }
            else if (evId == 5016)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "lOveです！";
                fkKey = 1;
            }
            else if (evId == 5017)
            {
                this.strAry[0] = "おーはー！";
                this.strAry[1] = "トミトミJだよ！";
                fkKey = 1;
            }
            else if (evId == 5018)
            {
                this.strAry[0] = "たこらいすだぜー！";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 0;
            }
            else if (evId == 5019)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = " k2eizoです。";
                fkKey = 1;
            }
            else if (evId == 5020)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "Kazuです！";
                fkKey = 1;
            }
            else if (evId == 5021)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "みやゆうです！";
                fkKey = 1;
            }
            else if (evId == 5022)
            {
                this.strAry[0] = "こんにちは";
                this.strAry[1] = "くまみきです！";
                fkKey = 1;
            }
            else if (evId == 5023)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "さとちんです！";
                fkKey = 1;
            }
            else if (evId == 5024)
            {
                this.strAry[0] = "キェェェェェェェ！！";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 0;
            }
            else if (evId == 5025)
            {
                // Uses the same second line as 5024 but sets fkKey to 1, so the flag is fixed by
                // id and not by the text.
                this.strAry[0] = "おはよう";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 1;
            }
            else if (evId == 5026)
            {
                // Worked bracket: this first line is 13 characters long, which is not below 11, so
                // its frame value becomes 500.
                this.strAry[0] = "自由時間だ（自由ではない）";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 0;
            }
            else if (evId == 5027)
            {
                this.strAry[0] = "ぷぷーぷーぷーぷーぷ";
                this.strAry[1] = "ぷぷ";
                fkKey = 1;
            }
            else if (evId == 5028)
            {
                this.strAry[0] = "飯じゃ飯じゃ";
                this.strAry[1] = " 生徒の皆さん";
                fkKey = 0;
            }
            else if (evId == 5029)
            {
                this.strAry[0] = "はい！";
                this.strAry[1] = "まえちゃんねるです！";
                fkKey = 1;
            }
            else if (evId == 5030)
            {
                this.strAry[0] = "はい、こんにちは";
                this.strAry[1] = " もるです。";
                fkKey = 1;
            }
            else if (evId == 5031)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "サンダーです！";
                fkKey = 1;
            }
            else if (evId == 5032)
            {
                this.strAry[0] = "どーも";
                this.strAry[1] = "ジェットダイスケです。";
                fkKey = 1;
            }
            else if (evId == 5033)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "そらちぃです！";
                fkKey = 1;
            }
            else if (evId == 5034)
            {
                this.strAry[0] = "アバンティーズの";
                this.strAry[1] = " エイジです！";
                fkKey = 1;
            }
            else if (evId == 5035)
            {
                this.strAry[0] = "アバンティーズの";
                this.strAry[1] = "リクヲです！";
                fkKey = 1;
            }
            else if (evId == 5036)
            {
                this.strAry[0] = "アバンティーズの";
                this.strAry[1] = "ツリメです！";
                fkKey = 1;
            }
            else if (evId == 5037)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "あたり なりゆきです！";
                fkKey = 1;
            }
            else if (evId == 5038)
            {
                this.strAry[0] = "どーも";
                this.strAry[1] = " ささきあさひです。";
                fkKey = 1;
            }
            else if (evId == 5039)
            {
                this.strAry[0] = "はい！";
                this.strAry[1] = "こんにちは(^ω^ )";
                fkKey = 1;
            }
            else if (evId == 5040)
            {
                this.strAry[0] = "みなさんこんにちは";
                this.strAry[1] = " Amiです。";
                fkKey = 1;
            }
            else if (evId == 5041)
            {
                this.strAry[0] = "みなさんこんにちは";
                this.strAry[1] = " 美香です。";
                fkKey = 1;
            }
            else if (evId == 5042)
            {
                this.strAry[0] = "みなさんこんにちは";
                this.strAry[1] = " ちひろです。";
                fkKey = 1;
            }
            else if (evId == 5043)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "トラです！";
                fkKey = 1;
            }
            else if (evId == 5044)
            {
                this.strAry[0] = "はいどうも";
                this.strAry[1] = " HiROKiです。";
                fkKey = 1;
            }
            else if (evId == 5045)
            {
                this.strAry[0] = "みなさんこんばんは";
                this.strAry[1] = " Ayakaです。";
                fkKey = 1;
            }
            else if (evId == 5046)
            {
                // A closing-slot branch that sets fkKey to 1, unlike 5015.
                this.strAry[9] = "それではみなさん";
                this.strAry[10] = "アデュー！";
                fkKey = 1;
            }
            else if (evId == 5047)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "くらうんっ！です！";
                fkKey = 1;
            }
            else if (evId == 5048)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "三科光平です！";
                fkKey = 1;
            }
            else if (evId == 5049)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "ヲタファです！";
                fkKey = 1;
            }
            else if (evId == 5050)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "goldonegolfです！";
                fkKey = 1;
            }
            else if (evId == 5051)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "genzaです！";
                fkKey = 1;
            }
            else if (evId == 5052)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "Kids Star Toysです！";
                fkKey = 1;
            }
            else if (evId == 5053)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "おのだまーしーです！";
                fkKey = 1;
            }
            else if (evId == 5054)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "いつおです！";
                fkKey = 1;
            }
            else if (evId == 5055)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "水溜りボンドでーす！";
                fkKey = 1;
            }
            else if (evId == 5056)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "ゆっくりカケルさんです！";
                fkKey = 1;
            }
            else if (evId == 5057)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "HARUKINGです！";
                fkKey = 1;
            }
            else if (evId == 5058)
            {
                this.strAry[0] = "Welcome, guys!";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 0;
            }
            else if (evId == 5059)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "TheKamoikeです！";
                fkKey = 1;
            }
            else if (evId == 5060)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "ルフィわさびです！";
                fkKey = 1;
            }
            else if (evId == 5061)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "変顔女王です！";
                fkKey = 1;
            }
            else if (evId == 5062)
            {
                this.strAry[0] = "ネイリストTVへ";
                this.strAry[1] = "ようこそ！";
                fkKey = 1;
            }
            else if (evId == 5063)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "木村一平です！";
                fkKey = 1;
            }
            else if (evId == 5064)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "KO-CHです！";
                fkKey = 1;
            }
            else if (evId == 5065)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "qooninです！";
                fkKey = 1;
            }
            else if (evId == 5066)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "リハクです！";
                fkKey = 1;
            }
            else if (evId == 5067)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "ayuです！";
                fkKey = 1;
            }
            else if (evId == 5068)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "SHOTAです！";
                fkKey = 1;
            }
            else if (evId == 5069)
            {
                this.strAry[0] = "どうも！";
                this.strAry[1] = "北の打ち師達です！";
                fkKey = 1;
            }
            else if (evId == 5070)
            {
                this.strAry[0] = "どうも！";
                this.strAry[1] = "万事屋洋です！";
                fkKey = 1;
            }
            else if (evId == 5071)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "HIMAWARIです〜！";
                fkKey = 1;
            }
            else if (evId == 5072)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "核鴉です！";
                fkKey = 1;
            }
            else if (evId == 5073)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "サラトークです！";
                fkKey = 1;
            }
            else if (evId == 5074)
            {
                this.strAry[0] = "どうも！";
                this.strAry[1] = "ViRATESです！";
                fkKey = 1;
            }
            else if (evId == 5075)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "もみけんです！";
                fkKey = 1;
            }
            else if (evId == 5076)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "モリタジュンタロウです！";
                fkKey = 1;
            }
            else if (evId == 5077)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "ひねくれです！";
                fkKey = 1;
            }
            else if (evId == 5078)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "Pch Dubleです！";
                fkKey = 1;
            }
            else if (evId == 5079)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "四畳半の狼です！";
                fkKey = 1;
            }
            else if (evId == 5080)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "ハンサムクロジです！";
                fkKey = 1;
            }
            else if (evId == 5081)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "Masayukiです！";
                fkKey = 1;
            }
            else if (evId == 5082)
            {
                this.strAry[0] = "どうも！";
                this.strAry[1] = "ともがねっとです！";
                fkKey = 1;
            }
            else if (evId == 5083)
            {
                this.strAry[0] = "どうも！";
                this.strAry[1] = "タカフィールです！";
                fkKey = 1;
            }
            else if (evId == 5084)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "NYoo's Gameです！";
                fkKey = 1;
            }
            else if (evId == 5085)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "まぐにぃです！";
                fkKey = 1;
            }
            else if (evId == 5086)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "ナンパニーです！";
                fkKey = 1;
            }
            else if (evId == 5087)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "ツトッキーです！";
                fkKey = 1;
            }
            else if (evId == 5088)
            {
                this.strAry[0] = "Hey！";
                this.strAry[1] = "リプTONEです！";
                fkKey = 1;
            }
            else if (evId == 5089)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "Hao Gamesです！";
                fkKey = 1;
            }
            else if (evId == 5090)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "TKMS Gamesです！";
                fkKey = 1;
            }
            else if (evId == 5091)
            {
                this.strAry[0] = "どうも！";
                this.strAry[1] = "つるつるTVです！";
                fkKey = 1;
            }
            else if (evId == 5092)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "マリルイです！";
                fkKey = 1;
            }
            else if (evId == 5093)
            {
                this.strAry[0] = "イーゼル芸術工房へ";
                this.strAry[1] = "ようこそ！";
                fkKey = 1;
            }
            else if (evId == 5094)
            {
                this.strAry[0] = "どうも！";
                this.strAry[1] = "Pangeaです！";
                fkKey = 1;
            }
            else if (evId == 5095)
            {
                this.strAry[0] = "こんにちは！";
                this.strAry[1] = "埼玉の仙人です！";
                fkKey = 1;
            }
            else if (evId == 5096)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "AYANOです！";
                fkKey = 1;
            }
            else if (evId == 5097)
            {
                this.strAry[0] = "S〜 I〜 T〜！";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 0;
            }
            else if (evId == 5098)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "こうじょうちょうです！";
                fkKey = 1;
            }
            else if (evId == 5099)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "すしらーめんです！";
                fkKey = 1;
            }
            else if (evId == 5100)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "日向結衣です！";
                fkKey = 1;
            }
            else if (evId == 5101)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "YU-Pです！";
                fkKey = 1;
            }
            else if (evId == 5102)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "ぽむぽむユウリです！";
                fkKey = 1;
            }
            else if (evId == 5103)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "畑中ikkiです！";
                fkKey = 1;
            }
            else if (evId == 5104)
            {
                this.strAry[0] = "ラブラブ";
                this.strAry[1] = "チュッチュッ〜";
                fkKey = 1;
            }
            else if (evId == 5105)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "ひよりんごです！";
                fkKey = 1;
            }
            else if (evId == 5106)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "かすちゃんです！";
                fkKey = 1;
            }
            else if (evId == 5107)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "FUNACOです！";
                fkKey = 1;
            }
            else if (evId == 5108)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "okimaです！";
                fkKey = 1;
            }
            else if (evId == 5109)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "SHIN-Gです！";
                fkKey = 1;
            }
            else if (evId == 5110)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "サガミマックです！";
                fkKey = 1;
            }
            else if (evId == 5111)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "はなおです！";
                fkKey = 1;
            }
            else if (evId == 5112)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "便利ライフハックです！";
                fkKey = 1;
            }
            else if (evId == 5113)
            {
                this.strAry[0] = "どうも";
                this.strAry[1] = "SOSHI-Muzicです！";
                fkKey = 1;
            }
            else if (evId == 5114)
            {
                this.strAry[0] = "オーマイガッ！";
                this.strAry[1] = " 生徒の皆さん。";
                fkKey = 0;
            }
            else if (evId == 5115)
            {
                // 5115 is the highest id with lines, matching the last index of the default
                // 116-slot faceSprite array.
                this.strAry[0] = "はい";
                this.strAry[1] = "なっちでございます！";
                fkKey = 1;
            }
            // 99999 means no result face. It is replaced by evId only in the branch below, so
            // every call clears a value from an earlier id first.
            Stc.youtuberResultFaceKey = 99999;
            // When the face key from Stc is 2, the box object is shown, the object inside it is
            // hidden, and this id is kept as the result face.
            if (Stc.youtuberFaceKey == 2)
            {
                this.kochoBox.SetActive(true);
                this.kocho.SetActive(false);
                Stc.youtuberResultFaceKey = evId;
            }

            // Cleared after every card, so a face key of 2 affects only the first card shown after
            // it was set.
            Stc.youtuberFaceKey = 99999;
        // Copies only the slots a branch assigned, keeping the same index in Stc.serifuAry. Slots
        // left unset are not written, so Stc keeps whatever those indices held before; for
        // example, an opening-style id does not clear slots 9 and 10.
        for (int i=0; i < strAry.Length; i++)
        {
            if (this.strAry[i] != nullS)
            {
                Stc.serifuAry[i] = this.strAry[i];

                // The frame value rises with the line's UTF-16 length: below 9 gives 300, 9 gives
                // 370, 10 gives 440, and 11 or more gives 500. For example, the four-character
                // first line of 5000 gets 300, and its ten-character second line gets 440. Leading
                // spaces in some lines count toward the length too.
                if (this.strAry[i].Length < 9)
                {
                    Stc.serifuFrameAry[i] = 300;
                }
                else if (this.strAry[i].Length < 10)
                {
                    Stc.serifuFrameAry[i] = 370;
                }
                else if (this.strAry[i].Length < 11)
                {
                    Stc.serifuFrameAry[i] = 440;
                }
                else
                {
                    Stc.serifuFrameAry[i] = 500;
                }
            }
        }
    }

    /// <summary>
    /// Stops camera facing and hides the card. The sprites, the rank face object and the Stc lines
    /// are left as they are.
    /// </summary>
    public void HideYoutuberBox()
    {
        this.moveModeNo = 0;
        this.gameObject.SetActive(false);
    }
}
