/*
 * Checks the two save files directly through their managers. For the money save it checks the
 * defaults, a write followed by a reload, and the fallback on a short file. For the sign-in save
 * it checks the reset on a zero-filled file and the round trip of a date and streak.
 */
using System;
using System.IO;
using Xunit;

/// <summary>
/// The save rules, through the save managers alone.
/// </summary>
public class SaveTests : GameTest
{
    static GunAppMoneyMgr LoadMoney()
    {
        var mgr = new GunAppMoneyMgr();
        mgr.OnInit();
        return mgr;
    }

    [Fact]
    public void MoneySaveStartsNewWritesAllAndFallsBackOnAShortFile()
    {
        new GunEventMgr().OnInit();
        GunAppMoneyData data = LoadMoney().data;
        Assert.Equal(285u, data.money);
        Assert.Equal(1u, data.level);
        Assert.True(data.HasGunId(1) && !data.HasGunId(2));
        Assert.True(data.HasSkinId(0) && !data.HasSkinId(1));
        Assert.Equal(1u, data.musicFlag);

        data.SetMoney(500);
        data.SetLevel(4);
        data.AquireGun(7);
        GunAppMoneyMgr.Inst.DoSave();
        string file = Path.Combine(saveDir, "mgun.dat");
        // A full money save is 124 bytes. The 123 zero bytes written below are one byte short, and
        // loading them gives back the default 285 coins.
        Assert.Equal(124, new FileInfo(file).Length);

        data = LoadMoney().data;
        Assert.Equal(500u, data.money);
        Assert.Equal(4u, data.level);
        Assert.True(data.HasGunId(7));

        File.WriteAllBytes(file, new byte[123]);
        Assert.Equal(285u, LoadMoney().data.money);
    }

    [Fact]
    public void SignInSaveNeedsItsHeaderAndReadsBackDateAndStreak()
    {
        string file = Path.Combine(saveDir, "signin.dat");
        // A file of the right length but all zeros loads as a fresh sign-in: today's day with a
        // streak of 0.
        File.WriteAllBytes(file, new byte[128]);
        var mgr = new AppSignInMgr();
        mgr.OnInit();
        DateTime today = DateTime.Now;
        Assert.Equal((uint)today.Day, mgr.data.signInDay);
        Assert.Equal(0u, mgr.data.continuousSingIn);

        mgr.data.ChangeSignIn(2024, 2, 29, 5);
        Assert.Equal(128, new FileInfo(file).Length);
        mgr = new AppSignInMgr();
        mgr.OnInit();
        Assert.Equal(2024u, mgr.data.signInYear);
        Assert.Equal(2u, mgr.data.signInMonth);
        Assert.Equal(29u, mgr.data.signInDay);
        Assert.Equal(5u, mgr.data.continuousSingIn);
    }
}
