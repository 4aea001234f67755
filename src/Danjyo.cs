/*
 * Picks which roulette slots are set for the male and female groups from digits of the input
 * number text and from the input word. One parity digit decides which group is primary. Two more
 * digits form a score from 0 to 100, and a keyword match can raise it to 100. The score times the
 * primary group's maximum gives that group's count, and the rest of Stc.setoIki goes to the other
 * group. Each group's index array is shuffled and its first entries are marked in Stc.setoAry.
 */
using System;
using UnityEngine;

public class Danjyo : MonoBehaviour
{
	private int baseInt;

	public RareSetoObj rareSetoObjCs;
    
public void DanjyoScore()
{
	//入力情報からエロカワイ度
	baseInt = int.Parse(Stc.nowNumText.Substring(23, 1)) % 2;
	int digit = int.Parse(Stc.nowNumText.Substring(24, 1));
	int tens = (digit + int.Parse(Stc.nowNumText.Substring(25, 1))) % 11;
	// For example, digits 7 and 8 give (7+8)%11 = 4, and a next digit of 3 gives "43", so the
	// score is 43. If tens is 10 the result has three digits and is clamped to 100.
	string s = tens.ToString() + Stc.nowNumText.Substring(26, 1);
	int value = Mathf.Clamp(int.Parse(s), 0, 100);
	//単語情報からエロカワイ度
	value = DanshiKeyword(value);
	//今回の男女比を足して二で割ってで選ばれやすさ作ってるだけ
	int maxA = Stc.wariaiA;
	int maxB = Stc.wariaiB;
	if (baseInt == 1)
	{
		maxA = Stc.wariaiB;
		maxB = Stc.wariaiA;
	}
	//ルーレット枚数とエロカワイ度で男女数を決定する
	int countA = Mathf.RoundToInt(value * 0.01f * maxA);
	countA = Mathf.Clamp(countA, 0, Stc.setoIki);
	//残りを女枚数にする（一応男女の枚数が範囲外にならないよう対処）
	int countB = Stc.setoIki - countA;
	// If the other group would get more than its maximum, the surplus goes back to the primary
	// group, so the sum stays setoIki.
	if (countB > maxB)
	{
		countA += countB - maxB;
		countB = maxB;
	}
	Stc.wariaiA2 = countA;
	Stc.wariaiB2 = countB;
	// Swaps back, so wariaiA2 always holds the count for danshiAry and wariaiB2 the count for
	// jyoshiAry.
	if (baseInt == 1)
	{
		Stc.wariaiB2 = countA;
		Stc.wariaiA2 = countB;
	}
	//男セット決定
	for (int i = 0; i < Stc.wariaiA; i++)
	{
		// Each position is swapped with a random one among the first wariaiA entries. The first
		// wariaiA2 indexes are then set to 1; entries already set are not cleared here.
		int j = UnityEngine.Random.Range(0, Stc.wariaiA);
		int temp = Stc.danshiAry[j];
		Stc.danshiAry[j] = Stc.danshiAry[i];
		Stc.danshiAry[i] = temp;
	}
	for (int i = 0; i < Stc.wariaiA2; i++)
	{
		Stc.setoAry[Stc.danshiAry[i]] = 1;
	}
	//女セット決定
	for (int i = 0; i < Stc.wariaiB; i++)
	{
		int j = UnityEngine.Random.Range(0, Stc.wariaiB);
		int temp = Stc.jyoshiAry[j];
		Stc.jyoshiAry[j] = Stc.jyoshiAry[i];
		Stc.jyoshiAry[i] = temp;
	}
	for (int i = 0; i < Stc.wariaiB2; i++)
	{
		Stc.setoAry[Stc.jyoshiAry[i]] = 1;
	}
	// A bonus slot left unmarked, index 6 or 7 depending on bonusSetoSexFlag, triggers SetoDown.
	if (Stc.bonusSetoFlag && !Stc.bonusSetoSexFlag && Stc.setoAry[6] == 0)
	{
		rareSetoObjCs.SetoDown();
	}
	if (Stc.bonusSetoFlag && Stc.bonusSetoSexFlag && Stc.setoAry[7] == 0)
	{
		rareSetoObjCs.SetoDown();
	}
}

/// <summary>
/// Checks a different word list depending on baseInt. Any exact match returns 100; otherwise the
/// score passes through unchanged.
/// </summary>
private int DanshiKeyword(int value)
{
	//単語のエロカワイ度
	int result = value;
	if (baseInt == 0)
	{
		if (Stc.nowText == "おっぱい")
		{
			result = 100;
		}
		else if (Stc.nowText == "オッパイ")
		{
			result = 100;
		}
		else if (Stc.nowText == "オッパイ")
		{
			result = 100;
		}
		else if (Stc.nowText == "パイオツ")
		{
			result = 100;
		}
		else if (Stc.nowText == "ぱいおつ")
		{
			result = 100;
		}
		else if (Stc.nowText == "乳")
		{
			result = 100;
		}
		else if (Stc.nowText == "美人")
		{
			result = 100;
		}
		else if (Stc.nowText == "エロ本")
		{
			result = 100;
		}
	}
	else if (Stc.nowText == "恋愛")
	{
		result = 100;
	}
	else if (Stc.nowText == "生理")
	{
		result = 100;
	}
	else if (Stc.nowText == "EXILE")
	{
		result = 100;
	}
	else if (Stc.nowText == "エグザイル")
	{
		result = 100;
	}
	else if (Stc.nowText == "三代目")
	{
		result = 100;
	}
	else if (Stc.nowText == "3JSB")
	{
		result = 100;
	}
	else if (Stc.nowText == "三代目JSB")
	{
		result = 100;
	}
	else if (Stc.nowText == "JSB")
	{
		result = 100;
	}
	else if (Stc.nowText == "イケメン")
	{
		result = 100;
	}
	return result;
}
}
