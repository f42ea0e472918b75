/*
 * Drives rounds until the hero loses and checks what the lost screen offers. MissUntilLost plays
 * with Aim.OverTarget until the lost screen opens, and StartRound with one guard keeps playing
 * until a boss exists, so the loss comes with only the boss left. The tests then check the restart
 * path, when the continue offer and its countdown appear, revival through a rewarded video, and
 * the coins video.
 */
using Xunit;

public class LostTests : GameTest
{
    GunGameLostUI LostUI
    {
        get { return game.gunGameUI.gamingUI.gameLostUI; }
    }

    void MissUntilLost()
    {
        // Fails the test if the lost screen is not active within the limit of 60 given to
        // PlayUntil; one more frame of 1/30 s is then run before the caller asserts.
        Assert.True(Aim.PlayUntil(() => LostUI.gameObject.activeSelf, 60, Aim.OverTarget));
        UnityEngine.EngineLoop.RunFrame(1f / 30);
    }

    /// <summary>
    /// Starts a round; with onlyOneGuard the guard is shot first, so the boss remains.
    /// </summary>
    void StartRound(bool onlyOneGuard)
    {
        StartGame(Debug(2, onlyOneGuard));
        Click("TapStart");
        if (onlyOneGuard)
        {
            Assert.True(Aim.PlayUntil(() => GunActorsMgr.Inst.bossActor != null, 60));
        }
    }

    [Fact]
    public void Level2GuardShootsTheHeroAndRestartGoesBackToTheMenu()
    {
        StartGame(Debug(2, false));
        Click("TapStart");

        MissUntilLost();

        Assert.True(GunActorHero.Inst.isDead);
        string screen = Program.Show();
        Assert.Contains("label LostLevel: 2", screen);
        Assert.Contains("label LostBest: 0", screen);
        Assert.DoesNotContain("Continue", screen);
        Click("Restart");
        Assert.False(LostUI.gameObject.activeSelf);
        screen = Program.Show();
        Assert.Contains("label Level: 2", screen);
        Assert.Contains("TapStart", screen);
        // Restart clears the round: there are no active guards, the hero is back on block 0 and
        // the score is 0.
        Assert.Empty(GunActorsMgr.Inst.activeDogfaceList);
        Assert.Equal(0, GunActorHero.Inst.blockIdx);
        Assert.Equal(0, GunGameInfo.Inst.score);
    }

    [Fact]
    public void TheContinueOfferNeedsAReadyVideoAndNoGuardsLeftOrEightKilled()
    {
        // Three cases run in turn: no ready video, a ready video with guards left, and a ready
        // video with only the boss left. Only the last case shows the continue countdown.
        GoogleADSMgr.Inst.rewardReady = false;
        StartRound(onlyOneGuard: true);
        MissUntilLost();
        Assert.False(LostUI.lostContinueUI.gameObject.activeSelf);
        Assert.False(LostUI.lostResultUI.adsRewardBtn.activeSelf);
        QuitGame();

        GoogleADSMgr.Inst.rewardReady = true;
        StartRound(onlyOneGuard: false);
        MissUntilLost();
        Assert.False(LostUI.lostContinueUI.gameObject.activeSelf);
        QuitGame();

        StartRound(onlyOneGuard: true);
        MissUntilLost();
        // The countdown starts at 4 and drops by one each second. Once it runs out, the offer
        // closes but the lost screen stays.
        Assert.Contains("label CountDown: 4", Program.Show());
        Program.Wait(1);
        Assert.Contains("label CountDown: 3", Program.Show());
        Program.Wait(3);
        Assert.False(LostUI.lostContinueUI.gameObject.activeSelf);
        Assert.True(LostUI.gameObject.activeSelf);
    }

    [Fact]
    public void AWatchedVideoRevivesTheHeroAndAnUnwatchedOneDoesNot()
    {
        StartRound(onlyOneGuard: true);
        MissUntilLost();
        // With rewardResult 0, Continue leaves the hero dead and the lost screen up.
        GoogleADSMgr.Inst.rewardResult = 0;
        Click("Continue");
        Assert.True(LostUI.gameObject.activeSelf);
        Assert.True(GunActorHero.Inst.isDead);

        QuitGame();
        GoogleADSMgr.Inst.rewardResult = 1;
        StartRound(onlyOneGuard: true);
        // The focused enemy is read once the boss exists, so the revived hero must aim at that
        // same boss.
        GunActorDogface boss = GunActorHero.Inst.focusEmemy;
        MissUntilLost();
        UnityEngine.Vector3 diedAt = GunActorHero.Inst.deadLocalPos;
        Click("Continue");
        Assert.False(LostUI.gameObject.activeSelf);
        Assert.False(GunActorHero.Inst.isDead);
        Assert.True(GunActorHero.Inst.isJumpingDown);
        Program.Wait(1);
        Assert.Equal(diedAt, GunActorHero.Inst.actorCtrl.transform.localPosition);
        Assert.True(GunActorHero.Inst.actorCtrl.actorGunCtrl.aimLineRender.gameObject.activeSelf);
        Assert.Same(boss, GunActorHero.Inst.focusEmemy);
    }

    [Fact]
    public void TheCoinsVideoEndsTheRoundWithFortyCoinsSaved()
    {
        StartRound(onlyOneGuard: false);
        MissUntilLost();
        // The coins video adds 40 to money, saves it and returns to the main menu.
        uint before = Data.money;
        Click("LostAdsMoney");
        Assert.False(LostUI.gameObject.activeSelf);
        Assert.True(game.gunGameUI.mainMenu.gameObject.activeSelf);
        Assert.Contains("label Acquired: +40", Program.Show());
        Assert.Equal(before + 40, Data.money);
        Assert.Equal(before + 40, Saved(0));
    }
}
