using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on, through the scene's own components.</summary>
public class RuleTests : PlayTests
{
    /// <summary>
    /// Writes the topic where the player would type it, runs the scene's own start step, and
    /// returns the survival rate that step leaves in Stc.
    /// </summary>
    static int Derive(GameHost h, string topic)
    {
        h.Get<InputField>("InputField").text = topic;
        h.Get<PlaySet100Data>("PlayAnimeCon").SetStart();
        return Stc.seizonritsu;
    }

    [Fact]
    public void PlaySet100Data_SameTopicSameRoundAndFixedWordOverrides()
    {
        var h = Play.Launch();
        Derive(h, "猫");
        // Captures every value derived from the topic, so that repeating the topic must reproduce
        // all of them and not only the rate.
        var first = (Stc.nowNumText, Stc.seizonritsu, Stc.nowHour, Stc.nowMin, Stc.setoPlus, Stc.eventKey, Stc.tenki);
        Assert.Equal(600, Stc.nowNumText.Length);
        Derive(h, "犬");
        // A different topic must change the digit string. Otherwise the equality check below would
        // pass even if the topic were ignored.
        Assert.NotEqual(first.nowNumText, Stc.nowNumText);
        Derive(h, "猫");
        Assert.Equal(first, (Stc.nowNumText, Stc.seizonritsu, Stc.nowHour, Stc.nowMin, Stc.setoPlus, Stc.eventKey, Stc.tenki));

        // These fixed words override the derived rate: 100, 0, 98 and 96.
        Assert.Equal(100, Derive(h, "たかし"));
        Assert.Equal(0, Derive(h, "鈴木"));
        Assert.Equal(98, Derive(h, "津波"));
        Assert.Equal(96, Derive(h, "地震"));
        int rate = Derive(h, "三四郎小宮の話");
        // An ordinary topic's rate is the first digit of the string plus one, so it falls in
        // 1..10.
        Assert.Equal(int.Parse(Stc.nowNumText.Substring(0, 1)) + 1, rate);
        // Survivors are 150 students scaled by the rate, rounded down. For example, rate 7 gives
        // floor(10.5) = 10.
        Assert.Equal(Mathf.FloorToInt(150 * rate * 0.01f), Stc.setoIki);
        Play.NoErrors();
    }

    [Fact]
    public void PlaySet100Data_StudentsAreLostOnlyBelowFortyPercent()
    {
        var h = Play.Launch();
        bool lost = false, gained = false;
        // This list must produce at least one loss and one gain, or the final assertion fails.
        // Keep that in mind when changing the topics.
        foreach (var topic in new[] { "猫", "犬", "学校", "カレー", "給食", "雪", "海", "先生", "テスト", "夏休み" })
        {
            int rate = Derive(h, topic);
            Assert.True(Stc.setoPlus >= -10 && Stc.setoPlus <= 10);
            // Students are lost only when the rate is below 40, and every loss raises zokaiFlag.
            if (Stc.setoPlus < 0) { Assert.True(rate < 40, topic); Assert.True(Stc.zokaiFlag); lost = true; }
            else Assert.False(Stc.zokaiFlag);
            gained |= Stc.setoPlus > 0;
        }
        Assert.True(lost && gained);
        Play.NoErrors();
    }

    [Fact]
    public void ScoreMas_TotalCapAndRankLoweredBySurvival()
    {
        var h = Play.Launch();
        var mas = h.Get<ScoreMas>("ScoreBoard");
        int Score(int hour, int min, int iki, int rate, bool bonus)
        {
            Stc.nowHour = hour; Stc.nowMin = min; Stc.setoIki = iki; Stc.seizonritsu = rate;
            // The student bonus is cleared so that only the principal bonus varies between calls.
            Stc.bonusSetoFlag = false; Stc.bonusKochoFlag = bonus;
            mas.MakeTotalScore();
            return Stc.nowScore;
        }
        // Minutes elapsed times 500 plus survivors times 500: 62 * 500 + 10 * 500 = 36000. The
        // principal bonus makes it 36500.
        Assert.Equal(62 * 500 + 10 * 500, Score(1, 2, 10, 50, false));
        Assert.Equal(1, Stc.rankNo);
        Assert.Equal(36500, Score(1, 2, 10, 50, true));
        Assert.Contains("『", Stc.tweetText);
        Assert.Contains("36500pt（生存率50%）", Stc.tweetText);
        // 779 minutes and 601 survivors give 389500 + 300500 = 690000. The bonus is not added on
        // top, so the total is capped at 690000.
        Assert.Equal(690000, Score(12, 59, 601, 95, true));
        Assert.Equal(15, Stc.rankNo);
        // The score stays at the cap here, so only the survival rate lowers the rank: 14 at 25, 13
        // at 15, 12 at 5.
        Score(12, 59, 600, 25, true);
        Assert.Equal(14, Stc.rankNo);
        Score(12, 59, 600, 15, true);
        Assert.Equal(13, Stc.rankNo);
        Score(12, 59, 600, 5, true);
        Assert.Equal(12, Stc.rankNo);
        // One minute and one survivor give 1000 points, which is rank 0.
        Score(0, 1, 1, 5, false);
        Assert.Equal(0, Stc.rankNo);
        Play.NoErrors();
    }

    [Fact]
    public void SaveAndLoad_KeepsTheBestThreeTitles()
    {
        var h = Play.Launch();
        var save = h.Get<SaveAndLoad>("ScoreBoard");
        void Save(string topic, int score, int plus = 0)
        {
            Stc.nowText = topic; Stc.gobi1 = "の"; Stc.nowTextGobi = topic + "の";
            Stc.nowScore = score; Stc.seizonritsu = 50; Stc.setoPlus = plus;
            save.DataSave();
        }
        // Each entry is the stored title ("A" becomes "Aの話") followed by its score, in board
        // order.
        string Order() => string.Join(",", Enumerable.Range(0, 3).Select(i => Stc.scoAryA[i] + Stc.scoAryC[i]));
        Save("A", 100); Save("B", 300); Save("C", 200);
        Assert.Equal("Bの話300,Cの話200,Aの話100", Order());
        // A score below all three kept entries is dropped.
        Save("D", 50);
        Assert.Equal("Bの話300,Cの話200,Aの話100", Order());
        // A lower score for a title already kept neither adds a duplicate nor replaces the better
        // score.
        Save("B", 10);
        Assert.Equal("Bの話300,Cの話200,Aの話100", Order());
        // A higher score for a kept title replaces that title's entry and re-sorts the board.
        Save("A", 400);
        Assert.Equal("Aの話400,Bの話300,Cの話200", Order());
        // On a tie, the newer title ranks ahead of the older one, and C falls off.
        Save("E", 300);
        Assert.Equal("Aの話400,Eの話300,Bの話300", Order());
        // After seven saves over five distinct titles, the saved play key reads 5.
        Assert.Equal(5, h.FsmInt("SaveFSM", "sqPlayKey"));
        Assert.Equal("E", Stc.lastText);

        // The student total is clamped to 100..600. setoTotalCopy keeps the value from before the
        // save.
        Stc.setoTotal = 598;
        Save("F", 1, 5);
        Assert.Equal(600, Stc.setoTotal);
        Assert.Equal(598, SaveAndLoad.setoTotalCopy);
        Stc.setoTotal = 103;
        Save("F", 1, -5);
        Assert.Equal(100, Stc.setoTotal);
        Play.NoErrors();
    }

    [Fact]
    public void InputFieldManager_WhitespaceLineFeedAndEmptyChecks()
    {
        var h = Play.Launch();
        h.Menu();
        Assert.True(h.Type("  "));
        // Codes: 1 means only whitespace, 2 means a line feed, 3 means empty.
        Assert.Equal(1, InputFieldManager.checkNo);
        Assert.True(h.Type("a\nb"));
        Assert.Equal(2, InputFieldManager.checkNo);
        Assert.True(h.Type(""));
        Assert.Equal(3, InputFieldManager.checkNo);
        // Whitespace that includes a line feed still reports 1, so the whitespace-only check is
        // decided before the line-feed check.
        Assert.True(h.Type(" \n"));
        Assert.Equal(1, InputFieldManager.checkNo);
        Assert.True(h.Type(new string(' ', 16)));
        Assert.Equal(1, InputFieldManager.checkNo);
        Assert.True(h.Tap("BtnMenuGo"));
        Assert.Equal("スペースだけしか\n入ってないよ", h.Text("ErrorText"));
        Play.NoErrors();
    }

    [Fact]
    public void Danjyo_SplitsTheSurvivorsBetweenBoysAndGirls()
    {
        foreach (var topic in new[] { "犬", "美人" })
        {
            var h = Play.Launch();
            h.Round(topic);
            Assert.Equal(Stc.setoIki, Stc.wariaiA2 + Stc.wariaiB2);
            // Even seats are boys and odd seats are girls. A 1 in setoAry marks a survivor.
            int boys = Enumerable.Range(0, 150).Count(i => i % 2 == 0 && Stc.setoAry[i] == 1);
            int girls = Enumerable.Range(0, 150).Count(i => i % 2 == 1 && Stc.setoAry[i] == 1);
            Assert.Equal(Stc.wariaiA2, boys);
            Assert.Equal(Stc.wariaiB2, girls);
            Assert.Equal("生存の性別: 男子" + boys + "人 女子" + girls + "人", h.Text("WariaiText"));
            // For this topic, the number of surviving boys is limited by wariaiA.
            if (topic == "美人") Assert.Equal(System.Math.Min(Stc.wariaiA, Stc.setoIki), boys);
            Play.NoErrors();
        }
    }

    [Fact]
    public void TitleBackAd_CountsReturnsAndAsksOnTheTenth()
    {
        var h = Play.Launch();
        var ad = h.Get<TitleBackAd>("TitleBackAd");
        for (int i = 1; i <= 10; i++)
        {
            // Each of the first ten returns counts once and shows interstitial 1.
            ad.CountCheck();
            Assert.Equal(i, PlayerPrefs.GetInt("ReviewCountKey"));
        }
        Assert.Equal(10, Play.Count("ad: interstitial 1 shown"));
        // On the eleventh call, the review dialog opens instead of the ad. Declining resets the
        // count to 0 and opens no URL.
        ad.CountCheck();
        Assert.True(DialogManager.Instance.IsOpen);
        Assert.Equal(10, Play.Count("ad: interstitial 1 shown"));
        Assert.True(h.Answer(false));
        Assert.Equal(0, PlayerPrefs.GetInt("ReviewCountKey"));
        Assert.False(Play.Printed("OpenURL"));
        // At a count of 1009, the call shows the ad, does not ask, and leaves the count unchanged.
        PlayerPrefs.SetInt("ReviewCountKey", 1009);
        ad.CountCheck();
        Assert.False(DialogManager.Instance.IsOpen);
        Assert.Equal(11, Play.Count("ad: interstitial 1 shown"));
        Assert.Equal(1009, PlayerPrefs.GetInt("ReviewCountKey"));
        Play.NoErrors();
    }

    [Fact]
    public void MyAudio_MutedByNine()
    {
        var h = Play.Launch();
        var source = h.Get<AudioSource>("sound105");
        // While the flag is 9, effects do not start and the music already playing ignores both
        // FadeStop and Stop.
        Stc.soundBgmFlag = 9;
        h.Sound(105).Play();
        Assert.False(source.isPlaying);
        var bgm = h.Get<AudioSource>("sound200");
        Assert.True(bgm.isPlaying);
        h.Sound(200).FadeStop(0, 0.2f);
        h.Sound(200).Stop();
        h.Wait(0.5f);
        Assert.True(bgm.isPlaying);
        Assert.Equal(1f, bgm.volume);
        Stc.soundBgmFlag = 1;
        // With the flag at 1, the fade stops the music and restores its volume to 1 for the next
        // play.
        h.Sound(200).FadeStop(0, 0.2f);
        h.Wait(0.5f);
        Assert.False(bgm.isPlaying);
        Assert.Equal(1f, bgm.volume);
        h.Sound(105).Play();
        Assert.True(source.isPlaying);
        Play.NoErrors();
    }

    [Fact]
    public void IkiRabel_SurvivalBands()
    {
        var h = Play.Launch();
        var iki = h.Get<IkiRabel>("IkiRabel");
        // Bands are 0, then 1..20, 21..40, 41..60, 61..80, 81..99, and 100. The sprite is
        // rabel((band + 1) * 100), so band 2 uses rabel300.
        var bands = new[] { (0, 0), (1, 1), (20, 1), (21, 2), (40, 2), (41, 3), (60, 3), (61, 4), (80, 4), (81, 5), (99, 5), (100, 6) };
        foreach (var (rate, band) in bands)
        {
            Stc.seizonritsu = rate;
            iki.MoveIn();
            Assert.Equal(band, IkiRabel.ikiLabelNo);
            Assert.Equal("rabel" + (band + 1) * 100, h.Get<Image>("IkiRabel").sprite.name);
            Assert.Equal(rate.ToString(), h.Text("IkiNum"));
        }
        Play.NoErrors();
    }

    [Fact]
    public void RareKochoObj_TopicsThatMatchNothingChangeNothing()
    {
        var h = Play.Launch();
        var rk = h.Get<RareKochoObj>("RareKochoObj");
        var fsm = h.Get<PlayMakerFSM>("GogogoFSM").FsmVariables.GetFsmInt("finishKey");
        void Check(string topic)
        {
            // eventKey is preset to 3 so the test can show that a topic matching nothing leaves it
            // as it was.
            Stc.nowText = topic; Stc.bonusKochoFlag = false; Stc.eventKey = 3; fsm.Value = 0;
            rk.RareKochoChake();
            // A topic matching nothing still sets finishKey to 2, so the round can carry on.
            Assert.Equal(2, fsm.Value);
        }
        foreach (var topic in new[] { "忍者屋敷", "猫" })
        {
            Check(topic);
            Assert.False(Stc.bonusKochoFlag);
            Assert.Equal(3, Stc.eventKey);
            Assert.Equal(0, TORTELIO_Manager.tortelioMode);
            rk.RareKochoSet();
            Assert.False(RareKochoObj.kochoTransformFlag);
            Assert.Equal(0, rk.transform.childCount);
        }
        Play.NoErrors();
    }
}
