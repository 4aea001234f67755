using UnityEngine;

/// <summary>
/// Rare principals, built like RareSetoObj: a topic equal to one's keyword turns the principal into
/// that one. The name and hint tables are static so the collection book reads the names set in
/// Start.
/// </summary>
public class RareKochoObj : MonoBehaviour {

	GameObject activeObj;
	public PlayMakerFSM fsm;//GOGOGO

	public GameObject[] rareKochoAry = new GameObject[3];

	public static string[] rareKochoNameAry = new string[3];
	public static int[] zukanKochoGetAry = new int[3];
	public static int[] zukanKochoHintAry = new int[3];
	public static string[] hintText = new string[3];
	public static bool kochoTransformFlag;

	string[] keywordAry = new string[3];

	void Start () {
		//レア校長数
		Stc.rareKochoMax = rareKochoAry.Length;
		//レア校長名前・キーワード・ヒント
		rareKochoNameAry[0] = "サンタ校長";
		keywordAry[0] = "サンタクロース";
		hintText[0] = "クリスマスの夜に来る人";
		rareKochoNameAry[1] = "忍者校長";
		keywordAry[1] = "忍者";
		hintText[1] = "手裏剣を投げる人";
		rareKochoNameAry[2] = "ロボット校長";
		keywordAry[2] = "ロボット";
		hintText[2] = "機械でできた人";
	}

	/// <summary>
	/// Topic check of the round: a rare principal's keyword sets the bonus, a creator's name sets
	/// event 5000 + index and unlocks the collection. Then finishKey 2 on the GOGOGO FSM lets
	/// PlaySet110Obj go on.
	/// </summary>
	public void RareKochoChake(){
		for(int i=0; i<keywordAry.Length; i++){
			if(Stc.nowText == keywordAry[i]){
				Stc.bonusKochoFlag = true;
				Stc.rareKochoNo = i;
				break;
			}
		}
		//クリエイター
		for(int i=0; i<TORTELIO_Manager.tortelioNameAry.Length; i++){
			if(Stc.nowText == TORTELIO_Manager.tortelioNameAry[i]){
				Stc.eventKey = 5000 + i;
				TORTELIO_Manager.tortelioCmpAry[i] = 1;
				TORTELIO_Manager.tortelioMode = 1;
				break;
			}
		}
		fsm.FsmVariables.GetFsmInt("finishKey").Value = 2;
	}

	//--校長が変身したときのオブジェクト--
	public void RareKochoSet(){
		if(!Stc.bonusKochoFlag){
			return;
		}
		kochoTransformFlag = true;
		zukanKochoGetAry[Stc.rareKochoNo] = 1;

		// Placed where the principal stands: the clone is parented here at the local origin.
		activeObj = Instantiate(rareKochoAry[Stc.rareKochoNo]);
		activeObj.transform.parent = this.transform;
		activeObj.transform.localPosition = new Vector3(0, 0, 0);
		activeObj.transform.localEulerAngles = new Vector3(0, 0, 0);
	}

	//表示目標やり直しの時に消す
	public void Close(){
		if(!kochoTransformFlag){
			return;
		}
		kochoTransformFlag = false;
		Destroy(activeObj);
	}

	//--セーブ用オブジェクトセット--
	public GameObject PrefubObjSet(int value){
		return rareKochoAry[value];
	}
}
