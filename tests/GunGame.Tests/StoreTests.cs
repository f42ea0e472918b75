/*
 * Drives the gun store and the outfit store: prices, refusal when coins are short, clicks ignored
 * while an unlock plays out, zone paging and the coins video. OwnedGuns and OwnedOutfits read
 * ownership back from the data. SeedFor finds a seed for Unity's Random so a test can fix which
 * candidate an unlock picks. After each unlock a test waits five or six seconds, and the new item
 * is then owned, selected and saved.
 */
using System.Linq;
using Xunit;

public class StoreTests : GameTest
{
    static int[] OwnedGuns()
    {
        // Flattens every zone's gun ids and keeps the owned ones, in zone order.
        return SceneBuilder.zoneGunIds.SelectMany(ids => ids).Where(Data.HasGunId).ToArray();
    }

    static int[] OwnedOutfits()
    {
        return Enumerable.Range(0, SceneBuilder.cOutfitCount).Where(Data.HasSkinId).ToArray();
    }

    /// <summary>
    /// A seed whose first Random.Range(0, count) gives pick.
    /// </summary>
    static int SeedFor(int count, int pick)
    {
        // Tries seeds 0 to 999 in turn and returns the first whose first Random.Range(0, count)
        // equals pick. The upper bound is exclusive, so pick must lie in 0..count-1, and First
        // throws if no seed matches.
        return Enumerable.Range(0, 1000).First(s =>
        {
            UnityEngine.Random.InitState(s);
            return UnityEngine.Random.Range(0, count) == pick;
        });
    }

    UnityEngine.AudioClip LastSound
    {
        get { return game.audioUI.effectSource.lastOneShot; }
    }

    [Fact]
    public void AGunUnlockTakes300CoinsAndGivesTheHeroANewGun()
    {
        StartGame();
        Program.Run("key", "A");
        // With 3000 coins the gun shop button's scale tween is enabled; with the default 285 it is
        // not.
        Assert.True(game.gunGameUI.mainMenu.btnGunShopUI.tweenScale.enabled);
        Click("GunShop");
        Assert.False(game.gunGameUI.mainMenu.btnTapStart.activeInHierarchy);
        Assert.Contains("guns selected: Gun1; locked: Gun2, Gun3, Gun4, Gun5, Gun6, Gun7, Gun8, Gun9", Program.Show());
        // The unlock takes 300 coins at once, but the gun is only owned after the wait.
        Click("GunStoreUnlock");
        Assert.Equal(2700u, Data.money);
        Program.Wait(5);

        // Single requires exactly one gun besides gun 1. That gun becomes current, is saved and
        // goes into the hero's hands, and the locked list is guns 2 to 9 without it.
        int gun = OwnedGuns().Single(id => id != 1);
        Assert.Equal((uint)gun, Data.currGun);
        Assert.Equal((uint)gun, Saved(12));
        Assert.Equal(1, SavedByte(28 + gun));
        Assert.Equal(2700u, Saved(0));
        Assert.Equal(gun, GunActorHero.Inst.actorGunId);
        string store = Program.Show();
        Assert.Contains("hero sprites: gun gun_" + gun + ",", store);
        Assert.Contains("guns selected: Gun" + gun + "; locked: "
            + string.Join(", ", Enumerable.Range(2, 8).Where(id => id != gun).Select(id => "Gun" + id)), store);
        Assert.Equal(GunDataMgr.Inst.gunDamageMgr.GetGunBulletCount(gun), GunActorHero.Inst.gunBulletCount);

        // Reselecting gun 1 saves it and sets the hero's damage to 3, which matches its info
        // panel.
        Click("Gun1");
        Assert.Equal(1u, Saved(12));
        Assert.Equal(3, GunActorHero.Inst.gunBulletDamage);
        Click("GunInfo1");
        string info = Program.Show();
        Assert.Contains("label GunInfoName: .357 MAGNUM", info);
        Assert.Contains("label GunInfoDamage: 3", info);
        Assert.Contains("label GunInfoBullets: 1", info);
        Click("GunInfoClose");
        Click("GunStoreBack");
        Assert.True(game.gunGameUI.mainMenu.btnTapStart.activeInHierarchy);
        Click("TapStart");
        Assert.Contains("hero sprites: gun gun_1,", Program.Show());
    }

    [Fact]
    public void GunStoreRefusesTooFewCoinsAndClicksOnUnownedGunsOrDuringTheHighlight()
    {
        StartGame();
        Assert.False(game.gunGameUI.mainMenu.btnGunShopUI.tweenScale.enabled);
        Click("GunShop");
        Assert.False(game.gunGameUI.mainMenu.btnGunShopUI.gunStoreUI.btnUnlockUI.tweenScale.enabled);
        // 285 coins are below the 300 price, so the unlock only plays the error sound.
        Click("GunStoreUnlock");
        Assert.Same(game.audioUI.containerUI.error, LastSound);
        Assert.Equal(285u, Data.money);
        Assert.Equal(new[] { 1 }, OwnedGuns());

        Click("Gun2");
        Assert.Equal(1u, Data.currGun);

        Data.SetMoney(600);
        Click("GunStoreUnlock");
        // While the unlock runs, gun 1 opens no info and a second unlock is refused, so 600 drops
        // only to 300.
        Click("Gun1");
        Assert.DoesNotContain("GunInfo1", Program.Show());
        Click("GunStoreUnlock");
        Assert.Same(game.audioUI.containerUI.error, LastSound);
        Assert.Equal(300u, Data.money);
        Program.Wait(6);
        Assert.Equal(2, OwnedGuns().Length);
        Assert.NotEqual(1u, Data.currGun);
        Assert.Equal(300u, Saved(0));
    }

    [Fact]
    public void TheFirstZonesFirstUnlockWithNoExtraStepsGivesItsFifthGun()
    {
        StartGame();
        // Seeding with a first Range(0, 8) of 0 makes this first unlock give gun 5.
        int seed = SeedFor(8, 0);
        Data.SetMoney(300);
        Click("GunShop");
        UnityEngine.Random.InitState(seed);
        Click("GunStoreUnlock");
        Program.Wait(5);
        Assert.Equal(new[] { 1, 5 }, OwnedGuns());
        Assert.Equal(5u, Data.currGun);
    }

    [Fact]
    public void ZonesOpenInOrderAndTheNewEmptyZoneShowsFirst()
    {
        StartGame();
        Click("GunShop");
        string screen = Program.Show();
        Assert.DoesNotContain("ZoneRight", screen);
        Assert.DoesNotContain("Gun11", screen);
        Click("GunStoreBack");

        // Owning every first-zone gun makes the next unlock open the second zone, which shows
        // first with Gun11. ZoneLeft pages back to the first zone and ZoneRight forward again, and
        // no Gun40 appears.
        foreach (int id in SceneBuilder.zoneGunIds[0])
        {
            Data.AquireGun(id);
        }
        Click("GunShop");
        Data.SetMoney(300);
        Click("GunStoreUnlock");
        screen = Program.Show();
        Assert.Contains("Gun11", screen);
        Assert.Contains("ZoneLeft", screen);
        Assert.DoesNotContain("ZoneRight", screen);
        Click("ZoneLeft");
        screen = Program.Show();
        Assert.Contains("Gun1,", screen);
        Assert.Contains("ZoneRight", screen);
        Assert.DoesNotContain("ZoneLeft", screen);
        Click("ZoneRight");
        Assert.DoesNotContain("Gun40", Program.Show());
        // The cycle paid for before paging away grants its gun.
        Assert.Single(OwnedGuns(), id => id > 10);
        // 300 coins minus the unlock price leaves 0 saved.
        Assert.Equal(0u, Saved(0));
    }

    [Fact]
    public void TheCoinsVideoInTheStoreAddsFortySaved()
    {
        StartGame();
        Click("GunShop");
        Click("GunStoreAdsMoney");
        Assert.Equal(325u, Data.money);
        Assert.Equal(325u, Saved(0));
        Assert.Contains("label Acquired: +40", Program.Show());
    }

    [Fact]
    public void AnOutfitUnlockTakes200CoinsAndDressesTheHero()
    {
        StartGame();
        Program.Run("key", "A");
        Click("Outfits");
        Click("OutfitUnlock");
        // The outfit unlock takes 200 of the 3000 coins.
        Assert.Equal(2800u, Data.money);
        Program.Wait(5);

        int skin = OwnedOutfits().Single(id => id != 0);
        Assert.Equal((uint)skin, Data.currSkin);
        Assert.Equal((uint)skin, Saved(16));
        Assert.Equal(2800u, Saved(0));
        string store = Program.Show();
        Assert.Contains("outfits selected: Outfit" + skin + ";", store);
        Assert.Contains("body " + GunDataMgr.Inst.outfitData.GetBody(skin) + ", head " + GunDataMgr.Inst.outfitData.GetHead(skin), store);

        Click("Outfit0");
        Assert.Equal(0u, Saved(16));
        Assert.Contains("outfits selected: Outfit0; locked: " + string.Join(", ", Enumerable.Range(1, 8)
            .Where(id => id != skin).Select(id => "Outfit" + id)), Program.Show());
        Assert.Contains("body back, head back", Program.Show());
        Click("OutfitBack");
        Assert.True(game.gunGameUI.mainMenu.btnTapStart.activeInHierarchy);
    }

    [Fact]
    public void OfTwoUnownedOutfitsTheLastCanBeWon()
    {
        StartGame();
        // Owning every outfit but the last two leaves two candidates. A seed whose first Range(0,
        // 2) gives 1 makes the unlock give the last outfit.
        for (int i = 0; i < SceneBuilder.cOutfitCount - 2; i++)
        {
            Data.AquireSkin(i);
        }
        int seed = SeedFor(2, 1);
        Data.SetMoney(200);
        Click("Outfits");
        UnityEngine.Random.InitState(seed);
        Click("OutfitUnlock");
        Program.Wait(5);
        Assert.Equal((uint)SceneBuilder.cOutfitCount - 1, Data.currSkin);
    }

    [Fact]
    public void OutfitStoreRefusesTooFewCoinsAndIgnoresClicksUntilItHidesUnlock()
    {
        StartGame();
        Data.SetMoney(199);
        Click("Outfits");
        // 199 coins are one short of 200, so the unlock is refused, and an unowned outfit cannot
        // be selected.
        Click("OutfitUnlock");
        Assert.Same(game.audioUI.containerUI.error, LastSound);
        Assert.Equal(199u, Data.money);
        Click("Outfit3");
        Assert.Equal(0u, Data.currSkin);

        Data.SetMoney(400);
        // During the unlock, selecting outfit 0 and a second unlock are both refused, so 400 drops
        // only to 200.
        Click("OutfitUnlock");
        Click("Outfit0");
        Click("OutfitUnlock");
        Assert.Same(game.audioUI.containerUI.error, LastSound);
        Program.Wait(6);
        Assert.NotEqual(0u, Data.currSkin);
        Assert.Equal(200u, Saved(0));

        // Once every outfit is owned, the reopened store no longer offers an unlock.
        for (int i = 0; i < SceneBuilder.cOutfitCount; i++)
        {
            Data.AquireSkin(i);
        }
        Click("OutfitClose");
        Click("Outfits");
        Assert.DoesNotContain("OutfitUnlock", Program.Show());
    }
}
