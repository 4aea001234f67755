/*
 * Drives a Unity screen that lists 116 fixed creator entries, their links and a count summed from
 * tortelioCmpAry. Start caches UI components and calls NameSet, which fills the name, sort-number
 * and link tables in entry order and then scatters the names and links into arrays ordered by
 * display position. MoveIn swaps the title canvas for this screen, recomputes the count through
 * NodeSetCall and redraws every node, then after a delay shows the parts and a banner ad. MoveOut
 * undoes this in two timed stages chained with Invoke. The tables are static, so every instance
 * and any other reader share them, while the scene objects come from inspector fields.
 */
using System.Xml.Serialization;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static arrays keep one copy for the whole app, and each Start rewrites them with the same values
/// through NameSet. The instance fields are scene references that must be assigned in the inspector
/// before Start runs.
/// </summary>
public class TORTELIO_Manager : MonoBehaviour {
  public static bool tortelioFlag = true;
  public static bool ytFlag = true;

  /// <summary>
  /// Read in entry order, so index i belongs to the creator at tortelioNameAry[i]. NodeSetCall adds
  /// each value straight into the count, so a value other than 0 or 1 moves the shown total by that
  /// amount.
  /// </summary>
  public static int[] tortelioCmpAry = new int[500];
  //フォロワー名
  public static string[] tortelioNameAry = new string[116];
  //並び順
  public static int[] tortelioSortNoAry = new int[116];
  /// <summary>
  /// Links are stored in the same entry order as tortelioNameAry. tortelioURLArySort holds the same
  /// links by sort position.
  /// </summary>
  public static string[] tortelioURLAry = new string[116];
  public static string tortelioNum;

  //条件達成数
  public static int[] tortelioGetArySort = new int[116];
  /// <summary>
  /// Entries are filled at index tortelioSortNoAry[i] by NameSet, so index 0 is the first creator
  /// displayed.
  /// </summary>
  public static string[] tortelioNameArySort = new string[116];
  //リンク
  public static string[] tortelioURLArySort = new string[116];
  //ノード
  public TORTELIO_Node[] tortelioNodeAry = new TORTELIO_Node[58];
  //背景
  public TORTELIO_BgMove[] tortelioBgMoveAry = new TORTELIO_BgMove[12];

  //パーツ
  public GameObject[] tortelioParts = new GameObject[5];
  //条件達成数
  public Text cntText;
  /// <summary>
  /// These objects are hidden for as long as this screen is shown. MoveIn turns them off and
  /// MoveOutEnd2 turns them back on.
  /// </summary>
  public GameObject[] kochoSet = new GameObject[2];
  //タイトルパーツ
  public GameObject titleCanvas;
  public GameObject tortelioCanvas;
  public GameObject BackGround;
  public GameObject titleBar;
  RectTransform titleBarRect;
  //キャンバスサイズ
  public RectTransform cvRect;
  float scw, sch;
  //ソートマーク
  Image[] sortImage = new Image[2];
  /// <summary>
  /// Both sprites are handed out crosswise by MoveIn, with image slot 0 getting sprite 1 and image
  /// slot 1 getting sprite 0.
  /// </summary>
  public Sprite[] sortSprite = new Sprite[2];

  //アドマネージャのスクリプト
  public ADNW_Manager adnwManaCs;
  public static int tortelioMode = 0;
  public static int tortelioModeCopy = 0;
  // Use this for initialization
  void Start () {
    // Components are cached once here. tortelioParts needs at least four elements, because slots 2
    // and 3 provide the sort-mark images.
    titleBarRect = titleBar.GetComponent<RectTransform>();
    // MoveIn writes to these cached images directly, so calling MoveIn before Start has run throws
    // a NullReferenceException.
    sortImage[0] = tortelioParts[2].GetComponent<Image>();
    sortImage[1] = tortelioParts[3].GetComponent<Image>();
    // The background starts hidden. It stays active only from MoveIn until MoveOutEnd2.
    BackGround.SetActive(false);
    scw = cvRect.sizeDelta.x;
    sch = cvRect.sizeDelta.y;
    // NameSet must run before any NodeSetCall. Otherwise tortelioSortNoAry is still all zeros, and
    // every count value is written into tortelioGetArySort[0].
    NameSet();
	}

  /// <summary>
  /// Opens the screen in two steps. The work done here happens at once, and the part controls and
  /// the ad appear 0.4 seconds later in MoveInEnd, so the part controls are off while the
  /// background moves in.
  /// </summary>
  public void MoveIn () {
    Stc.PlusButton.Hide();
    titleCanvas.SetActive(false);
    BackGround.SetActive(true);
    // Mode 0 is passed on every entry, so the count and the node display are rebuilt from
    // tortelioCmpAry each time the screen opens.
    NodeSetCall(0);
    // Every entry resets both sort marks to this fixed pairing, whatever the previous visit left
    // on them.
    sortImage[0].sprite = sortSprite[1];
    sortImage[1].sprite = sortSprite[0];
    for(int i = 0; i < tortelioBgMoveAry.Length; i++){
      tortelioBgMoveAry[i].MoveIn();
    }
    for(int i = 0; i < kochoSet.Length; i++){
      kochoSet[i].SetActive(false);
    }
    scw = cvRect.sizeDelta.x;
    sch = cvRect.sizeDelta.y;
    titleBar.SetActive(true);
    // Invoke finds the method by its string name, so renaming MoveInEnd without updating this
    // string leaves the call with no target. The delay runs on scaled time and does not elapse
    // while Time.timeScale is 0.
    Invoke("MoveInEnd", 0.4f);
  }
  /// <summary>
  /// Runs 0.4 seconds after MoveIn. It activates every element of tortelioParts, including slots 2
  /// and 3 that carry the sort marks, and then requests the custom-size ad with argument 1.
  /// </summary>
  void MoveInEnd () {
    Debug.Log("aaa");
    for(int i = 0; i < tortelioParts.Length; i++){
      tortelioParts[i].SetActive(true);
    }
    adnwManaCs.ShowCustomSizeAdCall(1);
  }
  /// <summary>
  /// Closes the screen in the reverse order of MoveIn. The ad that MoveInEnd showed with argument 1
  /// is hidden first, an interstitial is requested with argument 0, and the part controls vanish at
  /// once. The background moves out 0.2 seconds later, and the title canvas returns 0.4 seconds
  /// after that, 0.6 seconds in total.
  /// </summary>
  public void MoveOut () {
    adnwManaCs.HideCustomSizeAdCall(1);
    adnwManaCs.ADNW_Adfuri_ShowIntersAd(0);
    for(int i = 0; i < tortelioParts.Length; i++){
      tortelioParts[i].SetActive(false);
    }
    scw = cvRect.sizeDelta.x;
    sch = cvRect.sizeDelta.y;
    titleBar.SetActive(false);
    // As in MoveIn, the target is found by its string name, so the string must match MoveOutEnd
    // exactly.
    Invoke("MoveOutEnd", 0.2f);
  }
  /// <summary>
  /// Starts the move-out of each background element, then waits 0.4 seconds before MoveOutEnd2
  /// deactivates the background, so the move-outs are not cut short.
  /// </summary>
  void MoveOutEnd () {
    for(int i = 0; i < tortelioBgMoveAry.Length; i++){
      tortelioBgMoveAry[i].MoveOut();
    }
    Invoke("MoveOutEnd2", 0.4f);
  }
  /// <summary>
  /// This is the last stage of closing. The title canvas comes back only here, after the background
  /// has had its full move-out time.
  /// </summary>
  void MoveOutEnd2 () {
    for(int i = 0; i < kochoSet.Length; i++){
      kochoSet[i].SetActive(true);
    }
    titleCanvas.SetActive(true);
    BackGround.SetActive(false);
  }
  /// <summary>
  /// Rebuilds tortelioGetArySort and the count from scratch on every call, then hands value
  /// unchanged to NodeSetReCall.
  /// </summary>
  public void NodeSetCall (int value) {
    int getCnt = 0;
    for(int i = 0; i < tortelioSortNoAry.Length; i++){
      // tortelioCmpAry is indexed by creator entry order, but tortelioGetArySort is indexed by sort
      // position. Each flag moves to the slot where that creator is shown. For example, entry 0
      // has sort number 81, so tortelioGetArySort[81] receives tortelioCmpAry[0]. Only the first 116
      // of the 500 tortelioCmpAry slots are read here.
      tortelioGetArySort[tortelioSortNoAry[i]] = tortelioCmpAry[i];
      // getCnt is local and starts at 0, so nothing carries over from an earlier call. If 30 of
      // the first 116 entries are 1 and the rest are 0, the loop ends with 30.
      getCnt += tortelioCmpAry[i];
    }
    // The denominator is fixed text and does not follow the array length. Adding or removing a
    // creator means changing every 116-element array, NameSet, and this literal together.
    cntText.text = getCnt + "/116";
    NodeSetReCall(value);
  }
  /// <summary>
  /// This redraws the nodes from the current tortelioGetArySort without recounting, for use when
  /// only the display mode changes.
  /// </summary>
  public void NodeSetReCall (int value) {
    // Every node gets the same value. What that value selects is decided inside
    // TORTELIO_Node.DispSet.
    for(int i = 0; i < tortelioNodeAry.Length; i++){
      // The nodes are updated in array order. An unassigned element throws here and stops the
      // nodes after it from being updated.
      tortelioNodeAry[i].DispSet(value);
    }
  }

  /// <summary>
  /// Runs once from Start. It fills the three entry-order tables, then copies each name and link to
  /// the index given by its sort number. Because the copy uses tortelioSortNoAry, the sort numbers
  /// must be set before the two loops at the end.
  /// </summary>
  void NameSet () {

    // tortelioSortNoAry must hold each number from 0 to 115 exactly once. A repeated number makes a
    // later creator overwrite an earlier one in the sorted arrays, leaving another slot null. A
    // number of 116 or more throws IndexOutOfRangeException in the loops at the end of this method
    // and in NodeSetCall. For example, entry 13 has sort number 0, so Creator 014 fills the first
    // sorted slot.
    tortelioSortNoAry[0] = 81;        tortelioNameAry[0] = "Creator 001";
    tortelioSortNoAry[1] = 48;        tortelioNameAry[1] = "Creator 002";
    tortelioSortNoAry[2] = 76;        tortelioNameAry[2] = "Creator 003";
    tortelioSortNoAry[3] = 114;        tortelioNameAry[3] = "Creator 004";
    tortelioSortNoAry[4] = 32;       tortelioNameAry[4] = "Creator 005";
    tortelioSortNoAry[5] = 53;        tortelioNameAry[5] = "Creator 006";
    tortelioSortNoAry[6] = 6;       tortelioNameAry[6] = "Creator 007";
    tortelioSortNoAry[7] = 93;        tortelioNameAry[7] = "Creator 008";
    tortelioSortNoAry[8] = 8;       tortelioNameAry[8] = "Creator 009";
    tortelioSortNoAry[9] = 29;      tortelioNameAry[9] = "Creator 010";
    tortelioSortNoAry[10] = 97;        tortelioNameAry[10] = "Creator 011";
    tortelioSortNoAry[11] = 3;     tortelioNameAry[11] = "Creator 012";
    tortelioSortNoAry[12] = 4;       tortelioNameAry[12] = "Creator 013";
    tortelioSortNoAry[13] = 0;       tortelioNameAry[13] = "Creator 014";
    tortelioSortNoAry[14] = 100;       tortelioNameAry[14] = "Creator 015";
    tortelioSortNoAry[15] = 54;       tortelioNameAry[15] = "Creator 016";
    tortelioSortNoAry[16] = 110;       tortelioNameAry[16] = "Creator 017";
    tortelioSortNoAry[17] = 61;       tortelioNameAry[17] = "Creator 018";
    tortelioSortNoAry[18] = 57;       tortelioNameAry[18] = "Creator 019";
    tortelioSortNoAry[19] = 1;       tortelioNameAry[19] = "Creator 020";
    tortelioSortNoAry[20] = 24;       tortelioNameAry[20] = "Creator 021";
    tortelioSortNoAry[21] = 103;        tortelioNameAry[21] = "Creator 022";
    tortelioSortNoAry[22] = 33;       tortelioNameAry[22] = "Creator 023";
    tortelioSortNoAry[23] = 44;       tortelioNameAry[23] = "Creator 024";
    // The five Group A entries take sort numbers 69 to 73, so they are shown together. Member 4
    // (sort 69) comes first and Member 1 (sort 73) comes last.
    tortelioSortNoAry[24] = 73;       tortelioNameAry[24] = "Group A/Member 1";
    tortelioSortNoAry[25] = 70;       tortelioNameAry[25] = "Group A/Member 2";
    tortelioSortNoAry[26] = 71;       tortelioNameAry[26] = "Group A/Member 3";
    tortelioSortNoAry[27] = 69;       tortelioNameAry[27] = "Group A/Member 4";
    tortelioSortNoAry[28] = 72;       tortelioNameAry[28] = "Group A/Member 5";
    tortelioSortNoAry[29] = 95;       tortelioNameAry[29] = "Creator 030";
    tortelioSortNoAry[30] = 99;       tortelioNameAry[30] = "Creator 031";
    tortelioSortNoAry[31] = 21;       tortelioNameAry[31] = "Creator 032";
    tortelioSortNoAry[32] = 46;       tortelioNameAry[32] = "Creator 033";
    // The four Group B entries take sort numbers 9 to 12, so they are shown in a block. Member 2
    // comes first at 9, followed by Member 1, Member 4 and Member 3.
    tortelioSortNoAry[33] = 10;       tortelioNameAry[33] = "Group B/Member 1";
    tortelioSortNoAry[34] = 9;       tortelioNameAry[34] = "Group B/Member 2";
    tortelioSortNoAry[35] = 12;       tortelioNameAry[35] = "Group B/Member 3";
    tortelioSortNoAry[36] = 11;       tortelioNameAry[36] = "Group B/Member 4";
    tortelioSortNoAry[37] = 7;       tortelioNameAry[37] = "Creator 038";
    tortelioSortNoAry[38] = 43;       tortelioNameAry[38] = "Creator 039";
    tortelioSortNoAry[39] = 41;       tortelioNameAry[39] = "Creator 040";
    tortelioSortNoAry[40] = 13;       tortelioNameAry[40] = "Creator 041";
    tortelioSortNoAry[41] = 51;       tortelioNameAry[41] = "Creator 042";
    tortelioSortNoAry[42] = 58;       tortelioNameAry[42] = "Creator 043";
    tortelioSortNoAry[43] = 63;       tortelioNameAry[43] = "Creator 044";
    tortelioSortNoAry[44] = 87;       tortelioNameAry[44] = "Creator 045";
    tortelioSortNoAry[45] = 14;       tortelioNameAry[45] = "Creator 046";
    tortelioSortNoAry[46] = 88;       tortelioNameAry[46] = "Creator 047";
    tortelioSortNoAry[47] = 34;       tortelioNameAry[47] = "Creator 048";
    tortelioSortNoAry[48] = 101;        tortelioNameAry[48] = "Creator 049";
    // Entry 49 has the highest sort number, 115, so Creator 050 is shown in the last slot.
    tortelioSortNoAry[49] = 115;       tortelioNameAry[49] = "Creator 050";
    tortelioSortNoAry[50] = 39;       tortelioNameAry[50] = "Creator 051";
    tortelioSortNoAry[51] = 35;       tortelioNameAry[51] = "Creator 052";
    tortelioSortNoAry[52] = 28;       tortelioNameAry[52] = "Creator 053";
    tortelioSortNoAry[53] = 20;       tortelioNameAry[53] = "Creator 054";
    tortelioSortNoAry[54] = 18;       tortelioNameAry[54] = "Creator 055";
    tortelioSortNoAry[55] = 102;        tortelioNameAry[55] = "Creator 056";
    tortelioSortNoAry[56] = 107;       tortelioNameAry[56] = "Creator 057";
    tortelioSortNoAry[57] = 79;       tortelioNameAry[57] = "Creator 058";
    tortelioSortNoAry[58] = 26;       tortelioNameAry[58] = "Creator 059";
    tortelioSortNoAry[59] = 25;       tortelioNameAry[59] = "Creator 060";
    tortelioSortNoAry[60] = 113;       tortelioNameAry[60] = "Creator 061";
    tortelioSortNoAry[61] = 91;        tortelioNameAry[61] = "Creator 062";
    tortelioSortNoAry[62] = 68;       tortelioNameAry[62] = "Creator 063";
    tortelioSortNoAry[63] = 30;       tortelioNameAry[63] = "Creator 064";
    tortelioSortNoAry[64] = 37;       tortelioNameAry[64] = "Creator 065";
    tortelioSortNoAry[65] = 31;       tortelioNameAry[65] = "Creator 066";
    tortelioSortNoAry[66] = 111;       tortelioNameAry[66] = "Creator 067";
    tortelioSortNoAry[67] = 15;       tortelioNameAry[67] = "Creator 068";
    tortelioSortNoAry[68] = 49;       tortelioNameAry[68] = "Creator 069";
    tortelioSortNoAry[69] = 27;       tortelioNameAry[69] = "Creator 070";
    tortelioSortNoAry[70] = 109;       tortelioNameAry[70] = "Creator 071";
    tortelioSortNoAry[71] = 85;       tortelioNameAry[71] = "Creator 072";
    tortelioSortNoAry[72] = 22;       tortelioNameAry[72] = "Creator 073";
    tortelioSortNoAry[73] = 45;       tortelioNameAry[73] = "Creator 074";
    tortelioSortNoAry[74] = 74;       tortelioNameAry[74] = "Creator 075";
    tortelioSortNoAry[75] = 104;        tortelioNameAry[75] = "Creator 076";
    tortelioSortNoAry[76] = 105;        tortelioNameAry[76] = "Creator 077";
    tortelioSortNoAry[77] = 83;       tortelioNameAry[77] = "Creator 078";
    tortelioSortNoAry[78] = 2;       tortelioNameAry[78] = "Creator 079";
    tortelioSortNoAry[79] = 108;        tortelioNameAry[79] = "Creator 080";
    tortelioSortNoAry[80] = 84;       tortelioNameAry[80] = "Creator 081";
    tortelioSortNoAry[81] = 66;       tortelioNameAry[81] = "Creator 082";
    tortelioSortNoAry[82] = 62;       tortelioNameAry[82] = "Creator 083";
    tortelioSortNoAry[83] = 56;       tortelioNameAry[83] = "Creator 084";
    tortelioSortNoAry[84] = 67;       tortelioNameAry[84] = "Creator 085";
    tortelioSortNoAry[85] = 96;       tortelioNameAry[85] = "Creator 086";
    tortelioSortNoAry[86] = 65;       tortelioNameAry[86] = "Creator 087";
    tortelioSortNoAry[87] = 59;       tortelioNameAry[87] = "Creator 088";
    tortelioSortNoAry[88] = 112;       tortelioNameAry[88] = "Creator 089";
    tortelioSortNoAry[89] = 75;       tortelioNameAry[89] = "Creator 090";
    tortelioSortNoAry[90] = 5;       tortelioNameAry[90] = "Creator 091";
    tortelioSortNoAry[91] = 60;       tortelioNameAry[91] = "Creator 092";
    tortelioSortNoAry[92] = 98;       tortelioNameAry[92] = "Creator 093";
    tortelioSortNoAry[93] = 17;       tortelioNameAry[93] = "Creator 094";
    tortelioSortNoAry[94] = 80;       tortelioNameAry[94] = "Creator 095";
    tortelioSortNoAry[95] = 40;       tortelioNameAry[95] = "Creator 096";
    tortelioSortNoAry[96] = 16;       tortelioNameAry[96] = "Creator 097";
    tortelioSortNoAry[97] = 47;       tortelioNameAry[97] = "Creator 098";
    tortelioSortNoAry[98] = 36;       tortelioNameAry[98] = "Creator 099";
    tortelioSortNoAry[99] = 52;       tortelioNameAry[99] = "Creator 100";
    tortelioSortNoAry[100] = 82;        tortelioNameAry[100] = "Creator 101";
    tortelioSortNoAry[101] = 106;        tortelioNameAry[101] = "Creator 102";
    tortelioSortNoAry[102] = 94;        tortelioNameAry[102] = "Creator 103";
    tortelioSortNoAry[103] = 77;        tortelioNameAry[103] = "Creator 104";
    tortelioSortNoAry[104] = 38;        tortelioNameAry[104] = "Creator 105";
    tortelioSortNoAry[105] = 86;        tortelioNameAry[105] = "Creator 106";
    tortelioSortNoAry[106] = 23;       tortelioNameAry[106] = "Creator 107";
    tortelioSortNoAry[107] = 90;       tortelioNameAry[107] = "Creator 108";
    tortelioSortNoAry[108] = 19;       tortelioNameAry[108] = "Creator 109";
    tortelioSortNoAry[109] = 50;       tortelioNameAry[109] = "Creator 110";
    tortelioSortNoAry[110] = 42;       tortelioNameAry[110] = "Creator 111";
    tortelioSortNoAry[111] = 78;       tortelioNameAry[111] = "Creator 112";
    tortelioSortNoAry[112] = 92;       tortelioNameAry[112] = "Creator 113";
    tortelioSortNoAry[113] = 55;       tortelioNameAry[113] = "Creator 114";
    tortelioSortNoAry[114] = 89;       tortelioNameAry[114] = "Creator 115";
    tortelioSortNoAry[115] = 64;       tortelioNameAry[115] = "Creator 116";

    // Each link sits at the same entry index as its name. An index left unassigned here would stay
    // null, and that null would be copied into tortelioURLArySort.
    tortelioURLAry[0] = "https://www.youtube.com/user/creator001";
    tortelioURLAry[1] = "https://www.youtube.com/user/creator002";

    tortelioURLAry[2] = "https://www.youtube.com/user/creator003";

    tortelioURLAry[3] = "https://www.youtube.com/user/creator004";

    tortelioURLAry[4] = "https://www.youtube.com/user/creator005";

    tortelioURLAry[5] = "https://www.youtube.com/user/creator006";

    tortelioURLAry[6] = "https://www.youtube.com/user/creator007";

    tortelioURLAry[7] = "https://www.youtube.com/user/creator008";
    tortelioURLAry[8] = "https://www.youtube.com/user/creator009";
    tortelioURLAry[9] = "https://www.youtube.com/user/creator010";
    tortelioURLAry[10] = "https://www.youtube.com/user/creator011";
    tortelioURLAry[11] = "https://www.youtube.com/user/creator012";

    tortelioURLAry[12] = "https://www.youtube.com/user/creator013";

    tortelioURLAry[13] = "https://www.youtube.com/user/creator014";

    tortelioURLAry[14] = "https://www.youtube.com/user/creator015";

    tortelioURLAry[15] = "https://www.youtube.com/user/creator016";

    tortelioURLAry[16] = "https://www.youtube.com/user/creator017";

    tortelioURLAry[17] = "https://www.youtube.com/user/creator018";

    tortelioURLAry[18] = "https://www.youtube.com/user/creator019";
    tortelioURLAry[19] = "https://www.youtube.com/user/creator020";
    tortelioURLAry[20] = "https://www.youtube.com/user/creator021";
    tortelioURLAry[21] = "https://www.youtube.com/user/creator022";
    tortelioURLAry[22] = "https://www.youtube.com/user/creator023";

    tortelioURLAry[23] = "https://www.youtube.com/user/creator024";

    // All five Group A entries share one link, so each of sort slots 69 to 73 opens the same page.
    tortelioURLAry[24] = "https://www.youtube.com/channel/UCexampleGroupA";
    tortelioURLAry[25] = "https://www.youtube.com/channel/UCexampleGroupA";
    tortelioURLAry[26] = "https://www.youtube.com/channel/UCexampleGroupA";
    tortelioURLAry[27] = "https://www.youtube.com/channel/UCexampleGroupA";
    tortelioURLAry[28] = "https://www.youtube.com/channel/UCexampleGroupA";

    tortelioURLAry[29] = "https://www.youtube.com/user/creator030";

    tortelioURLAry[30] = "https://www.youtube.com/user/creator031";

    tortelioURLAry[31] = "https://www.youtube.com/user/creator032";

    tortelioURLAry[32] = "https://www.youtube.com/user/creator033";

    // All four Group B entries share one link, so sort slots 9 to 12 all open the same page.
    tortelioURLAry[33] = "https://www.youtube.com/user/groupB";

    tortelioURLAry[34] = "https://www.youtube.com/user/groupB";

    tortelioURLAry[35] = "https://www.youtube.com/user/groupB";

    tortelioURLAry[36] = "https://www.youtube.com/user/groupB";

    tortelioURLAry[37] = "https://www.youtube.com/user/creator038";

    tortelioURLAry[38] = "https://www.youtube.com/user/creator039";

    tortelioURLAry[39] = "https://www.youtube.com/user/creator040";

    tortelioURLAry[40] = "https://www.youtube.com/user/creator041";

    tortelioURLAry[41] = "https://www.youtube.com/user/creator042";

    tortelioURLAry[42] = "https://www.youtube.com/user/creator043";

    tortelioURLAry[43] = "https://www.youtube.com/user/creator044";

    tortelioURLAry[44] = "https://www.youtube.com/user/creator045";

    tortelioURLAry[45] = "https://www.youtube.com/channel/UCexample046";

    tortelioURLAry[46] = "https://www.youtube.com/user/creator047";

    tortelioURLAry[47] = "https://www.youtube.com/user/creator048";

    tortelioURLAry[48] = "https://www.youtube.com/channel/UCexample049";

    tortelioURLAry[49] = "https://www.youtube.com/user/creator050";

    tortelioURLAry[50] = "https://www.youtube.com/user/creator051";

    tortelioURLAry[51] = "https://www.youtube.com/user/creator052";

    tortelioURLAry[52] = "https://www.youtube.com/user/creator053";

    tortelioURLAry[53] = "https://www.youtube.com/user/creator054";

    tortelioURLAry[54] = "https://www.youtube.com/channel/UCexample055";

    tortelioURLAry[55] = "https://www.youtube.com/channel/UCexample056";

    tortelioURLAry[56] = "https://www.youtube.com/user/creator057";

    tortelioURLAry[57] = "https://www.youtube.com/channel/UCexample058";

    tortelioURLAry[58] = "https://www.youtube.com/channel/UCexample059";

    tortelioURLAry[59] = "https://www.youtube.com/user/creator060";

    tortelioURLAry[60] = "https://www.youtube.com/channel/UCexample061";

    tortelioURLAry[61] = "https://www.youtube.com/user/creator062";

    tortelioURLAry[62] = "https://www.youtube.com/user/creator063";

    tortelioURLAry[63] = "https://www.youtube.com/channel/UCexample064";

    tortelioURLAry[64] = "https://www.youtube.com/channel/UCexample065";

    tortelioURLAry[65] = "https://www.youtube.com/user/creator066";

    tortelioURLAry[66] = "https://www.youtube.com/channel/UCexample067";

    tortelioURLAry[67] = "https://www.youtube.com/channel/UCexample068";

    tortelioURLAry[68] = "https://www.youtube.com/channel/UCexample069";

    tortelioURLAry[69] = "https://www.youtube.com/user/creator070";
    tortelioURLAry[70] = "https://www.youtube.com/channel/UCexample071";

    tortelioURLAry[71] = "https://www.youtube.com/user/creator072";

    tortelioURLAry[72] = "https://www.youtube.com/channel/UCexample073";

    tortelioURLAry[73] = "https://www.youtube.com/channel/UCexample074";
    tortelioURLAry[74] = "https://www.youtube.com/channel/UCexample075";
    tortelioURLAry[75] = "https://www.youtube.com/user/creator076";
    tortelioURLAry[76] = "https://www.youtube.com/user/creator077";
    tortelioURLAry[77] = "https://www.youtube.com/user/creator078";

    // Entry 78 has sort number 2, so it is shown third. Its link is the only one that points to a
    // site other than youtube.com.
    tortelioURLAry[78] = "https://www.network.example/creators_network/?search=creator079";

    tortelioURLAry[79] = "https://www.youtube.com/user/creator080";

    tortelioURLAry[80] = "https://www.youtube.com/user/creator081";

    tortelioURLAry[81] = "https://www.youtube.com/user/creator082";

    tortelioURLAry[82] = "https://www.youtube.com/channel/UCexample083";

    tortelioURLAry[83] = "https://www.youtube.com/user/creator084";

    tortelioURLAry[84] = "https://www.youtube.com/user/creator085";

    tortelioURLAry[85] = "https://www.youtube.com/user/creator086";

    tortelioURLAry[86] = "https://www.youtube.com/user/creator087";

    tortelioURLAry[87] = "https://www.youtube.com/channel/UCexample088";
    tortelioURLAry[88] = "https://www.youtube.com/user/creator089";

    tortelioURLAry[89] = "https://www.youtube.com/channel/UCexample090";

    tortelioURLAry[90] = "https://www.youtube.com/channel/UCexample091";

    tortelioURLAry[91] = "https://www.youtube.com/user/creator092";

    tortelioURLAry[92] = "https://www.youtube.com/user/creator093";

    tortelioURLAry[93] = "https://www.youtube.com/user/creator094";

    tortelioURLAry[94] = "https://www.youtube.com/channel/UCexample095";

    tortelioURLAry[95] = "https://www.youtube.com/user/creator096";

    tortelioURLAry[96] = "https://www.youtube.com/user/creator097";

    tortelioURLAry[97] = "https://www.youtube.com/channel/UCexample098";

    tortelioURLAry[98] = "https://www.youtube.com/channel/UCexample099";

    tortelioURLAry[99] = "https://www.youtube.com/channel/UCexample100";

    tortelioURLAry[100] = "https://www.youtube.com/channel/UCexample101";

    tortelioURLAry[101] = "https://www.youtube.com/user/creator102";

    tortelioURLAry[102] = "https://www.youtube.com/channel/UCexample103";

    tortelioURLAry[103] = "https://www.youtube.com/user/creator104";

    tortelioURLAry[104] = "https://www.youtube.com/channel/UCexample105";

    tortelioURLAry[105] = "https://www.youtube.com/channel/UCexample106";

    tortelioURLAry[106] = "https://www.youtube.com/channel/UCexample107";

    tortelioURLAry[107] = "https://www.youtube.com/channel/UCexample108";

    tortelioURLAry[108] = "https://www.youtube.com/channel/UCexample109";

    tortelioURLAry[109] = "https://www.youtube.com/channel/UCexample110";

    tortelioURLAry[110] = "https://www.youtube.com/user/creator111";

    tortelioURLAry[111] = "https://www.youtube.com/channel/UCexample112";

    tortelioURLAry[112] = "https://www.youtube.com/user/creator113";

    tortelioURLAry[113] = "https://www.youtube.com/channel/UCexample114";

    tortelioURLAry[114] = "https://www.youtube.com/channel/UCexample115";

    tortelioURLAry[115] = "https://www.youtube.com/user/creator116";

    // The loop runs over tortelioNameAry.Length and indexes tortelioSortNoAry with the same i, so
    // both arrays must have the same length.
    for(int i = 0; i < tortelioNameAry.Length; i++){
      tortelioNameArySort[tortelioSortNoAry[i]] = tortelioNameAry[i];
    }
    // This uses the same scatter as the name loop, so for any entry, tortelioNameArySort[k] and
    // tortelioURLArySort[k] describe the same creator.
    for(int i = 0; i < tortelioURLAry.Length; i++){
      tortelioURLArySort[tortelioSortNoAry[i]] = tortelioURLAry[i];
    }
  }
}
