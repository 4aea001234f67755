/*
 * Drives one box figure through a repeating cycle, with SetoBox calling NiseUpdate with value 1, 2
 * or 3 for the start, kekka and end phases, and value 7 or 8 for the coten check and animation.
 * Start reads the box number and the sex digit from the end of the GameObject name. In the start
 * phase the box shows setoUp, records itself in Stc.danshiAry or Stc.jyoshiAry and moves BackPos.
 * In the kekka phase it lays the figure down at random, and in the end phase it hides and resets
 * everything. Boxes share state through Stc: the 7 pass picks the box closest to BackPos, and the
 * kekka and 8 passes act on that box.
 */
using UnityEngine;

public class SetoBoxNum : MonoBehaviour {
	GameObject setoUp;
	GameObject setoDownA;
	GameObject setoDownB;
	GameObject kageA;

	Transform bkPosTrs;

	bool startFlag=false;
	bool kekkaFlag=false;
	bool endFlag=false;

	int objNo;
	int objSex;

	bool cotenFlag=false;
	bool cotenCheckFlag=false;

	void Start(){
		setoUp=transform.Find("SetoUp").gameObject;

		setoDownA=transform.Find("SetoDownA").gameObject;

		setoDownB=transform.Find("SetoDownB").gameObject;

		kageA=setoUp.transform.Find("Kage").gameObject;

		setoUp.SetActive(false);
		setoDownA.SetActive(false);
		setoDownB.SetActive(false);

		string targetName=gameObject.name;
		int strLength=targetName.Length;

		// For a name ending in "1042", Substring(length-3,3) is "042", so objNo is 42, and
		// Substring(length-4,1) is "1", so objSex is 1. The name needs at least four trailing
		// digits, or Substring or int.Parse throws.
		objNo=int.Parse(targetName.Substring(strLength-3,3));
		objSex=int.Parse(targetName.Substring(strLength-4,1));

		bkPosTrs=GameObject.Find("BackPos").GetComponent<Transform>();
	}

	public void NiseUpdate(int value){

		//ここに条件式
		if(cotenCheckFlag==false&&Stc.cotenObjCheckFlag==true&&value==7){
			CotenAnimeCheck();
		}

		if(cotenFlag==true&&Stc.cotenAnimeFlag==true&&value==8){
			CotenAnime();
		}

		if(Stc.setoSetKey==0){
			return;
		}

		if(Stc.setoSetKey==1&&value==1){
			StartSetting();
		}else if(Stc.setoSetKey==2&&value==2){
			KekkaSetting();
		}else if(Stc.setoSetKey==3&&value==3){
			EndSetting();
		}
	}

	void StartSetting(){
		// Each phase runs once until another phase clears its flag, so a repeated call with the
		// same value does nothing.
		if(startFlag==true){
			return;
		}
		startFlag=true;
		kekkaFlag=false;
		endFlag=false;

		//starStartAction
		if(objNo>=Stc.setoTotal){
			return;
		}

		setoUp.SetActive(true);

		if(objSex==1){

			// Stc.wariaiA and Stc.wariaiB are shared next-slot counters, so entries fill the
			// arrays in the order that boxes run.
			Stc.danshiAry[Stc.wariaiA]=objNo;
			Stc.wariaiA++;

		}else{

			Stc.jyoshiAry[Stc.wariaiB]=objNo;
			Stc.wariaiB++;
		}

		// Stc.backPosZ only ever decreases, so BackPos ends at the smallest z among the active
		// boxes, with x taken from Stc.bkPosX.
		if(transform.position.z<Stc.backPosZ){
			Stc.backPosZ=transform.position.z;
			bkPosTrs.position=new Vector3(Stc.bkPosX,0f,Stc.backPosZ);
		}

		//ボーナスの時の余分なオブジェクト消し
		if(Stc.bonusSetoFlag==true&&objNo==6&&Stc.bonusSetoSexFlag==false){
			// During a bonus, box 6 or box 7, chosen by bonusSetoSexFlag, drops to y -10.
			// EndSetting raises both boxes back to y 0.
			transform.localPosition=new Vector3(transform.localPosition.x,-10f,transform.localPosition.z);

		}else if(Stc.bonusSetoFlag==true&&objNo==7&&Stc.bonusSetoSexFlag==true){
			transform.localPosition=new Vector3(transform.localPosition.x,-10f,transform.localPosition.z);
		}

		//endStartAction
	}

	void KekkaSetting(){
		if(kekkaFlag==true){
			return;
		}
		startFlag=false;
		kekkaFlag=true;
		endFlag=false;

		//starStartAction
		if(objNo>=Stc.setoTotal){
			return;
		}

		// A box whose setoAry entry is 1 keeps setoUp showing and is not laid down.
		if(Stc.setoAry[objNo]==1){
			return;
		}

		if(Stc.backPosObjNo==objNo&&Stc.cotenNo==1){

			Stc.cotenFinalFlag=true;
			cotenFlag=true;

		}else{

			setoUp.SetActive(false);

			int randomA=Random.Range(0,2);

			// Random.Range with ints excludes the maximum. The offsets therefore fall in -1.0 to
			// 1.0 on x and -0.8 to 0.8 on z in steps of 0.1, the rotation falls in -30 to 30
			// degrees, and randomA is 0 or 1.
			int ranNumA=Random.Range(-10,11);
			float dfNumA=ranNumA*0.1f;
			int ranNumB=Random.Range(-8,9);
			float dfNumB=ranNumB*0.1f;
			Vector3 resultV3=new Vector3(dfNumA,0f,dfNumB);

			int ranRotationA=Random.Range(-30,31);
			Vector3 rotationV3=new Vector3(0f,ranRotationA,0f);

			if(randomA==0){

				setoDownA.SetActive(true);

				setoDownA.transform.localPosition=resultV3;
				setoDownA.transform.localEulerAngles=rotationV3;

			}else{

				setoDownB.SetActive(true);

				setoDownB.transform.localPosition=resultV3;
				setoDownB.transform.localEulerAngles=rotationV3;
			}
		}

		//endStartAction
	}

	void CotenAnimeCheck(){
		//starStartAction
		if(objNo>=Stc.setoTotal){
			return;
		}

		cotenCheckFlag=true;

		// The comparison only ever lowers Stc.backPosObjDis, so after every box has run it holds
		// the box nearest to BackPos.
		float nowDistance=Vector3.Distance(transform.position,bkPosTrs.position);

		if(nowDistance<Stc.backPosObjDis){
			Stc.backPosObjDis=nowDistance;
			Stc.backPosObjNo=objNo;

		}

		//endStartAction
	}

	void CotenAnime(){

		cotenFlag=false;

		//starStartAction

		iTween.RotateTo(setoUp,iTween.Hash("z",90,"islocal",true,"time",0.3f,"easetype",iTween.EaseType.easeOutBounce));

		iTween.MoveTo(setoUp,iTween.Hash("y",0.25f,"islocal",true,"time",0.3f,"easetype",iTween.EaseType.linear));

		kageA.SetActive(false);

		// The shared point sits 0.01 above setoUp's world position, and it is read after the
		// tweens are only scheduled, so it comes from the pose before the animation.
		Stc.kageActionV3=new Vector3(setoUp.transform.position.x,setoUp.transform.position.y+0.01f,setoUp.transform.position.z);
		Stc.kageActionNo=2;

		//endStartAction
	}

	void EndSetting(){
		if(endFlag==true){
			return;
		}
		startFlag=false;
		kekkaFlag=false;
		endFlag=true;

		//starStartAction

		if(objNo==Stc.backPosObjNo){
			// Only the box chosen as nearest undoes what CotenAnime changed: its shadow, setoUp's
			// y and its rotation.
			Stc.kageActionNo=1;
			kageA.SetActive(true);

			setoUp.transform.localPosition=new Vector3(setoUp.transform.localPosition.x,0f,setoUp.transform.localPosition.z);
			setoUp.transform.localEulerAngles=Vector3.zero;
		}

		//ボーナスの時の余分なオブジェクト消し
		if(objNo==6||objNo==7){
			// Boxes 6 and 7 return to y 0 every time, whether or not a bonus moved them.
			transform.localPosition=new Vector3(transform.localPosition.x,0f,transform.localPosition.z);
		}

		setoUp.SetActive(false);
		setoDownA.SetActive(false);
		setoDownB.SetActive(false);

		cotenCheckFlag=false;
		cotenFlag=false;
		Stc.cotenFinalFlag=false;

		//endStartAction
	}
}
