using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs of the menu, the speech and the result.</summary>
public class RoundJobTests : PlayTests
{
    [Fact]
    public void TopicIsCountedAndCheckedAtTheEndOfEditing()
    {
        var h = Play.Launch();
        h.Menu();
        Assert.True(h.Type("猫"));
        Assert.Equal("1/15文字", h.Text("MojiCount"));
        Assert.Equal(0, InputFieldManager.checkNo);
        // The count reads 16 and not 17, so the second Type replaces the field's text rather than
        // appending to it.
        Assert.True(h.Type("1234567890123456"));
        Assert.Equal("16/15文字", h.Text("MojiCount"));
        // Over the limit the counter turns red 0.9, and checkNo 4 goes with the "at most 15
        // characters" error.
        Assert.Equal(0.9f, h.Get<Text>("MojiCount").color.r);
        Assert.Equal(4, InputFieldManager.checkNo);
        Assert.Equal("最大15文字まで", h.Text("ErrorText"));
        Assert.True(h.Find("MenuFukidashi").activeSelf);
        Play.NoErrors();
    }

    [Fact]
    public void ClearEmptiesTheFieldAndRetryBringsBackTheLastTopic()
    {
        var h = Play.Launch();
        h.Menu();
        // Retry stays off screen until a round has been played, so one round runs before the menu
        // is reopened.
        Assert.False(h.OnScreen(h.Find("BtnMenuSubRetry")));
        Assert.True(h.Tap("BtnMenuBack"));
        h.Wait(1);
        h.Round("猫");
        h.BackToTitle();
        h.Menu();
        Assert.True(h.Tap("BtnMenuSubClear"));
        Assert.Equal(string.Empty, h.Get<InputField>("InputField").text);
        Assert.True(h.Tap("BtnMenuSubRetry"));
        Assert.Equal("猫", h.Get<InputField>("InputField").text);
        Assert.Equal("の話", h.Text("Gobi1"));
        Assert.Equal("な話", h.Text("Gobi2"));
        Assert.Equal("話", h.Text("Gobi3"));
        Assert.Equal("の", Stc.gobi1);
        Play.NoErrors();
    }

    [Fact]
    public void HintNeverRepeatsTheLastOne()
    {
        var h = Play.Launch();
        h.Menu();
        // The hint button is likewise off screen before the first round.
        Assert.False(h.OnScreen(h.Find("HintBtn")));
        Assert.True(h.Tap("BtnMenuBack"));
        h.Wait(1);
        h.Round("猫");
        h.BackToTitle();
        h.Menu();
        // The same seed draws the same hint twice in a row: the second press must step past it.
        UnityEngine.Random.InitState(3);
        Assert.True(h.Tap("HintBtn"));
        string first = h.Text("ErrorText");
        Assert.False(string.IsNullOrEmpty(first));
        UnityEngine.Random.InitState(3);
        Assert.True(h.Tap("HintBtn"));
        Assert.False(string.IsNullOrEmpty(h.Text("ErrorText")));
        Assert.NotEqual(first, h.Text("ErrorText"));
        // A hint shows in red 0.2, unlike the 0.9 of an error.
        Assert.Equal(0.2f, h.Get<Text>("ErrorText").color.r);
        Play.NoErrors();
    }

    [Fact]
    public void GoRefusesABadTopicAndPlaysTheSpeech()
    {
        var h = Play.Launch();
        // An empty topic plays sound114, shows the error and blocks touches.
        h.Go("");
        Assert.True(Play.Printed("sound: sound114"));
        Assert.Equal("何も入力\nされてないよ", h.Text("ErrorText"));
        Assert.True(h.Find("NoTouchPanel").activeSelf);
        h.Wait(0.5f);
        // Half a second later the scene number is still 0, so no speech started.
        Assert.Equal(0, Stc.animeSceneNo);

        Assert.True(h.Type("猫"));
        Assert.True(h.Tap("BtnMenuGo"));
        h.WaitFor(() => Stc.animeSceneNo == 240, 30);
        Assert.Equal("猫", Stc.nowText);
        Assert.Equal("猫の話", h.Text("WadaiTopText"));
        h.WaitFor(() => h.OnScreen(h.Find("TimeText")), 30);
        Assert.Equal(Stc.nowHour + "時間" + Stc.nowMin + "分後", h.Text("TimeText"));
        h.WaitResult();
        // The 600 slots alternate between Seto1 names on even indices and Seto2 names on odd ones,
        // with the index written in three digits.
        var slots = Enumerable.Range(0, 600).Select(i => h.Find("Seto" + (i % 2 == 0 ? 1 : 2) + i.ToString("000")).transform).ToList();
        int fallen = slots.Count(s => s.Find("SetoDownA").gameObject.activeSelf || s.Find("SetoDownB").gameObject.activeSelf);
        var standing = slots.Where(s => s.Find("SetoUp").gameObject.activeSelf).ToList();
        Assert.True(Stc.cotenFinalFlag);
        // Fallen plus standing makes 150: (150 - setoIki - 1) + (setoIki + 1). Exactly one
        // standing figure is turned about 90° on z.
        Assert.Equal(150 - Stc.setoIki - 1, fallen);
        Assert.Equal(Stc.setoIki + 1, standing.Count);
        Assert.Single(standing, s => System.Math.Abs(s.Find("SetoUp").localEulerAngles.z - 90) < 1);
        Play.NoErrors();
    }

    [Fact]
    public void SkipEndsTheSceneAndTheLastLineGoesToTheResult()
    {
        var h = Play.Launch();
        h.Go("犬");
        h.WaitFor(() => h.OnScreen(h.Find("SkipBtn")), 30);
        // Skip moves the scene from 200 to 210, and at 270 it leads to the result scene 300 within
        // 0.6 s.
        Assert.Equal(200, Stc.animeSceneNo);
        Assert.True(h.Tap("SkipBtn"));
        Assert.Equal(210, Stc.animeSceneNo);
        h.WaitFor(() => Stc.animeSceneNo == 270 && h.OnScreen(h.Find("SkipBtn")), 60);
        Assert.True(h.Tap("SkipBtn"));
        h.Wait(0.6f);
        Assert.Equal(300, Stc.animeSceneNo);
        Play.NoErrors();
    }

    [Fact]
    public void ResultShowsScoreRankAndSavesTheRound()
    {
        // 猫 by the digit rules: 19 % survive, 28 of 150 (all boys), 6 h 27 min, five students
        // lost, (6 * 60 + 27) * 500 + 28 * 500 points, the third rank.
        var h = Play.Launch();
        h.Round("猫");
        Assert.Equal("猫の話", h.Text("ResultWadai"));
        Assert.Equal("19", h.Text("IkiNum"));
        Assert.Equal("6", h.Text("TimeHour"));
        Assert.Equal("27", h.Text("TimeMin"));
        Assert.Equal("28", h.Text("SetoIki"));
        Assert.Equal("150", h.Text("SetoTotal"));
        Assert.Equal("生存の性別: 男子28人 女子0人", h.Text("WariaiText"));
        // (6 * 60 + 27) * 500 + 28 * 500 = 193500 + 14000 = 207500.
        Assert.Equal("207500", h.Text("TotalText"));
        Assert.True(h.Find("HighScore").activeSelf);
        Assert.Equal("ダメダメ校長", h.Text("RankName"));
        Assert.True(h.OnScreen(h.Find("RankBoard")));
        // Stars are Star100 to Star115; three shown means the third rank.
        Assert.Equal(3, Enumerable.Range(100, 16).Count(i => h.Find("Star" + i).activeSelf));
        Assert.Equal("kc102", h.Get<Image>("KochoZo").sprite.name);
        // 150 minus the five students lost gives 145.
        Assert.Equal(145, Stc.setoTotal);
        Assert.Equal("猫の話", Stc.scoAryA[0]);
        Assert.Equal(5, h.FsmInt("SaveFSM", "sqPlayKey"));
        Assert.Equal("-5", h.Text("PlusNum"));
        Assert.True(h.Find("SetoGroupB").activeSelf);
        // Five of the ten icons are lit, one for each lost student.
        Assert.Equal(5, Enumerable.Range(0, 10).Count(i => h.Find("SetoGroupBIcon" + i).activeSelf));
        foreach (var b in new[] { "BtnResultMirror", "BtnResultBack", "TwitterBtn", "LineBtn", "BtnResultReview" })
            Assert.True(h.OnScreen(h.Find(b)), b);
        // Index 2 is the third rank, matching the three stars above.
        Assert.Equal(1, Stc.zukanRankGetAry[2]);
        Assert.Equal(1, Stc.zukanSeizonGetAry[1]);
        float y = h.Find("Pivot").transform.localEulerAngles.y;
        h.Wait(1);
        // The Pivot keeps turning on y while the result is shown.
        Assert.NotEqual(y, h.Find("Pivot").transform.localEulerAngles.y);
        Play.NoErrors();
    }

    [Fact]
    public void MirrorHidesTheResultAndBringsItBack()
    {
        var h = Play.Launch();
        h.Round("猫");
        Assert.True(h.Tap("BtnResultMirror"));
        Assert.False(h.Find("ScoreBoard").activeSelf);
        Assert.False(h.Find("RankBoard").activeSelf);
        Assert.True(h.OnScreen(h.Find("WadaiTopText")));
        // The banner is hidden while the mirror view is up and shown again when the result
        // returns.
        Assert.Equal("ad: banner 1 hidden", Engine.Lines.Last(l => l.StartsWith("ad: banner 1")));
        Assert.True(h.Tap("BtnResultMirror"));
        Assert.True(h.Find("ScoreBoard").activeSelf);
        Assert.False(h.Find("WadaiTopText").activeSelf);
        Assert.Equal("ad: banner 1 shown", Engine.Lines.Last(l => l.StartsWith("ad: banner 1")));
        Play.NoErrors();
    }

    [Fact]
    public void ShareHandsTheScreenshotAndTweetText()
    {
        var h = Play.Launch();
        h.Round("猫");
        Assert.True(h.Tap("TwitterBtn"));
        string tweet = Engine.Lines.Single(l => l.StartsWith("share"));
        Assert.StartsWith("share (Twitter): 『猫の話』 / " + Stc.nowScore + "pt（生存率19%）", tweet);
        // The screenshot goes out at 1080x1920.
        Assert.EndsWith("[image 1080x1920]", tweet);
        h.Wait(0.5f);
        Assert.True(h.Tap("LineBtn"));
        Assert.StartsWith("share (sheet)", Engine.Lines.Last(l => l.StartsWith("share")));
        Play.NoErrors();
    }

    [Fact]
    public void ReviewOpensTheStorePage()
    {
        var h = Play.Launch();
        h.Round("猫");
        Assert.True(h.Tap("BtnResultReview"));
        Assert.Contains("OpenURL: market://details?id=YOUR_ANDROID_PACKAGE_NAME", Engine.Lines);
        Play.NoErrors();
    }

    [Fact]
    public void RewardVideoRestoresLostStudentsOnlyWhenWatched()
    {
        var h = Play.Launch();
        h.Round("猫");
        Assert.Equal(145, Stc.setoTotal);
        Assert.True(h.Tap("KaifukuBtn"));
        // No closes the alert without playing the video.
        Assert.True(h.Tap("AlertNo0"));
        Assert.False(h.Find("MoveAlert0").activeSelf);
        // A failed play prints the error and leaves the total at 145.
        h.Get<AdfurikunMovieRewardUtility>("ADNW_Manager").failNextPlay = true;
        Assert.True(h.Tap("KaifukuBtn"));
        Assert.True(h.Tap("AlertYes0"));
        Assert.True(Play.Printed("ad: reward video ERROR"));
        Assert.Equal(145, Stc.setoTotal);

        h.BackToTitle();
        h.Round("猫");
        // A second round loses five more students, so 145 becomes 140, and a watched video brings
        // it back to 145.
        Assert.Equal(140, Stc.setoTotal);
        Assert.True(h.Tap("KaifukuBtn"));
        Assert.True(h.Tap("AlertYes0"));
        Assert.Equal(145, Stc.setoTotal);
        Assert.Equal(145, h.FsmInt("SaveFSM", "sqSetoTotalMatta"));
        Assert.Equal(2, h.FsmInt("SaveFSM", "sqPlayKey"));
        Assert.True(h.Get<AudioSource>("sound200").isPlaying);
        Assert.False(h.OnScreen(h.Find("SetoPlusBoard")));
        Play.NoErrors();
    }

    [Fact]
    public void BackReturnsToTheTitleAndAsksForAReviewOnTheTenth()
    {
        string prefs = Play.NewPrefs();
        // The prefs file sets the count to 10 before the round, so this Back is the one that opens
        // the review dialog.
        File.WriteAllText(prefs, "ReviewCountKey=10\n");
        var h = Play.Launch(prefs: prefs);
        h.Round("猫");
        Assert.True(h.Tap("BtnResultBack"));
        // The black panel covers the change to the title and is gone after 1.5 s.
        Assert.True(h.Find("BlackPanel").activeSelf);
        Assert.True(DialogManager.Instance.IsOpen);
        h.Wait(1.5f);
        Assert.False(h.Find("BlackPanel").activeSelf);
        Assert.All(new[] { "BtnTitleStart", "BtnTitleHelp", "BtnTitleZukan" }, b => Assert.True(h.OnScreen(h.Find(b))));
        Assert.False(h.OnScreen(h.Find("ScoreBoard")));
        Assert.Equal(2, CamMainBox.flagNo);
        Assert.False(h.Find("KabeB").activeSelf);
        Assert.True(h.Find("Kocho").activeSelf);
        Assert.True(h.Answer(true));
        Assert.True(Play.Printed("OpenURL: market://details?id="));
        // After a yes the stored count reads 1009.
        Assert.Equal(1009, PlayerPrefs.GetInt("ReviewCountKey"));
        Play.NoErrors();
    }

    [Fact]
    public void RarePrincipalKeywordTransformsThePrincipal()
    {
        var h = Play.Launch();
        h.Go("サンタクロース");
        h.WaitFor(() => Stc.animeSceneNo == 240, 30);
        h.Wait(0.5f);
        Assert.Equal("サンタ校長", h.Text("RareName"));
        Assert.False(h.Find("Kocho").activeSelf);
        // The rare principal is a clone under RareKochoObj, and it is removed again on the way
        // back to the title.
        Assert.Equal("Kocho_000(Clone)", h.Find("RareKochoObj").transform.GetChild(0).gameObject.name);
        h.WaitResult();
        // A rare principal round shows the ScoreMini400 mark on the result.
        Assert.True(h.Find("ScoreMini400").activeSelf);
        Assert.Equal(1, RareKochoObj.zukanKochoGetAry[0]);
        h.BackToTitle();
        Assert.Equal(0, h.Find("RareKochoObj").transform.childCount);
        Assert.True(h.Find("Kocho").activeSelf);
        Play.NoErrors();
    }

    [Fact]
    public void CreatorsNameUnlocksTheCollection()
    {
        var h = Play.Launch();
        Assert.False(h.Find("TortelioTitleBtn").activeSelf);
        h.Go("Creator 014");
        h.WaitFor(() => Stc.animeSceneNo == 210, 30);
        Assert.True(h.Find("Youtuber").activeSelf);
        Assert.Equal("70cleamです。", Stc.serifuAry[1]);
        h.WaitResult();
        h.BackToTitle();
        h.Round("Creator 078");
        h.BackToTitle();
        Assert.True(h.Tap("TortelioTitleBtn"));
        h.Wait(1);
        // Two different creator names played unlock 2 of the 116 entries.
        Assert.Equal("2/116", h.Text("TortelioCount"));
        Assert.True(h.Tap("TortelNode038Yt1"));
        Assert.Contains("OpenURL: https://www.youtube.com/user/creator078", Engine.Lines);
        // In the default order Creator 014 is in node 006, slot 1, and sort 1 moves it to node
        // 000, slot 0.
        Assert.Equal("Creator 014", h.Text("TortelNode006Name1"));
        Assert.True(h.Tap("TortelioSort1"));
        Assert.Equal("Creator 014", h.Text("TortelNode000Name0"));
        Assert.True(h.Tap("TortelNode000Yt0"));
        Assert.Contains("OpenURL: https://www.youtube.com/user/creator014", Engine.Lines);
        Assert.True(h.Tap("TortelioYtToggle"));
        Assert.True(h.Tap("TortelioSort0"));
        // With the YouTube toggle switched, the link button of that entry is no longer shown.
        Assert.False(h.Find("TortelNode006Yt1").activeSelf);
        Assert.True(h.Tap("TortelioBackBtn"));
        // Leaving the collection shows interstitial 0.
        Assert.True(Play.Printed("ad: interstitial 0 shown"));
        h.Wait(1);
        Assert.True(h.Find("TitleCanvas").activeSelf);
        Play.NoErrors();
    }
}
