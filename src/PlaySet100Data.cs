/*
 * Turns the typed topic into a fixed-length digit string, then reads fixed positions of that
 * string to set the round's values in static fields of Stc: a percentage, a time, flags, lines of
 * dialogue, animation digits, weather and an event key. SetStart reads the input field and appends
 * Stc.gobi1. MakeUIF8ToNumData then builds Stc.nowNumText, which MakeScore slices, so the digits
 * must be built first. The digit string depends only on the text, so the same topic always gives
 * the same digits. Control then passes to the PlaySet110Obj on the same GameObject.
 */
using UnityEngine;
using System.Text;
using UnityEngine.UI;

public class PlaySet100Data : MonoBehaviour {

    /// <summary>
    /// Resolved in Start from the same GameObject; SetEnd hands control to it.
    /// </summary>
    private PlaySet110Obj nextCs;
    public InputField inputText;

    private string numText = string.Empty;

    /// <summary>
    /// Length of the digit string. MakeScore reads positions up to index 49, so it must stay at
    /// least 50.
    /// </summary>
    private int txm = 600;

    /// <summary>
    /// Each chance is compared with a single digit 0–9, so a value k passes k times in 10; 2 passes
    /// only on digits 0 and 1.
    /// </summary>
    private int setoRareChance = 2; //レア瀬音
    private int zogenChance = 8;  //増減
    private int kochoSerifuChance = 5; //セリフ 

    // Use this for initialization
    void Start () {
        nextCs = this.GetComponent<PlaySet110Obj>();
    }

    void TestData()
    {
    }

    public void SetStart()
    {
        Stc.serifuNo = 0;
        Stc.nowText = inputText.text;
        //
        Stc.nowTextGobi = Stc.nowText + Stc.gobi1;
        MakeUIF8ToNumData();
        MakeScore();
        //
        TestData();
        SetEnd();
    }

    /// <summary>
    /// Returns n unchanged unless Stc.nowText contains an entry of tokuAry. On a match it returns
    /// tokuInt + 1, which is 1 to 10. tokuInt must already hold the first digit, which MakeScore
    /// sets before calling this.
    /// </summary>
    int TokubetsuKeyord(int n)
    {
        int shoki = n;
        for (int i = 0; i < tokuAry.Length; i++)
        {
            if (Stc.nowText.IndexOf(tokuAry[i]) >= 0)
            {
                shoki = tokuInt + 1;
            }
        }
        return shoki;
    }

    int tokuInt;　
    string[] tokuAry = new string[]{ "三四郎小宮" };
    /// <summary>
    /// True when the digit-sum checks forced seizonritsu to 100; that skips the two-digit
    /// computation.
    /// </summary>
    bool bug100fBool;
    void MakeScore()
    {
        TORTELIO_Manager.tortelioModeCopy = TORTELIO_Manager.tortelioMode;
        bug100fBool = false;
        //
        int ofs = 0;
        // Stc.nowNumText holds only digits, so each one-character parse yields 0–9.
        int n1 = int.Parse(Stc.nowNumText.Substring(ofs + 0, 1));
        int n2 = int.Parse(Stc.nowNumText.Substring(ofs + 1, 1));
        int n3 = int.Parse(Stc.nowNumText.Substring(ofs + 2, 1));
        tokuInt = n1;
        int n4 = int.Parse(Stc.nowNumText.Substring(ofs + 3, 1));
        // The four digits sum to 0–36, so only sums of 0 or 20 continue; for example 5,5,5,5 gives
        // 20 % 20 = 0.
        int setoInt = (n1 + n2 + n3 + n4) % 20;
        if (setoInt == 0)
        {
            int n5 = int.Parse(Stc.nowNumText.Substring(ofs + 4, 1));
            int n6 = int.Parse(Stc.nowNumText.Substring(ofs + 5, 1));
            int setoP = (n5 + n6) % 10;
            // setoP is 0 when n5 + n6 is 0 or 10.
            if (setoP == 0)
            {
                Stc.seizonritsu = 100;
                bug100fBool = true;
            }
        }
        if (!bug100fBool)
        {
            int n7 = int.Parse(Stc.nowNumText.Substring(ofs + 6, 1));
            int n8 = int.Parse(Stc.nowNumText.Substring(ofs + 7, 1));
            int dnInt1 = (n7 + n8) % 10;
            int n9 = int.Parse(Stc.nowNumText.Substring(ofs + 8, 1));
            int n10 = int.Parse(Stc.nowNumText.Substring(ofs + 9, 1));
            int dnInt2 = (n9 + n10) % 10;
            // Two pair sums are joined as text. For example, digits 3,4,9,9 give 7 and 8, so "78"
            // parses to 78, within 0–99.
            string dnStr = dnInt1.ToString() + dnInt2.ToString();
            Stc.seizonritsu = int.Parse(dnStr);
        }
        // The checks run in order and each can overwrite the one before. A text in both lists ends
        // at 0, and the two exact texts and the keyword check below override both lists.
        for (int i = 0; i < Stc.zenikiAry.Length; i++)
        {
            if (Stc.nowText == Stc.zenikiAry[i])
            {
                Stc.seizonritsu = 100;
                break;
            }
        }
        for (int i = 0; i < Stc.zenshiniAry.Length; i++)
        {
            if (Stc.nowText == Stc.zenshiniAry[i])
            {
                Stc.seizonritsu = 0;
                break;
            }
        }
        if (Stc.nowText == "津波")
        {
            Stc.seizonritsu = 98;
        }
        else if (Stc.nowText == "地震")
        {
            Stc.seizonritsu = 96;
        }
        Stc.seizonritsu = TokubetsuKeyord(Stc.seizonritsu);
        Debug.Log(Stc.seizonritsu);
        // Floor of that percentage of Stc.setoTotal: 100 keeps all of it and 0 keeps none.
        Stc.setoIki = Mathf.FloorToInt(Stc.setoTotal * (Stc.seizonritsu * 0.01f));
        ////notime
        Stc.nowHour = int.Parse(Stc.nowNumText.Substring(ofs + 10, 3)) % 13;
        Stc.nowMin = int.Parse(Stc.nowNumText.Substring(ofs + 13, 3)) % 60;
        if (Stc.nowHour == 0 && Stc.nowMin == 0)
        {
            Stc.nowMin = 1;
        }
        ////notime
        //瀬音KEY
        Stc.bonusSetoFlag = false;
        Stc.bonusKochoFlag = false;
        //瀬音レア
        int n11 = int.Parse(Stc.nowNumText.Substring(ofs + 16, 1));
        // n11 below 2 happens 2 times in 10. rareSetoNo then comes from three digits modulo
        // Stc.rareSetoMax.
        if (n11 < setoRareChance)
        {
            Stc.bonusSetoFlag = true;
            Stc.rareSetoNo = int.Parse(Stc.nowNumText.Substring(ofs + 17, 3)) % Stc.rareSetoMax;
        }
        //
        Stc.setoPlus = 0;
        int n12 = int.Parse(Stc.nowNumText.Substring(ofs + 20, 1));
        // (n12 + 1) % 10 fails the test of below 8 only when n12 is 7 or 8.
        int gnInt1 = (n12 + 1) % 10;
        if (gnInt1 < zogenChance)
        {
            Stc.zogenFlag = true;
            int n13 = int.Parse(Stc.nowNumText.Substring(ofs + 21, 1));
            int n14 = int.Parse(Stc.nowNumText.Substring(ofs + 22, 1));
            int gnInt2 = (n13 + n14) % 10;
            // A pair sum of 0 or 10 becomes 10, so the amount is 1–10.
            if (gnInt2 == 0)
            {
                gnInt2 = 10;
            }
            // When seizonritsu is under 40, the amount is negated here, giving -1 to -10.
            if (Stc.seizonritsu < 40)
            {
                int zoInt5 = (n12 + n13 + n14 + gnInt2) % 5;
                Debug.Log("zoInt5/ " + zoInt5);
                if (zoInt5 < 5)
                {
                    gnInt2 *= -1;
                }
                else
                {
                    gnInt2 = 0;
                }
            }
            Stc.setoPlus = gnInt2;
        }
        ////ZOKAI
        Stc.zokaiFlag = false;
        // zokaiFlag can only come from the negated amount above.
        if (Stc.setoPlus < 0)
        {
            Stc.zokaiFlag = true;
        }
        Debug.Log(Stc.zokaiFlag);
        ////ZOKAI
        //瀬音数
        Stc.wariaiA = 0;
        Stc.wariaiB = 0;
        Stc.wariaiA2 = 0;
        Stc.wariaiB2 = 0;
        // jyoshiAry and danshiAry use the same index, so they must be at least as long as
        // Stc.setoAry.
        for (int i = 0; i < Stc.setoAry.Length; i++)
        {
            Stc.setoAry[i] = 0;
            Stc.jyoshiAry[i] = 0;
            Stc.danshiAry[i] = 0;
        }
        //Background
        int n15 = int.Parse(Stc.nowNumText.Substring(ofs + 27, 1));
        // The digit's parity picks one of two X positions.
        int bkInt1 = n15 % 2;
        Stc.bkPosX = -9.3f;　//left
        if (bkInt1 == 1)
        {
            Stc.bkPosX = -8.9f;　//right
        }
        //Background
        //Cotenn.left side
        int n16 = int.Parse(Stc.nowNumText.Substring(ofs + 28, 1));
        Stc.cotenNo = 0;
        // Digits 0–3 give 1, which is 4 chances in 10.
        if (n16 < 4)//40％がレジ
        {
            Stc.cotenNo = 1;
        }
        //Cotenn.left side
        //Serifu
        int n17 = int.Parse(Stc.nowNumText.Substring(ofs + 39, 1)) % 10;
        // When this fails, entries 0–8 of Stc.serifuAry are left as they are; entry 9 below is
        // always written.
        if (n17 < kochoSerifuChance)
        {
            Stc.serifuAry[0] = Stc.serifuPt0Ary[int.Parse(Stc.nowNumText.Substring(ofs + 29, 1)) % 10];
            Stc.serifuAry[1] = Stc.serifuPt1Ary[int.Parse(Stc.nowNumText.Substring(ofs + 30, 1)) % 10];
            Stc.serifuAry[2] = Stc.serifuPt2Ary[int.Parse(Stc.nowNumText.Substring(ofs + 31, 1)) % 10];
            Stc.serifuAry[3] = Stc.serifuPt3Ary[int.Parse(Stc.nowNumText.Substring(ofs + 32, 1)) % 10];
            Stc.serifuAry[4] = Stc.serifuPt4Ary[int.Parse(Stc.nowNumText.Substring(ofs + 33, 1)) % 10];
            // One digit picks both entries 5 and 6, so they come from the same index of their two
            // tables.
            int booInt = int.Parse(Stc.nowNumText.Substring(ofs + 34, 1)) % 10;
            Stc.serifuAry[5] = Stc.serifuPt5Ary[booInt];
            Stc.serifuAry[6] = Stc.serifuPt6Ary[booInt];
            Stc.serifuAry[7] = Stc.serifuPt7Ary[int.Parse(Stc.nowNumText.Substring(ofs + 35, 1)) % 10];
            Stc.serifuAry[8] = Stc.serifuPt8Ary[int.Parse(Stc.nowNumText.Substring(ofs + 36, 1)) % 10];
        }
        Stc.serifuAry[9] = "長くなりましたが";
        if (Stc.nowHour == 0)
        {
            Stc.serifuAry[9] = "少し話し足りませんが";
        }
        //Serifu
        //Ani
        Stc.ani200No = int.Parse(Stc.nowNumText.Substring(ofs + 37, 1));
        Stc.ani210No = int.Parse(Stc.nowNumText.Substring(ofs + 38, 1));
        Stc.ani220No = int.Parse(Stc.nowNumText.Substring(ofs + 39, 1));
        Stc.ani240No = int.Parse(Stc.nowNumText.Substring(ofs + 41, 1));
        Stc.ani250No = int.Parse(Stc.nowNumText.Substring(ofs + 42, 1));
        //Ani
        //TENKI
        int n18 = int.Parse(Stc.nowNumText.Substring(ofs + 46, 1)) % 10;
        Stc.tenki = 0;//晴れ
        if (n18 == 1 || n18 == 2)
        {
            Stc.tenki = 1;//曇り
        }
        else if (n18 == 3 || n18 == 4)
        {
            Stc.tenki = 2;//雨
        }
        //Event KEY
        string _s1 = Stc.nowNumText.Substring(ofs + 47, 1);
        string _s2 = Stc.nowNumText.Substring(ofs + 48, 2);
        string _s3 = _s1 + _s2;
        // Three digits, 000–999, taken modulo 8 give 0–7; for example 123 % 8 = 3. A rare seto
        // bonus forces 0.
        Stc.eventKey = int.Parse(_s3) % 8;
        if (Stc.bonusSetoFlag)
        {
            Stc.eventKey = 0;
        }
        //Event KEY
    }

    /// <summary>
    /// Builds Stc.nowNumText as exactly txm digits from Stc.nowTextGobi. It expands the text into
    /// digits, doubles or folds them to txm, then mixes them in two passes.
    /// </summary>
    void MakeUIF8ToNumData()
    {
        numText = string.Empty;
        string setoText = Stc.nowTextGobi;
        //
        //UIF8
        byte[] utf8 = Encoding.UTF8.GetBytes(setoText);

        string hexText = System.BitConverter.ToString(utf8);
        //MASTER
        for (int i = 0; i < hexText.Length; i++)
        {
            string MastetText = hexText.Substring(i, 1);
            int newInt = MakeNum(MastetText);
            numText += newInt.ToString();
        }

        // Doubling never ends on an empty string, so the topic must not be empty; the appended
        // ending can itself be empty and does not guard against that.
        while (numText.Length < txm)
        {
            numText += numText;
        }

        // While the string is longer than txm, the first txm digits are added mod 10 to the next
        // txm. Anything beyond 2 × txm is kept in front and the summed block is appended after it,
        // so each pass shortens the string by txm.
        while (numText.Length > txm)
        {
            string n1 = numText.Substring(0, txm);
            string n2 = numText.Substring(txm, numText.Length - txm);
            numText = string.Empty;
            if (n2.Length > txm)
            {
                numText = n2.Substring(txm, n2.Length - txm);
            }

            //倍後残り
            int lim1 = Mathf.Clamp(n2.Length, 0, txm);
            int t2 = 0;
            for (int i = 0; i < txm; i++)
            {
                if (i < lim1)
                {
                    int _n1 = int.Parse(n1.Substring(i, 1));
                    int _n2 = int.Parse(n2.Substring(i, 1));
                    t2 = (_n1 + _n2) % 10;
                    // A zero sum at the first position is replaced by n1's digit.
                    if (i == 0 && t2 == 0)
                    {
                        t2 = _n1;
                    }
                }
                else
                {
                    t2 = int.Parse(n1.Substring(i, 1));
                }
                numText += t2.ToString();

            }

        }

        //0 --> end
        string t3 = string.Empty;
        // Each digit is added mod 10 to its mirror from the end; position 0 pairs with 599.
        for (int i = 0; i < txm; i++)
        {
            int n_s = txm - 1 - i;
            int _n1 = int.Parse(numText.Substring(i, 1));
            int _n2 = int.Parse(numText.Substring(n_s, 1));
            int r_int = (_n1 + _n2) % 10;
            if (i == 0 && r_int == 0)
            {
                r_int = _n1;
            }
            t3 += r_int.ToString();
        }
        numText = t3;

        //+1 m-1
        string t4 = string.Empty;
        // Each digit is added mod 10 to its right neighbour. The last digit is copied as is, so
        // the length stays txm.
        for (int i = 0; i < txm; i++)
        {
            if (i < txm - 1)
            {
                int n_s = i + 1;
                int _n1 = int.Parse(numText.Substring(i, 1));
                int _n2 = int.Parse(numText.Substring(n_s, 1));
                int r_int = (_n1 + _n2) % 10;
                if (i == 0 && r_int == 0)
                {
                    r_int = _n1;
                }
                t4 += r_int.ToString();
            }
            else
            {
                t4 += numText.Substring(i, 1);
            }
        }
        numText = t4;

        Stc.nowNumText = numText;
    }

    /// <summary>
    /// Maps one character to a fixed number from this table. Any character not listed gets the
    /// final default value.
    /// </summary>
    int MakeNum(string str)
    {
        int val;
        if (str == "0")
        {
            val = 0;
        }
        else if (str == "1")
        {
            val = 45885;
        }
        else if (str == "2")
        {
            val = 922452;
        }
        else if (str == "3")
        {
            val = 34555;
        }
        else if (str == "4")
        {
            val = 124856;
        }
        else if (str == "5")
        {
            val = 10571;
        }
        else if (str == "6")
        {
            val = 3879512;
        }
        else if (str == "7")
        {
            val = 124778;
        }
        else if (str == "8")
        {
            val = 980045;
        }
        else if (str == "9")
        {
            val = 42583;
        }
        else if (str == "A")
        {
            val = 122348;
        }
        else if (str == "B")
        {
            val = 8821144;
        }
        else if (str == "C")
        {
            val = 426984;
        }
        else if (str == "D")
        {
            val = 63854;
        }
        else if (str == "E")
        {
            val = 968722;
        }
        else if (str == "F")
        {
            val = 54855;
        }
        else if (str == "G")
        {
            val = 985432;
        }
        else if (str == "H")
        {
            val = 5175282;
        }
        else if (str == "I")
        {
            val = 312584;
        }
        else if (str == "J")
        {
            val = 98777;
        }
        else if (str == "K")
        {
            val = 313333;
        }
        else if (str == "L")
        {
            val = 841260;
        }
        else if (str == "M")
        {
            val = 100012;
        }
        else if (str == "N")
        {
            val = 95125;
        }
        else if (str == "O")
        {
            val = 15455;
        }
        else if (str == "P")
        {
            val = 385212;
        }
        else if (str == "Q")
        {
            val = 4541146;
        }
        else if (str == "R")
        {
            val = 642212;
        }
        else if (str == "S")
        {
            val = 51122;
        }
        else if (str == "T")
        {
            val = 9235595;
        }
        else if (str == "U")
        {
            val = 221294;
        }
        else if (str == "V")
        {
            val = 41241;
        }
        else if (str == "W")
        {
            val = 5124299;
        }
        else if (str == "X")
        {
            val = 120054;
        }
        else if (str == "Y")
        {
            val = 85241;
        }
        else if (str == "Z")
        {
            val = 1351718;
        }
        else if (str == "-")
        {
            val = 67814;
        }
        else
        {
            val = 123456;
        }

        return val;
    }

    /// <summary>
    /// Starts PlaySet110Obj once Stc holds all the derived values.
    /// </summary>
    void SetEnd()
    {
        nextCs.SetStart();
    }
}
