/*
 * Shows one rare character on the score screen and tracks which of them have been collected. Start
 * fills the static name table, whose index order must match the prefab order in rareSetoAry.
 * ActiveTrue(index) uses that one index for the name text, the collection flag, the x position and
 * the prefab to clone. SetoDown and Close act on that clone and do nothing until ActiveTrue has
 * run since the last Close. The static arrays are shared by every instance.
 */
using UnityEngine;

public class RareSetoObj : MonoBehaviour {

	GameObject activeObj;
	public UnityEngine.UI.Text nameText;


	public GameObject[] rareSetoAry = new GameObject[10];

	public static string[] rareSetoNameAry = new string[10];
	public static int[] zukanSetoGetAry = new int[10];
	public static int[] zukanSetoHintAry = new int[10];
	
	bool activeFlag;




	void Start () {
		//レア瀬戸数
		Stc.rareSetoMax = rareSetoAry.Length;
		//レア瀬戸名前
		rareSetoNameAry[0] = "メガネ男子";
		rareSetoNameAry[1] = "夏セーラー服女子";
		rareSetoNameAry[2] = "ヤンキー男子";
		rareSetoNameAry[3] = "ブルマ女子";
		rareSetoNameAry[4] = "宇宙人男子";
		rareSetoNameAry[5] = "おっさん";
		rareSetoNameAry[6] = "ブレザー男子";
		rareSetoNameAry[7] = "犬";
		rareSetoNameAry[8] = "袴女子";
		rareSetoNameAry[9] = "水泳男子";
	}

	
	
	//--スコア画面で出現したときのオブジェクト--
	public void ActiveTrue(int value){
		activeFlag = true;
		nameText.text = rareSetoNameAry[value];
		zukanSetoGetAry[value] = 1;

		// Indices 1, 3 and 8 move to x -2.9 instead of -4.2 and raise bonusSetoSexFlag, which
		// ResultBoard.ObjectSyoki clears.
		float posX = -4.2f;
		if(value == 1 || value == 3 || value == 8){
			posX = -2.9f;
			Stc.bonusSetoSexFlag = true;
		}
		this.transform.position = new Vector3(posX, this.transform.position.y, this.transform.position.z);

		// The clone is parented and reset to the local origin so it appears at the x chosen above;
		// activeObj keeps it for SetoDown and Close.
		activeObj = Instantiate(rareSetoAry[value]);
		activeObj.transform.parent = this.transform;
		
		activeObj.transform.localPosition = new Vector3(0, 0, 0);
		activeObj.transform.localEulerAngles = new Vector3(0, 0, 0);
	}

	//表示目標やり直しの時に消す
	public void Close(){
		if(!activeFlag){
			return;
		}
		
		activeFlag = false;

		Destroy(activeObj);
	}



	//確率アップの時に寝転びます
	public void SetoDown(){ 
		if(!activeFlag){
			return;
		}

		// Lifts the clone by 0.25 and rolls it 90 degrees about z, so it lies on its side.
		activeObj.transform.localPosition = new Vector3(0, 0.25f, 0);
		activeObj.transform.localEulerAngles = new Vector3(0, 0, 90);
	}


	//--セーブ用オブジェクトセット--
	public GameObject PrefubObjSet(int value){
		// Returns the prefab asset itself, not the clone made by ActiveTrue.
		GameObject setObj = rareSetoAry[value];
		
		return setObj;
	}




}
