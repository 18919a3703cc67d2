/*
 * Plays each scene through the host's commands and checks the result. Lay sets up a scene; Run
 * feeds it commands and returns the written output. The tests then check positions to two decimals
 * with At, sprite alpha, sprite names, animator state and lines of output. The engine and game
 * managers keep their state across tests, which therefore do not run in parallel.
 */
using UnityEngine;
using Xunit;
using static Play;

// One test for each thing the game does, each through the scenes as the host example lays them.
public class GameTests
{
    [Fact]
    public void Scene2MilkIsPouredMixedAndTheBatterGoesToTheMachine()
    {
        Lay("scene2");
        // The waits give the scene's timed steps the time to run before the next action and before
        // the checks.
        Run("wait 1.5", "drag milkjug 1 0", "wait 11");
        At(2.11f, -1.18f, "mlayer");
        At(4.23f, 0f, "tk2dCamera");
        // Alpha 1 means Arrow1 is now fully shown, pointing to the next step.
        Assert.Equal(1f, Sprite("Arrow1").color.a);
        Run("drag bowl1 7 0", "wait 6");
        At(3.9f, -2f, "next");
        Assert.True(Find("pa").GetComponent<AudioSource>().isPlaying);
        // The host writes a "level ... loaded" line when the next scene replaces this one.
        Assert.Contains("level scene3 loaded", Run("tap next"));
    }

    [Fact]
    public void Scene2LidCheesesFlourAndEggsBringTheMilkJugBack()
    {
        Lay("scene2");
        Run("wait 1.5", "tap dhakan", "wait 1",
            "drag cheese1 1.88 -0.6", "wait 0.5", "drag cheese2 2.7 -0.8", "wait 0.5", "drag cheese3 1.41 -0.75", "wait 2",
            "drag spoon 2 0.5", "wait 1");
        // After all three cheeses are dropped, each outline sprite is shown at alpha 1.
        Assert.Equal(new[] { 1f, 1f, 1f }, new[] { Sprite("cheese1a").color.a, Sprite("cheese2a").color.a, Sprite("cheese3a").color.a });
        Assert.True(Find("flourpart").GetComponent<ParticleSystem>().isPlaying);
        Run("wait 3.5", "drag egg1 1.9 0.5", "wait 3", "drag egg2 1.9 0.5", "wait 4");
        Assert.Equal(1f, Sprite("egb").color.a);
        At(-9f, -1.94f, "eggbowl");
        // When the eggs are done, the milk jug has its Drag component again, so it can be used
        // next.
        Assert.NotNull(Find("milkjug").GetComponent<Drag>());
    }

    [Fact]
    public void Scene3MachineMakesNoodlesThatArePutInPlace()
    {
        Lay("scene3");
        // The interstitial is shown within the first second of the scene, with the ad unit id
        // written in the line.
        Assert.Contains("AdMob interstitial ca-app-pub-0000000000000000/2222222222 shown", Run("wait 1"));
        Run("drag bowl2 1.5 -1", "wait 7.5", "tap red", "tap gree", "tap holder", "wait 2");
        // The buttons are tapped in order red, gree, holder; then the noodle animator plays until
        // holder is tapped a second time.
        Assert.True(Find("noodles").GetComponent<tk2dSpriteAnimator>().Playing);
        Run("wait 3.5", "tap holder", "wait 3");
        Assert.False(Find("noodles").GetComponent<tk2dSpriteAnimator>().Playing);
        At(19f, 0f, "tk2dCamera");
        Run("drag noodles1 21.36 -1.45", "wait 0.5", "drag noodles2 21.36 -1.2", "wait 3");
        Assert.Equal(1f, Sprite("noodles2a").color.a);
        At(22f, 0.5f, "next");
        Assert.Contains("level scene4 loaded", Run("tap next"));
    }

    [Fact]
    public void Scene4PacksTheNoodlesAndShowsAUnityAd()
    {
        Lay("scene4");
        Run("wait 1", "tap red", "tap gree", "tap holder", "wait 5.5");
        // After the three taps, holder's sprite name becomes "hon".
        Assert.Equal("hon", Sprite("holder").spriteName);
        var played = Run("tap red1", "wait 30");
        At(13f, -1.13f, "pack1");
        At(9f, -1.13f, "pack3");
        At(12f, -2.6f, "next");
        Assert.Contains("Unity Ads: video ad shown for game 1000001", played);
        Assert.Contains("level scene5 loaded", Run("tap next"));
    }

    [Fact]
    public void Scene5PacksGoIntoTheBoxAndTheTruckTakesIt()
    {
        Lay("scene5");
        Run("wait 5.5", "drag pack1 2.35 -1.4", "wait 5.5", "drag pack2 2.75 -1.4", "wait 5.5", "drag pack3 3.15 -1.4", "wait 0.5");
        // After the three packs are placed, the box button is enabled and Arrow1 points to it.
        Assert.True(Find("box").GetComponent<tk2dButton>().enabled);
        Assert.Equal(1f, Sprite("Arrow1").color.a);
        Run("tap box", "wait 3.5");
        Assert.Equal("box pack", Sprite("box").spriteName);
        Assert.False(Find("belt").GetComponent<tk2dSpriteAnimator>().Playing);
        Run("drag box 5.6 1", "wait 4.5");
        At(7.84f, 0f, "box");
        Assert.Contains("level scene6 loaded", Run("tap next"));
    }

    [Fact]
    public void AdsManagerStartsTheAdsOnceAndShowsThem()
    {
        // Resetting FirstTimeFlag lets the next ads manager start the ads again for this test.
        TsAdsManager.FirstTimeFlag = false;
        var started = Ads("BannerPosition=Top GameGenre=Game2D PSUnityID=77");
        Assert.Equal(new[] {
            "AdMob banner banner requested, child-directed",
            "AdMob banner banner shown at the top",
            "AdMob interstitial interstitial requested, child-directed",
            "Chartboost interstitial cached at Default" }, Lines(started));
        // A second manager writes nothing, even with a bottom banner, because the ads are already
        // started; the banner stays at the top.
        Assert.Empty(Lines(Ads("BannerPosition=Bottom")));
        Assert.Equal(new[] {
            "AdMob interstitial interstitial shown",
            "Unity Ads: video ad shown for game 77",
            "Chartboost interstitial shown at Default",
            "AdMob banner banner hidden",
            "AdMob banner banner shown at the top" }, Lines(Run(
            "call TsAdsManager.ShowAdmobInterstitial", "call TsAdsManager.ShowUnityAd", "call TsAdsManager.ShowChartboost",
            "call TsAdsManager.HideAdmob", "call TsAdsManager.VisibleAdmob")));
    }

    [Fact]
    public void RateUsAndMoreGamesOpenTheStore()
    {
        TsAdsManager.FirstTimeFlag = false;
        Ads("GameAccount=BrameFen");
        // The store link is built from the GooglePackage setting passed by Ads.
        Assert.Contains("OpenURL market://details?id=com.example.noodles", Run("call TsAdsManager.RateUs"));
        Assert.Contains("OpenURL market://search?q=pub:Example Publisher C", Run("call TsAdsManager.LoadMoreFun"));
    }

    [Fact]
    public void DragShowsTheArrowAndPutsTheItemBackWhenLetGoOutside()
    {
        Lay("scene2");
        Run("wait 1.5");
        var jug = Find("milkjug");
        // Press only marks the jug; the Frame call delivers OnMouseDown, and after that each frame
        // sends OnMouseDrag.
        Engine.Press(jug);
        Engine.Frame();
        var scale = jug.transform.localScale.x;
        Run("wait 0.2");
        // The scale does not change while the jug is held.
        Assert.Equal(scale, jug.transform.localScale.x);
        Assert.Equal(1f, Sprite("Arrow").color.a);
        Assert.Equal(300, Sprite("milkjug").SortingOrder);
        // The jug is let go far from its outline, so it goes back to its start and to sorting
        // order 0.
        Run("drag milkjug -5 2");
        At(-2.93f, -2f, "milkjug");
        Assert.Equal(0, Sprite("milkjug").SortingOrder);
        Run("wait 0.2");
        // After release the jug changes scale again.
        Assert.NotEqual(scale, jug.transform.localScale.x);
    }

    [Fact]
    public void EffectsMoveScaleSpinAndScroll()
    {
        // Start runs only on a frame after the object is put in place, so the first short wait
        // gives every effect its Start before the half-second that is measured.
        Run("load effects", "put tk2dCamera 0 0 Camera", "put down 0 0 DownArrowEffect", "put left 0 0 LeftArrowEffect",
            "put pulse 0 0 ScaleBtnEffect", "put spin 0 0 LoopRotate", "put turn 0 0 Rotation", "put scroll 0 0 ScrollScript",
            "put collision 0 0 ParticleSystem", "put partical1 0 0 ParticleSystem", "put bg 0 0 Renderer bgScrollling speed=0.5",
            "wait 0.0333", "wait 0.5");
        At(0f, -0.2f, "down");
        At(0.2f, 0f, "left");
        Assert.Equal(1.1f, Find("pulse").transform.localScale.x, 2);
        Assert.Equal(-22.5f, Find("spin").transform.eulerAngles.z, 1);
        Assert.Equal(-5f, Find("turn").transform.eulerAngles.z, 1);
        At(-1.6f, 0f, "scroll");
        var material = Find("bg").GetComponent<Renderer>().sharedMaterial;
        // The texture offset follows Repeat(time × speed, 1) with the speed=0.5 given to
        // bgScrollling.
        Assert.Equal(Mathf.Repeat(Time.time * 0.5f, 1f), material.GetTextureOffset("_MainTex").x, 3);
        Assert.True(Find("partical1").GetComponent<ParticleSystem>().isPlaying);
        Run("wait 0.5");
        At(0f, 0f, "down");
        Find("bg").GetComponent<bgScrollling>().enabled = false;
        // The test expects disabling bgScrollling to set the offset back to 0.
        Assert.Equal(0f, material.GetTextureOffset("_MainTex").x);
    }

    [Fact]
    public void CrackEnteringTheTriggerIsDestroyedAndItsParticlesPlay()
    {
        // The hit sends crack2 into the wall's trigger; the crack is gone afterwards and
        // crackParticle5 plays.
        Run("load cracks", "put wall 0 0 CollisionScript Collider2D", "put crack2 0 0 Collider2D",
            "put crackParticle3 0 0 ParticleSystem", "put crackParticle4 0 0 ParticleSystem", "put crackParticle5 0 0 ParticleSystem",
            "hit wall crack2");
        Assert.Null(Find("crack2"));
        Assert.True(Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying);
    }
}
