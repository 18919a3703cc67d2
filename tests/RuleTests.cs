/*
 * Checks the branches where nothing should happen: drops away from the outline, buttons tapped out
 * of order, ad fallbacks, store links blocked by the exit dialog, and a crack with no particles of
 * its own.
 */
using UnityEngine;
using Xunit;
using static Play;

// The rules, branches and error paths that the game rests on.
public class RuleTests
{
    [Fact]
    public void ItemsLetGoAwayFromTheirOutlineGoBack()
    {
        Lay("scene2");
        // Dropped at (0, 0), cheese1 is outside its outline, so it goes back to (-5, 2.5) and
        // keeps distance_formula to be dragged again.
        Run("wait 1.5", "tap dhakan", "wait 1", "drag cheese1 0 0");
        At(-5f, 2.5f, "cheese1");
        Assert.Equal(0f, Sprite("cheese1a").color.a);
        Assert.NotNull(Find("cheese1").GetComponent<distance_formula>());

        Lay("scene5");
        Run("wait 5.5", "drag pack1 4 1");
        At(-2.62f, -1.33f, "pack1");
        Assert.Equal(0f, Sprite("pack1a").color.a);
        Assert.Equal(0f, Sprite("Arrow").color.a);
        Assert.Equal(0, Sprite("pack1").SortingOrder);
        Assert.NotNull(Find("pack1").GetComponent<distance_formula2>());
        // Without a placed pack, pack2 has not been set moving, so it has no iTween.
        Assert.Null(Find("pack2").GetComponent<iTween>());
    }

    [Fact]
    public void ButtonsPressedOutOfTurnDoNothing()
    {
        Lay("scene3");
        // Holder and gree are tapped before red, so they keep empty sprite names and the noodles
        // do not start; red alone then turns to "lon".
        Run("wait 1", "drag bowl2 1.5 -1", "wait 7.5", "tap holder", "tap gree", "wait 1");
        Assert.Equal("", Sprite("holder").spriteName + Sprite("gree").spriteName);
        Assert.False(Find("noodles").GetComponent<tk2dSpriteAnimator>().Playing);
        Run("tap red");
        Assert.Equal("lon", Sprite("red").spriteName);

        Lay("scene4");
        Run("wait 1", "tap holder", "tap gree", "wait 1");
        At(1f, -1.64f, "ndl1");
        Assert.Equal("", Sprite("gree").spriteName);
    }

    [Fact]
    public void UnityAdFallsBackToAdmobAndOnlyGame2DRequestsAreChildDirected()
    {
        TsAdsManager.FirstTimeFlag = false;
        var started = Ads("GameGenre=Game3D PSUnityID=");
        Assert.Contains("AdMob interstitial interstitial requested, not child-directed", started);
        Assert.Contains("AdMob banner banner shown at the top", started);
        Assert.Equal(new[] { "AdMob interstitial interstitial shown" }, Lines(Run("call TsAdsManager.ShowUnityAd")));
    }

    [Fact]
    public void StoreLinksOpenNothingWhileTheExitDialogIsUpAndEachAccountHasItsSearch()
    {
        var searches = new System.Collections.Generic.List<string>();
        foreach (var account in System.Enum.GetNames(typeof(AccountName)))
        {
            TsAdsManager.FirstTimeFlag = false;
            Ads("GameAccount=" + account);
            searches.AddRange(Lines(Run("call TsAdsManager.LoadMoreFun")));
        }
        // Each of the seven AccountName values gives its own search line.
        Assert.Equal(7, new System.Collections.Generic.HashSet<string>(searches).Count);
        GameManager.Instance.b_ExitDialogEnable = true;
        // The exit-dialog flag is reset in finally because GameManager keeps its state for the
        // rest of the run.
        try { Assert.Empty(Lines(Run("call TsAdsManager.RateUs", "call TsAdsManager.LoadMoreFun"))); }
        finally { GameManager.Instance.b_ExitDialogEnable = false; }
    }

    [Fact]
    public void ACrackWithoutParticlesOfItsOwnIsOnlyDestroyed()
    {
        var output = Run("load cracks", "put wall 0 0 CollisionScript Collider2D", "put crack12 0 0 Collider2D",
            "put crackParticle1 0 0 ParticleSystem", "hit wall crack12");
        Assert.Null(Find("crack12"));
        Assert.False(Find("crackParticle1").GetComponent<ParticleSystem>().isPlaying);
        // Engine.Report writes the type name of any thrown exception, so the word "Exception" in
        // the output would show that a call threw.
        Assert.DoesNotContain("Exception", output);
    }
}
