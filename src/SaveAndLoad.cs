/*
 * Ends a round by storing the title and adding setoPlus to setoTotal. Before the change, the old
 * total is kept in the static setoTotalCopy; the new total is clamped. The method then updates a
 * four-entry score ranking and writes 5 to the PlayMaker variable sqPlayKey.
 * ResultBoard.ScoreRankDisp calls DataSave once per result.
 */
using UnityEngine;

public class SaveAndLoad : MonoBehaviour {
	
	public PlayMakerFSM fsm;
	public static int setoTotalCopy;

	
	public void DataSave () {
		
		Stc.lastText = Stc.nowText;
		Stc.lastGobi = Stc.gobi1;
		
		setoTotalCopy = Stc.setoTotal;
		Stc.setoTotal += Stc.setoPlus;
		Stc.setoTotal = Mathf.Clamp(Stc.setoTotal, Stc.setoTotalFloor, Stc.setoTotalCeil);
		
		Stc.onePlayFlag = true;

		MakeScoreRanking ();

		fsm.FsmVariables.GetFsmInt("sqPlayKey").Value = 5;

	}
	
	//ランキング53爆発バグ修正
	void MakeScoreRanking () {
		//作る
		string scoAddTitle = Stc.nowTextGobi + "話";
		int scoAddSeizonritsu = Stc.seizonritsu;
		int scoAddScore = Stc.nowScore;
		
		bool commonCheck = false;
		
		if (Stc.scoAryA [0] == scoAddTitle) {
			//1位と同じ
			if (Stc.scoAryC [0] < scoAddScore) {
				Stc.scoAryA [0] = Stc.scoAryA [1];
				Stc.scoAryB [0] = Stc.scoAryB [1];
				Stc.scoAryC [0] = Stc.scoAryC [1];
			
				Stc.scoAryA [1] = Stc.scoAryA [2];
				Stc.scoAryB [1] = Stc.scoAryB [2];
				Stc.scoAryC [1] = Stc.scoAryC [2];
			
				Stc.scoAryA [2] = Stc.scoAryA [3];
				Stc.scoAryB [2] = Stc.scoAryB [3];
				Stc.scoAryC [2] = Stc.scoAryC [3];
			
				Stc.scoAryA [3] = scoAddTitle;
				Stc.scoAryB [3] = scoAddSeizonritsu;
				Stc.scoAryC [3] = scoAddScore;

			} else {
				commonCheck = true;
			}
		} else if (Stc.scoAryA [1] == scoAddTitle) {
			//2位と同じ
			if (Stc.scoAryC [1] < scoAddScore) {
				Stc.scoAryA [1] = Stc.scoAryA [2];
				Stc.scoAryB [1] = Stc.scoAryB [2];
				Stc.scoAryC [1] = Stc.scoAryC [2];
			
				Stc.scoAryA [2] = Stc.scoAryA [3];
				Stc.scoAryB [2] = Stc.scoAryB [3];
				Stc.scoAryC [2] = Stc.scoAryC [3];
			
				Stc.scoAryA [3] = scoAddTitle;
				Stc.scoAryB [3] = scoAddSeizonritsu;
				Stc.scoAryC [3] = scoAddScore;
			}else {
				commonCheck = true;
			}
		} else if (Stc.scoAryA [2] == scoAddTitle) {
			//3位と同じ
			if (Stc.scoAryC [2] < scoAddScore) {
				Stc.scoAryA [2] = Stc.scoAryA [3];
				Stc.scoAryB [2] = Stc.scoAryB [3];
				Stc.scoAryC [2] = Stc.scoAryC [3];
			
				Stc.scoAryA [3] = scoAddTitle;
				Stc.scoAryB [3] = scoAddSeizonritsu;
				Stc.scoAryC [3] = scoAddScore;
			}else {
				commonCheck = true;
			}
		} else {
			Stc.scoAryA [3] = scoAddTitle;
			Stc.scoAryB [3] = scoAddSeizonritsu;
			Stc.scoAryC [3] = scoAddScore;
		}
		
		if (commonCheck) {
		
		} else {
			//4つだったら並び替え
			//スコアの大きい順に並び替える
			for (int i = 2; i >= 0; i--) {
			
				if (Stc.scoAryC [i + 1] >= Stc.scoAryC [i]) {
					//スコア書き込み
					string uwagakiA = Stc.scoAryA [i + 1];
					int uwagakiB = Stc.scoAryB [i + 1];
					int uwagakiC = Stc.scoAryC [i + 1];
				
					Stc.scoAryA [i + 1] = Stc.scoAryA [i];
					Stc.scoAryB [i + 1] = Stc.scoAryB [i];
					Stc.scoAryC [i + 1] = Stc.scoAryC [i];
				
					Stc.scoAryA [i] = uwagakiA;
					Stc.scoAryB [i] = uwagakiB;
					Stc.scoAryC [i] = uwagakiC;
				}else{
					break;
				}
			}
		}
		
	}

}
