using UnityEngine;

/// <summary>
/// Relays each setoSetKey phase to all 600 SetoBoxNum scripts once, using the Stc.box...Flag
/// fields as one-shot latches that other code must clear.
/// </summary>
public class SetoBox : MonoBehaviour {
	public SetoBoxNum[] sbnCsAry=new SetoBoxNum[600];

	void Update () {

		// Key 0 means idle, so even the coten checks wait until a phase is set.
		if(Stc.setoSetKey==0){
			return;
		}

		// The nearest-object check (7) is sent before the fall animation (8) so backPosObjNo is
		// settled first.
		if(Stc.cotenObjCheckFlag&&Stc.boxCotenCheckFlag==false){
			Stc.boxCotenCheckFlag=true;
			ForSetoBoxNum(7);
		}

		if(Stc.cotenAnimeFlag&&Stc.boxCotenAnimeFlag==false){
			Stc.boxCotenAnimeFlag=true;
			ForSetoBoxNum(8);
		}

		if(Stc.setoSetKey==0){
			return;
		}

		if(Stc.setoSetKey==1&&Stc.boxStartFlag==false){
			Stc.boxStartFlag=true;
			ForSetoBoxNum(1);
		}else if(Stc.setoSetKey==2&&Stc.boxKekkaFlag==false){
			Stc.boxKekkaFlag=true;
			ForSetoBoxNum(2);
		}else if(Stc.setoSetKey==3&&Stc.boxEndFlag==false){
			Stc.boxEndFlag=true;
			ForSetoBoxNum(3);
		}
	}

	/// <summary>
	/// Every slot in sbnCsAry must be assigned; a null entry throws on the first broadcast.
	/// </summary>
	void ForSetoBoxNum(int value){
		for(int i=0; i<600; ++i){
			sbnCsAry[i].NiseUpdate(value);
		}	
	}
}
