/*
 * Fills the nine phrase tables Stc.serifuPt0Ary to Stc.serifuPt8Ary with ten entries each, indices
 * 0 to 9, so each table must already hold at least ten slots or the first write out of range
 * throws. Tables with the same index form one set of phrases, and every table keeps a split
 * between indices 0 to 4 and 5 to 9. PatternData only writes shared static state, and the block at
 * its end copies one index of every table into Stc.serifuAry.
 */
using UnityEngine;

public class SerifPattern : MonoBehaviour {

	public void PatternData(){
		// Duplicates are allowed here, so different indices can give the same opening.
		Stc.serifuPt0Ary[0]="おはよう";
		Stc.serifuPt0Ary[1]="グッドモーニング";
		Stc.serifuPt0Ary[2]="ごきげんよう";
		Stc.serifuPt0Ary[3]="お元気ですか";
		Stc.serifuPt0Ary[4]="おはよう";
		Stc.serifuPt0Ary[5]="うほん、おはよう";
		Stc.serifuPt0Ary[6]="おはよう";
		Stc.serifuPt0Ary[7]="おはよう";
		Stc.serifuPt0Ary[8]="どうも";
		Stc.serifuPt0Ary[9]="おはよう";

		// Entries that start with a space are meant to follow on from the previous part of the
		// speech.
		Stc.serifuPt1Ary[0]=" 生徒の皆さん。";
		Stc.serifuPt1Ary[1]=" 生徒の皆さん。";
		Stc.serifuPt1Ary[2]=" 生徒の皆さん。";
		Stc.serifuPt1Ary[3]=" 生徒の皆さん。";
		Stc.serifuPt1Ary[4]=" 生徒の皆さん。";

		// Indices 5 to 9 switch to a second form of address, which keeps the 0 to 4 and 5 to 9
		// split in this table.
		Stc.serifuPt1Ary[5]=" 生徒の諸君。";
		Stc.serifuPt1Ary[6]=" 生徒の諸君。";
		Stc.serifuPt1Ary[7]=" 生徒の諸君。";
		Stc.serifuPt1Ary[8]=" 生徒の諸君。";
		Stc.serifuPt1Ary[9]=" 生徒の諸君。";

		Stc.serifuPt2Ary[0]="早速ですが";
		// Index 1 is the only entry in this table with a leading space, so under the rule above it
		// joins the previous part while its neighbours do not.
		Stc.serifuPt2Ary[1]=" 気持ちの良い朝ですね。";
		Stc.serifuPt2Ary[2]="良く寝れましたか？";
		Stc.serifuPt2Ary[3]="清々しい朝にふさわしく";
		Stc.serifuPt2Ary[4]="気になると思いますが";

		Stc.serifuPt2Ary[5]="思いきって";
		Stc.serifuPt2Ary[6]="突然ですが";
		Stc.serifuPt2Ary[7]="どうしても話しておきたくて";
		Stc.serifuPt2Ary[8]="とても悩んだのですが";
		Stc.serifuPt2Ary[9]="徹夜で考えたのですが";

		Stc.serifuPt3Ary[0]="本日は";
		Stc.serifuPt3Ary[1]="本日は";
		Stc.serifuPt3Ary[2]="本日は";
		Stc.serifuPt3Ary[3]="本日は";
		Stc.serifuPt3Ary[4]="今日は";

		Stc.serifuPt3Ary[5]="今日は";
		Stc.serifuPt3Ary[6]="今日は";
		Stc.serifuPt3Ary[7]="今朝は";
		Stc.serifuPt3Ary[8]="今朝は";
		Stc.serifuPt3Ary[9]="今朝は";

		// Every entry in this table begins with a space, so each one follows on from the part
		// before it.
		Stc.serifuPt4Ary[0]=" をしたいと思います。";
		Stc.serifuPt4Ary[1]=" をしたいと思います。";
		Stc.serifuPt4Ary[2]=" をしたいと思います。";
		Stc.serifuPt4Ary[3]=" をしたいと思います。";
		Stc.serifuPt4Ary[4]=" をしようと思います。";

		Stc.serifuPt4Ary[5]=" をしようと思います。";
		Stc.serifuPt4Ary[6]=" をしようと思います。";
		Stc.serifuPt4Ary[7]=" をするつもりです。";
		Stc.serifuPt4Ary[8]=" をするつもりです。";
		Stc.serifuPt4Ary[9]=" をするつもりです。";

		Stc.serifuPt5Ary[0]="最後まで";
		Stc.serifuPt5Ary[1]="帰ったら";
		Stc.serifuPt5Ary[2]="大事なことなので";
		Stc.serifuPt5Ary[3]="大切な事なので";
		Stc.serifuPt5Ary[4]="皆さんも";

		Stc.serifuPt5Ary[5]="話が終わるまで";
		Stc.serifuPt5Ary[6]="これは本当に";
		Stc.serifuPt5Ary[7]="驚きましたか？";
		Stc.serifuPt5Ary[8]="まさか この話を";
		Stc.serifuPt5Ary[9]="とても重要なので";

		Stc.serifuPt6Ary[0]=" しっかりと聞くように。";
		Stc.serifuPt6Ary[1]=" お母さんにも話すように。";
		Stc.serifuPt6Ary[2]=" しっかりと覚えるように。";
		Stc.serifuPt6Ary[3]=" 心に刻むように。";
		// Index 4 is the only entry in this table without a leading space.
		Stc.serifuPt6Ary[4]="気にはなっていたでしょう？";

		Stc.serifuPt6Ary[5]=" 静かに聞くように。";
		Stc.serifuPt6Ary[6]=" 大事なお話です。";
		Stc.serifuPt6Ary[7]=" 私もちょっと驚いた。";
		Stc.serifuPt6Ary[8]=" する事になるとは。";
		Stc.serifuPt6Ary[9]=" 寝る前に思い出すように。";

		Stc.serifuPt7Ary[0]="まず最初に";
		Stc.serifuPt7Ary[1]="手始めに";
		Stc.serifuPt7Ary[2]="その前に";
		Stc.serifuPt7Ary[3]="まずはじめに";
		Stc.serifuPt7Ary[4]="最初は";

		Stc.serifuPt7Ary[5]="まずは";
		Stc.serifuPt7Ary[6]="とりあえず";
		Stc.serifuPt7Ary[7]="...と、その前に";
		Stc.serifuPt7Ary[8]="話の前に";
		Stc.serifuPt7Ary[9]="まず一つ";

		Stc.serifuPt8Ary[0]="この話の経緯について";
		Stc.serifuPt8Ary[1]="この話の発端ですが";
		Stc.serifuPt8Ary[2]="この話をする理由ですが";
		Stc.serifuPt8Ary[3]="この話のポイントを";
		Stc.serifuPt8Ary[4]="この話の重要性について";

		// Indices 5 to 9 repeat 0 to 4 in order, so index i and index i+5 give the same text, for
		// example 2 and 7.
		Stc.serifuPt8Ary[5]="この話の経緯について";
		Stc.serifuPt8Ary[6]="この話の発端ですが";
		Stc.serifuPt8Ary[7]="この話をする理由ですが";
		Stc.serifuPt8Ary[8]="この話のポイントを";
		Stc.serifuPt8Ary[9]="この話の重要性について";

		bool fixFlag=false;
		// fixValue must stay within 0 to 9, because it indexes each ten-entry table directly.
		int fixValue=9;

		// Copies entry fixValue of each of the nine tables into serifuAry[0..8], e.g. fixValue 9
		// gives the opening "おはよう", and overwrites whatever serifuAry held.
		if(fixFlag==true){
			Stc.serifuAry[0]=Stc.serifuPt0Ary[fixValue];
			Stc.serifuAry[1]=Stc.serifuPt1Ary[fixValue];
			Stc.serifuAry[2]=Stc.serifuPt2Ary[fixValue];
			Stc.serifuAry[3]=Stc.serifuPt3Ary[fixValue];
			Stc.serifuAry[4]=Stc.serifuPt4Ary[fixValue];
			Stc.serifuAry[5]=Stc.serifuPt5Ary[fixValue];
			Stc.serifuAry[6]=Stc.serifuPt6Ary[fixValue];
			Stc.serifuAry[7]=Stc.serifuPt7Ary[fixValue];
			Stc.serifuAry[8]=Stc.serifuPt8Ary[fixValue];
		}
	}
}
