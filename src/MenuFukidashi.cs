/*
 * Shows a speech bubble that pops in with either a red input-error message or a random dark-gray
 * hint, and shrinks it away again, using iTween scale tweens on the same GameObject. Start must
 * run first, because it caches the RectTransform and fills the hint table that the show methods
 * read. Each show method activates the object, stops any running tween, resets the scale to zero
 * and grows it to full size. Its completion callback then starts an endless pulse. FukidashiOut
 * stops whatever is running, shrinks the bubble, and deactivates it when the shrink finishes.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuFukidashi : MonoBehaviour {

	RectTransform thisRect;
	public Text errorText;
	private int lastHintNo;
	/// <summary>
	/// Sized to exactly the number of entries MakeHintoAry writes, since the random pick spans
	/// hintAry.Length and any unwritten slot would show null text.
	/// </summary>
	string[] hintAry = new string[110];

	void Start(){
		thisRect = this.GetComponent<RectTransform>();
		MakeHintoAry();
	}

	/// <summary>
	/// Codes 1 to 4 select an error message; any other value keeps the previous text but still
	/// turns it red and replays the pop-in.
	/// </summary>
	public void FukidashiIn(int value){
		gameObject.SetActive(true);
		// Cancels the pulse loop or a pending shrink, whose completion would otherwise deactivate
		// the bubble just after it reappears.
		iTween.Stop (gameObject);
		if (value == 1) {
			errorText.text = "スペースだけしか\n"+"入ってないよ";
		} else if (value == 2) {
			errorText.text = "改行入ってない？";
		} else if (value == 3) {
			errorText.text = "何も入力\n"+"されてないよ";
		} else if (value == 4) {
			errorText.text = "最大15文字まで";
		}
		errorText.color = new Color (0.9f, 0, 0, 1);

		// Starting from zero makes the easeOutBack grow overshoot past full size and settle back,
		// giving a pop effect.
		thisRect.localScale = new Vector2 (0f, 0f);
		// The callback is found by method name on this GameObject, so renaming FukidashiInEnd
		// silently breaks the pulse.
		iTween.ScaleTo (gameObject,iTween.Hash("x", 1,"y", 1, "islocal",true,"time", 0.2f,"easetype", iTween.EaseType.easeOutBack,"oncomplete", "FukidashiInEnd","oncompletetarget", gameObject));
	}

	void FukidashiInEnd(){
		// Swings between the scale of 1 left by the pop-in and 0.98, half a second each way, until
		// a later iTween.Stop ends it.
		iTween.ScaleTo (gameObject,iTween.Hash("x", 0.98f, "y", 0.98f, "islocal",true,"looptype", iTween.LoopType.pingPong,"time", 0.5f,"easetype", iTween.EaseType.easeInOutSine));
	}

	public void FukidashiOut(){
		iTween.Stop (gameObject);
		// The 0.1 second linear shrink then calls FukidashiOutEnd by name to hide the object.
		iTween.ScaleTo (gameObject,iTween.Hash("x", 0,"y", 0, "islocal",true,"time", 0.1f,"easetype", iTween.EaseType.linear,"oncomplete", "FukidashiOutEnd","oncompletetarget", gameObject));
	}

	void FukidashiOutEnd(){
		gameObject.SetActive (false);
	}

	public void HintoFukidashiIn(){
		gameObject.SetActive(true);
		iTween.Stop (gameObject);
		// The integer overload of Random.Range excludes its maximum, so indices run from 0 to 109.
		int hintNo = Random.Range(0,hintAry.Length);
		// Avoids repeating the previous hint by stepping to the next index, wrapping 109 to 0.
		// lastHintNo starts at 0, so index 0 is skipped on the first call too.
		if (hintNo == lastHintNo){
			// Because a repeat moves on to the next index, that index is twice as likely as the
			// others: after hint 5, index 6 comes up with chance 2 in 110.
			hintNo++;
			if (hintNo >= hintAry.Length){
				hintNo = 0;
			}
		}
		lastHintNo = hintNo;
		errorText.text = hintAry [hintNo];
		// Dark gray sets hints apart from the red used for errors.
		errorText.color = new Color (0.2f, 0.2f, 0.2f, 1);

		thisRect.localScale = new Vector2 (0f, 0f);
		iTween.ScaleTo (gameObject,iTween.Hash("x", 1,"y", 1, "islocal",true,"time", 0.2f,"easetype", iTween.EaseType.easeOutBack,"oncomplete", "HintoFukidashiInEnd","oncompletetarget", gameObject));
	}

	void HintoFukidashiInEnd(){
		iTween.ScaleTo (gameObject,iTween.Hash("x", 0.98f, "y", 0.98f, "islocal",true,"looptype", iTween.LoopType.pingPong,"time", 0.5f,"easetype", iTween.EaseType.easeInOutSine));
	}

	/// <summary>
	/// Each two-line hint is split with a newline so that it wraps inside the bubble. Indices 31
	/// and 81 hold the same text, so that text can appear twice in a row even though the same index
	/// never does.
	/// </summary>
	void MakeHintoAry(){
		hintAry[0] = "動物の話とか\n"+"どうかな";
		hintAry[1] = "芸能人の話とか\n"+"どうかな";
		hintAry[2] = "アーティストの話\n"+"とかどうかな";
		hintAry[3] = "友達の話とか\n"+"どうかな";
		hintAry[4] = "家族の話とか\n"+"どうだろ";

		hintAry[5] = "最近の話とか\n"+"どうかな";
		hintAry[6] = "お笑い芸人の話\n"+"とかどうかな";
		hintAry[7] = "ネットで他の人の\n"+"話題を調べよう";
		hintAry[8] = "Twitterを\n"+"参考にしてみよう";
		hintAry[9] = "レビューとか\n"+"参考になるかな？";

		hintAry[10] = "昨日何食べた？";
		hintAry[11] = "昨日の話とか\n"+"どうかな";
		hintAry[12] = "学校の話とか\n"+"どうだろ";
		hintAry[13] = "仕事の話とか\n"+"どうかな";
		hintAry[14] = "異性の話とか\n"+"どうだろ";

		hintAry[15] = "恋愛の話とか\n"+"どうかな";
		hintAry[16] = "漫画の話とか\n"+"どうだろ";
		hintAry[17] = "アニメの話とか\n"+"どうかな";
		hintAry[18] = "怖い話とか\n"+"どうかな";
		hintAry[19] = "スポーツの話とか\n"+"どうかな";

		hintAry[20] = "日用品の話とか\n"+"どうかな";
		hintAry[21] = "笑った話とか\n"+"どうだろ";
		hintAry[22] = "歌手の話とか\n"+"どうかな";
		hintAry[23] = "アイドルの話とか\n"+"どうだろ";
		hintAry[24] = "雑貨の話とか\n"+"どうかな";

		hintAry[25] = "家具の話とか\n"+"どうかな";
		hintAry[26] = "昔の話とか\n"+"どうだろ";
		hintAry[27] = "人に聞いた話\n"+"とかどうかな";
		hintAry[28] = "車の話とか\n"+"どうだろ";
		hintAry[29] = "タレントの話とか\n"+"どうかな";

		hintAry[30] = "食事の話とか\n"+"どうかな";
		hintAry[31] = "食べ物の話とか\n"+"どうだろ";
		hintAry[32] = "スイーツの話とか\n"+"どうかな";
		hintAry[33] = "キャラクターの話\n"+"とかどうかな？";
		hintAry[34] = "ゾッとする話とか\n"+"どうかな";

		hintAry[35] = "悲しい話とか\n"+"どうかな";
		hintAry[36] = "楽しい話とか\n"+"どうだろ";
		hintAry[37] = "腹の立つ話とか\n"+"どうかな";
		hintAry[38] = "電車の話とか\n"+"どうだろ";
		hintAry[39] = "最近の事件の話\n"+"とかどうかな";

		hintAry[40] = "不思議な話とか\n"+"どうかな";
		hintAry[41] = "信じられない話\n"+"とかどうだろ";
		hintAry[42] = "驚いた話とか\n"+"ないかな？";
		hintAry[43] = "買い物の話とか\n"+"どうだろ";
		hintAry[44] = "オシャレの話とか\n"+"どうかな";

		hintAry[45] = "自分の話とか\n"+"どうかな";
		hintAry[46] = "季節の話とか\n"+"どうだろ";
		hintAry[47] = "子供の頃の話\n"+"とかどうかな";
		hintAry[48] = "近所の話とか\n"+"どうだろ";
		hintAry[49] = "ネットで話題の話\n"+"とかどうかな";

		hintAry[50] = "出かけた時の話\n"+"とかどうかな";
		hintAry[51] = "旅行の話とか\n"+"どうだろ";
		hintAry[52] = "海外の話とか\n"+"どうかな";
		hintAry[53] = "自然の話とか\n"+"どうだろ";
		hintAry[54] = "趣味の話とか\n"+"ないかな？";

		hintAry[55] = "資格の話とか\n"+"どうかな";
		hintAry[56] = "特技の話とか\n"+"どうだろ";
		hintAry[57] = "テレビの話とか\n"+"どうかな";
		hintAry[58] = "睡眠の話とか\n"+"どうだろ";
		hintAry[59] = "猫の話とか\n"+"どうかな";

		hintAry[60] = "犬の話とか\n"+"どうかな";
		hintAry[61] = "夏の話とか\n"+"どうだろ";
		hintAry[62] = "春の話とか\n"+"どうかな";
		hintAry[63] = "秋の話とか\n"+"ないかな？";
		hintAry[64] = "冬の話とか\n"+"どうかな";

		hintAry[65] = "クリスマスの話\n"+"とかどうかな";
		hintAry[66] = "デートの話とか\n"+"どうだろ";
		hintAry[67] = "バレンタインの話\n"+"とかどうかな";
		hintAry[68] = "正月の話とか\n"+"どうだろ";
		hintAry[69] = "スマホの話\n"+"とかどうかな";

		hintAry[70] = "恋人の話とか\n"+"どうかな";
		hintAry[71] = "年末の話とか\n"+"どうだろ";
		hintAry[72] = "お金の話とか\n"+"どうかな";
		hintAry[73] = "好きな人の話とか\n"+"どうだろ";
		hintAry[74] = "地域の話とか\n"+"ないかな？";

		hintAry[75] = "歴史の話とか\n"+"どうかな";
		hintAry[76] = "何か拾った話とか\n"+"ない？";
		hintAry[77] = "子供の話とか\n"+"どうかな";
		hintAry[78] = "好きな事の話とか\n"+"どうだろ";
		hintAry[79] = "うれしかった話\n"+"とかどうかな";

		hintAry[80] = "アプリの話とか\n"+"どうかな";
		hintAry[81] = "食べ物の話とか\n"+"どうだろ";
		hintAry[82] = "肉の話とか\n"+"どうかな";
		hintAry[83] = "昨晩の話とか\n"+"どうだろ";
		hintAry[84] = "建物の話とか\n"+"ないかな？";

		hintAry[85] = "思い出話とか\n"+"どうかな";
		hintAry[86] = "人生の話とか\n"+"どうだろ";
		hintAry[87] = "悩んでる話とか\n"+"ないかな？";
		hintAry[88] = "何か解決した話\n"+"とかどうだろ";
		hintAry[89] = "最近泣いた話\n"+"とかないかな？";

		hintAry[90] = "記号や絵文字も\n"+"OKなんやで";
		hintAry[91] = "作り話でも\n"+"ええんやで";
		hintAry[92] = "感動した話とか\n"+"ないかな？";
		hintAry[93] = "乗り物の話とか\n"+"どうだろ";
		hintAry[94] = "最近熱中した話\n"+"とかないかな？";

		hintAry[95] = "ホラ話とか\n"+"どうかな";
		hintAry[96] = "騙された話とか\n"+"どうだろ";
		hintAry[97] = "動画の話とか\n"+"どうかな";
		hintAry[98] = "音楽の話とか\n"+"どうだろ";
		hintAry[99] = "雑誌の話とか\n"+"どうかな";

		hintAry[100] = "もっとボケて！";
		hintAry[101] = "生徒笑かしたろ";
		hintAry[102] = "真面目な話も\n"+"いいかもね";
		hintAry[103] = "友達と一緒に\n"+"やってみるとか";
		hintAry[104] = "1文字変えて\n"+"みるとか";

		hintAry[105] = "語尾も変えれるよ";
		hintAry[106] = "良い話は\n"+"生徒が増えるよ！";
		hintAry[107] = "目の前にあるもの\n"+"とかどうかな";
		hintAry[108] = "明日の用事\n"+"とかどうだろ";
		hintAry[109] = "記念の話とか\n"+"どうかな";
	}
}
