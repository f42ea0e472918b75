/*
 * Covers the daily sign-in, the music setting, debug keys, the debug gun, kept progress and the
 * ads test label. The sign-in tests save a day and streak, start again, and then read the sign-in
 * panel and the coins it pays. The day-offset test captures what SignInDayChecker prints and
 * compares the last word of each line.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

public class SettingsTests : GameTest
{
    /// <summary>
    /// Saves a sign-in on the given day with the given streak, then starts again.
    /// </summary>
    void RestartSignedInOn(DateTime day, int streak)
    {
        StartGame();
        AppSignInMgr.Inst.data.ChangeSignIn(day.Year, day.Month, day.Day, streak);
        QuitGame();
        StartGame();
    }

    bool SignInShows
    {
        get { return game.gunGameUI.mainMenu.signInUI.gameObject.activeSelf; }
    }

    [Fact]
    public void SignInFromYesterdayShowsTheNextDayAndPaysItsCoins()
    {
        RestartSignedInOn(DateTime.Now.AddDays(-1), 2);
        Assert.True(SignInShows);
        // A streak of 2 from yesterday makes day 3 today's slot, with days 1 and 2 shown as past.
        Assert.Contains("sign-in today: SignInDay3; past: SignInDay1, SignInDay2", Program.Show());

        // Clicking a past day does nothing. Only today's slot pays, here 35 coins on top of 285.
        Click("SignInDay2");
        Assert.True(SignInShows);
        Click("SignInDay3");
        Assert.False(SignInShows);
        Assert.Equal(285u + 35, Saved(0));
        Assert.Contains("label Acquired: +35", Program.Show());
        Program.Wait(3);
        Assert.False(game.gunGameUI.acquireMoneyUI.gameObject.activeSelf);

        QuitGame();
        StartGame();
        Assert.False(SignInShows);
    }

    [Fact]
    public void TheDoubleButtonPaysTwiceForAWatchedVideoAndOnceOtherwise()
    {
        GoogleADSMgr.Inst.rewardReady = false;
        RestartSignedInOn(DateTime.Now.AddDays(-1), 2);
        // With no video ready, the double button only plays the error sound and the panel stays
        // open.
        Click("SignInDouble");
        Assert.Same(game.audioUI.containerUI.error, game.audioUI.effectSource.lastOneShot);
        Assert.True(SignInShows);

        GoogleADSMgr.Inst.rewardReady = true;
        Program.Wait(0.1f);
        Click("SignInDouble");
        Assert.False(SignInShows);
        // A watched video doubles the pay to 70.
        Assert.Equal(285u + 70, Saved(0));

        QuitGame();
        // Deleting the money save brings coins back to 285. With rewardResult 0, the double button
        // then pays only the single 35.
        File.Delete(Path.Combine(saveDir, "mgun.dat"));
        GoogleADSMgr.Inst.rewardResult = 0;
        RestartSignedInOn(DateTime.Now.AddDays(-1), 2);
        Click("SignInDouble");
        Assert.Equal(285u + 35, Saved(0));
    }

    [Fact]
    public void SavedDatesGiveTheDayOfTheStreak()
    {
        // A sign-in dated today hides the panel. A streak of 7 from yesterday, a two-day gap and a
        // future date each leave the first day item unmasked, and the future date also resets the
        // streak to 1.
        RestartSignedInOn(DateTime.Now, 3);
        Assert.False(SignInShows);
        QuitGame();
        RestartSignedInOn(DateTime.Now.AddDays(-1), 7);
        Assert.False(game.gunGameUI.mainMenu.signInUI.dayItems[0].mask.activeSelf);
        QuitGame();
        RestartSignedInOn(DateTime.Now.AddDays(-2), 4);
        Assert.False(game.gunGameUI.mainMenu.signInUI.dayItems[0].mask.activeSelf);
        QuitGame();
        RestartSignedInOn(DateTime.Now.AddDays(1), 4);
        Assert.False(game.gunGameUI.mainMenu.signInUI.dayItems[0].mask.activeSelf);
        Assert.Equal(1u, AppSignInMgr.Inst.data.continuousSingIn);
    }

    [Fact]
    public void TheDayOffsetCountsMonthAndYearEndsAndLeapFebruary()
    {
        var log = new StringWriter();
        TextWriter console = Console.Out;
        // Console output is redirected to catch what TestFunc prints, and it is restored before
        // the assertion.
        Console.SetOut(log);
        var checker = new SignInDayChecker();
        // Each call passes a later date and then an earlier one, except the last, which swaps
        // them. The expected offsets are 1 across a month end, a year end and a leap February end,
        // then 2 from two days before, 1 across a common February end, and -1 when swapped.
        checker.TestFunc(2018, 8, 1, 2018, 7, 31);
        checker.TestFunc(2019, 1, 1, 2018, 12, 31);
        checker.TestFunc(2020, 3, 1, 2020, 2, 29);
        checker.TestFunc(2020, 3, 1, 2020, 2, 28);
        checker.TestFunc(2021, 3, 1, 2021, 2, 28);
        checker.TestFunc(2018, 8, 2, 2018, 8, 3);
        Console.SetOut(console);
        Assert.Equal(new[] { "1", "1", "1", "2", "1", "-1" },
            log.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim().Split(' ').Last()));
    }

    [Fact]
    public void MusicTurnsOffAndOnAndItsFlagIsSavedWithTheMenu()
    {
        StartGame();
        Click("Setting");
        Assert.Contains("toggle Music: on", Program.Show());
        Click("Music");
        Assert.Contains("music: off", Program.Show());
        Click("SettingBack");
        Assert.DoesNotContain("SettingBack", Program.Show());
        // Toggling music does not save it at once: the flag is only written when the game goes
        // back to the menu.
        Assert.Equal(1u, Saved(24));
        Click("TapStart");
        GunGameEndMgr.Inst.GoToMenu();
        Assert.Equal(0u, Saved(24));
        Click("Setting");
        Click("Music");
        Assert.Contains("music: music", Program.Show());
    }

    [Fact]
    public void DebugKeysSetCoinsAndClimbABlock()
    {
        StartGame();
        // Key A sets coins to 3000. During a round, key M moves the hero up one block.
        Program.Run("key", "A");
        Assert.Contains("label Coins: 3000", Program.Show());
        Click("TapStart");
        Program.Wait(2);
        Assert.Equal(1, GunActorHero.Inst.blockIdx);
        Program.Run("key", "M");
        Program.Wait(2);
        Assert.Equal(2, GunActorHero.Inst.blockIdx);
    }

    [Fact]
    public void TheDebugGunReplacesTheHerosGun()
    {
        StartGame(() =>
        {
            // These are set through StartGame's callback, and the hero then holds gun 48 with 6
            // bullets.
            GunDebugCtrl.Inst.debugOpen = true;
            GunDebugCtrl.Inst.HeroGunId = 48;
        });
        Assert.Equal(48, GunActorHero.Inst.actorGunId);
        Assert.Equal(6, GunActorHero.Inst.gunBulletCount);
    }

    [Fact]
    public void ProgressIsKeptAcrossQuitAndANewStart()
    {
        StartGame();
        Data.SetMoney(1234);
        Data.SetBestScore(56);
        Data.SetLevel(7);
        Data.AquireGun(12);
        Data.SetCurrentGun(12);
        Data.AquireSkin(4);
        Data.SetCurrentSkin(4);
        Data.SetMusicFlag(0);
        GunAppMoneyMgr.Inst.DoSave();
        QuitGame();

        StartGame();
        string menu = Program.Show();
        Assert.Contains("label Coins: 1234", menu);
        Assert.Contains("label Best: BEST: 56", menu);
        Assert.Contains("label Level: 7", menu);
        Assert.Contains("music: off", menu);
        Assert.True(Data.HasGunId(12) && Data.HasSkinId(4));
        Assert.Equal(12, GunActorHero.Inst.actorGunId);
        Assert.Equal("fashionista_b", GunActorHero.Inst.actorCtrl.bodyRender.sprite.name);
    }

    [Fact]
    public void TheAdsTestWidgetShowsReadinessAndTheLastResult()
    {
        StartGame();
        // Before any click the label shows R: -1. Clicking AdsTest changes it to R: 1.
        Assert.Contains("label AdsTestResult: V: True R: -1", Program.Show());
        Click("AdsTest");
        Assert.Contains("label AdsTestResult: V: True R: 1", Program.Show());
    }
}
