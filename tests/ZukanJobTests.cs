using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The collection book.</summary>
public class ZukanJobTests : PlayTests
{
    [Fact]
    public void BookShowsEarnedRanksAndTheRareCarousels()
    {
        var h = Play.Launch();
        h.Round("宿題");
        int rank = Stc.rankNo;
        h.BackToTitle();
        Assert.True(h.Tap("BtnTitleZukan"));
        Assert.False(h.Find("TitleCanvas").activeSelf);
        h.Wait(1.5f);
        Assert.True(h.Find("ZukanRanks").activeSelf);
        // An earned rank shows its name and the sprite kc(100 + rank), so rank 3 uses kc103. The
        // unearned top rank shows ？？？.
        Assert.Equal(Stc.kochoRankAry[rank], h.Text("RankZoName" + rank.ToString("00")));
        Assert.Equal("kc" + (100 + rank), h.Get<UnityEngine.UI.Image>("RankZo" + rank.ToString("00")).sprite.name);
        Assert.Equal("？？？", h.Text("RankZoName15"));
        Assert.Equal("人気の校長を目指そう！", h.Text("ZukanTitleText"));
        Assert.True(h.Tap("ZukanSelectSeizon"));
        h.Wait(0.5f);
        Assert.True(h.Find("ZukanSeizon").activeSelf);
        Assert.Equal(1f, h.Get<UnityEngine.UI.Text>("SeizonText5").color.r);
        Assert.Equal(0.7f, h.Get<UnityEngine.UI.Text>("SeizonText0").color.r);
        Assert.True(h.Tap("ZukanSelectSeto"));
        h.Wait(0.5f);
        Assert.Equal(10, h.Find("RareSetoBox").transform.childCount);
        Assert.Equal("No.1 ？？？", h.Text("SetoNameText"));
        // A drag of 112 units moves the carousel one entry.
        Assert.True(h.Drag("SetoScrollContent", -112));
        h.Wait(0.5f);
        Assert.Equal("No.2 夏セーラー服女子", h.Text("SetoNameText"));
        Assert.True(h.Tap("ZukanBackBtn"));
        // Leaving the book shows interstitial 0 and destroys the carousel's children.
        Assert.True(Play.Printed("ad: interstitial 0 shown"));
        h.Wait(1.5f);
        Assert.True(h.Find("TitleCanvas").activeSelf);
        Assert.True(h.Find("CamBox").activeSelf);
        Assert.Equal(0, h.Find("RareSetoBox").transform.childCount);
        Play.NoErrors();
    }

    [Fact]
    public void RarePrincipalHintShowsAfterTheVideo()
    {
        var h = Play.Launch();
        // Waiting lets the movie ad key reach 2, so the hint video can play.
        h.Wait(30);
        Assert.True(h.Tap("BtnTitleZukan"));
        h.Wait(1.5f);
        Assert.True(h.Tap("ZukanSelectKocho"));
        h.Wait(0.5f);
        Assert.Equal("No.1 ？？？", h.Text("KochoNameText"));
        Assert.True(h.Tap("RareKochoHintBtn"));
        Assert.True(h.Find("MoveAlert1").activeSelf);
        Assert.True(h.Tap("AlertYes1"));
        Assert.Equal("クリスマスの夜に来る人", h.Text("KochoHintText"));
        // The watched hint is recorded as 1 in slot 0, and its button is then hidden.
        Assert.Equal(1, RareKochoObj.zukanKochoHintAry[0]);
        Assert.False(h.OnScreen(h.Find("RareKochoHintBtn")));
        // A later video from the debug object, with no locked principal focused, throws nothing.
        Assert.True(h.Tap("ZukanBackBtn"));
        h.Wait(1.5f);
        h.ShowDebug();
        Assert.True(h.Tap("BtnAdPlay"));
        Assert.Equal(2, Play.Count("ad: reward video COMPLETE"));
        Play.NoErrors();
    }
}
