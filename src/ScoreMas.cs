/*
 * Computes the round score, its rank and the share text. The score is minutes played ×
 * scoreNumTime, plus setoIki × scoreNumIki, plus scoreNumBonus when either bonus flag is set. For
 * example, 12 h 56 min gives 776 × scoreNumTime. The result is clamped between 0 and scoreStoper.
 * rankNo becomes the highest index whose rankScoreAry value the score exceeds; it keeps its old
 * value when none is exceeded. A survival rate of 21–30 lowers the rank by 1, 11–20 by 2 and 10 or
 * below by 3, with a floor of 0.
 */
using UnityEngine;

public class ScoreMas : MonoBehaviour {
	

	public void MakeTotalScore(){
		
		int timePlus = (Stc.nowHour * 60 + Stc.nowMin) * Stc.scoreNumTime;
		timePlus += Stc.setoIki * Stc.scoreNumIki;
		if(Stc.bonusSetoFlag || Stc.bonusKochoFlag){
			timePlus += Stc.scoreNumBonus;
		}
		//--スコア追加--
		Stc.nowScore = timePlus;
		
		
		//--ストップ数値を出す--
		Stc.scoreStoper = Stc.setoTotalCeil * Stc.scoreNumIki + 779 * Stc.scoreNumTime + Stc.scoreNumBonus;

		//--制限オーバーしていた場合--
		if(Stc.nowScore > Stc.scoreStoper){
			Stc.nowScore = Stc.scoreStoper;
		}
		else if(Stc.nowScore < 0){
			Stc.nowScore = 0;
		}

		
		for(int a = Stc.rankScoreAry.Length -1; a >= 0; a--){
			
			if(Stc.nowScore > Stc.rankScoreAry[a]){
				Stc.rankNo = a;//--配列になおす--
				break;
			}
		}
		
		if(Stc.seizonritsu > 90){
			Stc.rankNo = Stc.rankNo;
		}
		else if(Stc.seizonritsu > 80){
			Stc.rankNo = Stc.rankNo;
		}
		else if(Stc.seizonritsu > 70){
			Stc.rankNo = Stc.rankNo;
		}
		else if(Stc.seizonritsu > 60){
			Stc.rankNo = Stc.rankNo;
		}
		else if(Stc.seizonritsu > 50){
			Stc.rankNo = Stc.rankNo;
		}
		else if(Stc.seizonritsu > 40){
			Stc.rankNo = Stc.rankNo;
		}
		else if(Stc.seizonritsu > 30){
			Stc.rankNo = Stc.rankNo;
		}
		else if(Stc.seizonritsu > 20){
			Stc.rankNo -= 1;
		}
		else if(Stc.seizonritsu > 10){
			Stc.rankNo -= 2;
		}
		else{
			Stc.rankNo -= 3;
		}
		
		if(Stc.rankNo < 0){
			Stc.rankNo = 0;
		}
		MakeTwitterText ();
	}
	
	void MakeTwitterText () {

		string twURL = "http://links.example/kocho3d-a";

		// The Windows editor and Android keep the first link, and every other platform uses the
		// second.
		if(Application.platform == RuntimePlatform.WindowsEditor){
			//---エディタ---
		}
		else if(Application.platform == RuntimePlatform.Android){
			//---Android---
		}
		else{
			//---それ以外---
			twURL = "http://links.example/kocho3d-b";
		}

		Stc.tweetText = "『" + Stc.nowText + Stc.gobi1 + "話』" + "\n" + Stc.nowScore + "pt（生存率" + Stc.seizonritsu + "%）"
			+ "\n" + "俺の校長3D #kocho3d" + "\n" + "ダウンロード⇒" + twURL;
		
	}
	
	
	
}
