using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Jobs reached from the title screen.</summary>
public class TitleJobTests : PlayTests
{
    static readonly string[] TitleButtons = { "BtnTitleStart", "BtnTitleHelp", "BtnTitleSetting", "BtnTitleZukan", "BtnTitleRanking" };

    [Fact]
    public void LaunchShowsTheTitle()
    {
        var h = Play.Launch();
        // The rank name table needs at least 16 entries. Index 15 is the top rank.
        Assert.Equal("校長オブ・ザ・校長", Stc.kochoRankAry[15]);
        Assert.Equal("グッドモーニング", Stc.serifuPt0Ary[1]);
        var logo = h.Find("TitleLogo");
        Assert.Equal(1f, logo.transform.localScale.x, 2);
        Assert.Equal(1f, logo.GetComponent<Image>().color.a, 2);
        Assert.True(Play.Printed("sound: sound128"));
        Assert.All(TitleButtons, b => Assert.True(h.OnScreen(h.Find(b))));
        float y = h.Find("CamBox").transform.eulerAngles.y;
        h.Wait(1);
        // Repeat folds the difference into 0..360 so the check works across the wrap. The camera
        // turns backwards by 6 to 8.5 degrees per second.
        Assert.InRange(Mathf.Repeat(y - h.Find("CamBox").transform.eulerAngles.y, 360), 6f, 8.5f);
        Assert.False(h.Find("CloudBox").activeSelf);
        Assert.False(h.OnScreen(h.Find("RankBoard")));
        // The movie ad key is -1 at launch and becomes 2 within 30 seconds.
        Assert.Equal(-1, ADNW_Manager.moveAdKey);
        h.Wait(30);
        Assert.Equal(2, ADNW_Manager.moveAdKey);
        Play.NoErrors();
    }

    [Fact]
    public void TitleVoiceShakesTheLogoAndTheSecretOrderShowsDebug()
    {
        var h = Play.Launch();
        var logo = h.Find("TitleLogo").transform;
        Vector3 rest = logo.localPosition;
        int calls = Play.Count("sound: sound128");
        Assert.True(h.Tap("TitleVoiceBtn"));
        Assert.Equal(calls + 1, Play.Count("sound: sound128"));
        Assert.NotEqual(rest, logo.localPosition);
        h.Wait(0.5f);
        // The logo shake lasts under half a second and ends exactly at its rest position.
        Assert.Equal(rest, logo.localPosition);
        h.ShowDebug();
        Assert.True(h.Find("DebugObj").activeSelf);
        Assert.True(h.Tap("BtnTitleHelp"));
        h.Wait(1);
        Assert.True(h.Tap("SubMenuBackBtn"));
        h.Wait(1);
        // After a round trip through help, tapping the voice button hides the debug object again.
        Assert.True(h.Tap("TitleVoiceBtn"));
        Assert.False(h.Find("DebugObj").activeSelf);
        Play.NoErrors();
    }

    [Fact]
    public void FastForwardTurnsTheCameraFasterWhileHeld()
    {
        var h = Play.Launch();
        Assert.True(h.Hold("FFBtn"));
        // Holding sets the title spin to -5 and releasing sets -50. On the result screen the
        // values are 0.1 and 0.02.
        Assert.Equal(-5, CamMainBox.rotTitleSpeed);
        Assert.True(h.Release("FFBtn"));
        Assert.Equal(-50, CamMainBox.rotTitleSpeed);
        h.Round("猫");
        Assert.True(h.Tap("BtnResultMirror"));
        Assert.True(h.Hold("FFBtn"));
        Assert.Equal(0.1f, ResultRotation.rotSpeed);
        Assert.True(h.Release("FFBtn"));
        Assert.Equal(0.02f, ResultRotation.rotSpeed);
        Play.NoErrors();
    }

    [Fact]
    public void HelpSwingsTheCameraUpAndBack()
    {
        var h = Play.Launch();
        Assert.True(h.Tap("BtnTitleHelp"));
        h.Wait(1);
        // Help raises the camera pivot within one second. Going back restores (0, 6, -6) and
        // leaves flagNo at 2.
        Assert.Equal(new Vector3(1.1f, 58, -20), h.Find("Pivot").transform.localPosition);
        Assert.True(h.Find("HelpPanel").activeSelf);
        Assert.True(h.Find("CloudBox").activeSelf);
        Assert.False(h.Find("TitleCanvas").activeSelf);
        Assert.True(h.Tap("SubMenuBackBtn"));
        h.Wait(1);
        Assert.True(h.Find("TitleCanvas").activeSelf);
        Assert.False(h.Find("HelpPanel").activeSelf);
        Assert.Equal(2, CamMainBox.flagNo);
        Assert.Equal(new Vector3(0, 6, -6), h.Find("Pivot").transform.localPosition);
        Play.NoErrors();
    }

    [Fact]
    public void MusicChoicePlaysSavesAndMutesTheNextTitleCall()
    {
        string prefs = Play.NewPrefs();
        var h = Play.Launch(prefs: prefs);
        Assert.True(h.Tap("BtnTitleSetting"));
        h.Wait(1);
        Assert.Equal("soundOn", h.Get<Image>("BtnSound0").sprite.name);
        Assert.True(h.Tap("BtnSound1"));
        Assert.True(h.Get<AudioSource>("sound201").isPlaying);
        Assert.False(h.Get<AudioSource>("sound200").isPlaying);
        Assert.Equal("soundOn", h.Get<Image>("BtnSound1").sprite.name);
        Assert.Equal("soundOff", h.Get<Image>("BtnSound0").sprite.name);
        h.Wait(19);
        // The lyric line appears 19 seconds into track 201.
        Assert.Equal("いつものように", h.Text("KashiText"));
        Assert.True(h.Tap("BtnSound9"));
        Assert.False(h.Get<AudioSource>("sound201").isPlaying);
        Assert.Equal(9, Stc.soundBgmFlag);
        // Leaving settings writes the choice to the save machine and to the title-call key.
        Assert.True(h.Tap("SubMenuBackBtn"));
        Assert.Equal(9, h.FsmInt("SaveFSM", "sqSoundBgm"));
        Assert.Equal(2, h.FsmInt("SaveFSM", "sqPlayKey"));
        Assert.Equal(9, PlayerPrefs.GetInt("TitleCallSoundKey"));
        Play.NoErrors();

        // A launch with the same prefs and music choice 9 skips the title call.
        Play.Launch(prefs: prefs);
        Assert.False(Play.Printed("sound: sound128"));
    }

    [Fact]
    public void RankingListsTheBestRoundsAndDeletesThem()
    {
        var h = Play.Launch();
        Assert.True(h.Tap("BtnTitleRanking"));
        h.Wait(1);
        Assert.Equal("-", h.Text("Rank1Title"));
        // The delete button is hidden while the board is empty and reappears only once there is a
        // score.
        Assert.False(h.OnScreen(h.Find("BtnDeleteRanking")));
        Assert.True(h.Tap("SubMenuBackBtn"));
        h.Wait(1);
        h.Round("猫");
        int score = Stc.nowScore;
        h.BackToTitle();
        Assert.True(h.Tap("BtnTitleRanking"));
        h.Wait(1);
        Assert.Equal("猫の話", h.Text("Rank1Title"));
        Assert.Equal(Stc.seizonritsu.ToString(), h.Text("Rank1Seizon"));
        Assert.Equal(score.ToString(), h.Text("Rank1Score"));
        Assert.True(h.Tap("BtnDeleteRanking"));
        // Declining the delete keeps the board unchanged.
        Assert.True(h.Tap("BtnDeleteNo"));
        Assert.Equal("猫の話", Stc.scoAryA[0]);
        Assert.True(h.Tap("SubMenuBackBtn"));
        h.Wait(1);
        Assert.False(h.OnScreen(h.Find("BtnDeleteRanking")));
        Assert.True(h.Tap("BtnTitleRanking"));
        h.Wait(1);
        Assert.True(h.Tap("BtnDeleteRanking"));
        // Confirming clears the board in Stc and in the save machine, resets the high score to 0,
        // and closes the panel.
        Assert.True(h.Tap("BtnDeleteYes"));
        Assert.Equal("-", h.Text("Rank1Title"));
        Assert.Equal("-", Stc.scoAryA[0]);
        Assert.Equal("-", h.Get<PlayMakerFSM>("SaveFSM").FsmVariables.GetFsmString("sqScore1Name").Value);
        Assert.Equal(0, Stc.nowHighScore);
        Assert.False(h.Find("DeletePanel").activeSelf);
        Play.NoErrors();
    }

    [Fact]
    public void MenuSlidesInAndBackRestoresTheTitle()
    {
        var h = Play.Launch();
        h.Menu();
        foreach (var b in new[] { "InputField", "BtnMenuGo", "BtnMenuBack", "ImgMenuTitle", "BtnMenuGobiA" })
            Assert.True(h.OnScreen(h.Find(b)), b);
        Assert.False(h.OnScreen(h.Find("BtnMenuSubRetry")));
        Assert.False(h.OnScreen(h.Find("BtnMenuSubClear")));
        Assert.All(TitleButtons, b => Assert.False(h.OnScreen(h.Find(b))));
        Assert.Equal(h.Find("MenuKochoPos").transform.position, h.Find("MenuKocho").transform.position);
        Assert.True(Play.Printed("ad: banner 0 shown"));
        Assert.True(Play.Printed("plus button hidden"));
        h.Wait(2);
        // The music is lowered to 0.2 while the menu is open.
        Assert.Equal(0.2f, h.Get<AudioSource>("sound200").volume, 2);
        var bg = h.Find("MenuBgQuad").GetComponent<Renderer>().material;
        Vector2 offset = bg.GetTextureOffset("_MainTex");
        h.Wait(1);
        Assert.NotEqual(offset, bg.GetTextureOffset("_MainTex"));
        Assert.True(h.Tap("BtnMenuBack"));
        h.Wait(1);
        Assert.All(TitleButtons, b => Assert.True(h.OnScreen(h.Find(b))));
        Assert.True(h.Find("TitleLogo").activeSelf);
        Assert.False(h.OnScreen(h.Find("InputField")));
        // Going back returns the menu principal to its fixed title position.
        Assert.Equal(new Vector3(-9.1f, 0.64f, 16.43f), h.Find("MenuKocho").transform.position);
        Assert.True(Play.Printed("plus button shown"));
        Play.NoErrors();
    }

    [Fact]
    public void AdsShowTheWallAdInterstitialAndRewardVideo()
    {
        var h = Play.Launch();
        Assert.True(h.Tap("GameBtn"));
        Assert.True(Play.Printed("ad: wall ad shown"));
        h.ShowDebug();
        Assert.True(h.Tap("BtnOpenInter"));
        Assert.True(Play.Printed("ad: interstitial 1 shown"));
        Assert.True(h.Tap("BtnAdReload"));
        Assert.Equal(2, ADNW_Manager.moveAdKey);
        Assert.True(h.Tap("BtnAdPlay"));
        Assert.True(Play.Printed("ad: reward video COMPLETE"));
        Assert.True(h.Get<AudioSource>("sound129").isPlaying);
        Play.NoErrors();

        // On iPhone the wall-ad button is inactive from launch.
        var iphone = Play.Launch(RuntimePlatform.IPhonePlayer);
        Assert.False(iphone.Find("GameBtn").activeSelf);
    }

    [Fact]
    public void DeveloperPageOpensTheStorePage()
    {
        var h = Play.Launch();
        Assert.True(h.Tap("BtnTitleHelp"));
        h.Wait(1);
        Assert.True(h.Tap("BtnDeveloper"));
        Assert.True(Play.Printed("OpenURL: https://play.google.com/store/apps/developer?id="));
        var editor = Play.Launch(RuntimePlatform.WindowsEditor);
        Assert.True(editor.Tap("BtnTitleHelp"));
        editor.Wait(1);
        Assert.True(editor.Tap("BtnDeveloper"));
        // In the editor the developer page logs a message instead of opening the store.
        Assert.False(Play.Printed("OpenURL"));
        Assert.True(Play.Printed("Unityレビューページ"));
        Play.NoErrors();
    }

    [Fact]
    public void DebugCameraLoopsAndOverlayKeepsTenLines()
    {
        var h = Play.Launch();
        h.ShowDebug();
        Assert.True(h.Tap("BtnAnimeSet"));
        Assert.True(h.Find("TestKochos").activeSelf);
        // The debug camera reaches its three positions at 3.1 s, 6.3 s and 12 s, and is back at
        // the first position by then.
        h.Wait(3.1f);
        Assert.Equal(new Vector3(14, 6, -15), h.MainCamera.transform.localPosition);
        h.Wait(3.2f);
        Assert.Equal(new Vector3(2, 2.5f, 3.9f), h.MainCamera.transform.localPosition);
        h.Wait(5.7f);
        Assert.Equal(new Vector3(14, 6, -15), h.MainCamera.transform.localPosition);
        for (int i = 0; i < 12; i++) MbDebug.Log("line " + i);
        h.Wait(0.1f);
        var lines = GUI.labels.Single().Split('\n', System.StringSplitOptions.RemoveEmptyEntries);
        Assert.Equal(10, lines.Length);
        Assert.StartsWith("000002: line 2", lines[0]);
        Assert.StartsWith("000011: line 11", lines[9]);
        Play.NoErrors();
    }
}
