// The host's part of Unity's scene file, which is not written: it builds in code every object the
// scripts reach through their public fields and wires them as the scene would. Data only; all the
// logic is the scripts'.
using System.Linq;
using UnityEngine;
using UnityEngine.U2D;

public static class SceneBuilder
{
    /// <summary>
    /// Gun ids per store zone: zone 0 holds 9 items, zone 1 holds 7 and zone 2 holds 9. Each id
    /// becomes an item named Gun plus the id, so a repeated id would give two items one name, and
    /// Program.Click reaches only the first.
    /// </summary>
    public static readonly int[][] zoneGunIds =
    {
        new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
        new[] { 11, 12, 13, 15, 16, 17, 18 },
        new[] { 40, 41, 42, 43, 44, 45, 46, 47, 48 },
    };
    /// <summary>
    /// One outfit item per skin id, from 0 to 8, named Outfit0 to Outfit8.
    /// </summary>
    public const int cOutfitCount = 9;
    /// <summary>
    /// The bullet pool, Bullet0 to Bullet7, each with its own SpriteRenderer.
    /// </summary>
    const int cBulletCount = 8;

    /// <summary>
    /// A null parent leaves the object at the scene root; an object made inactive here stays hidden
    /// until a script shows it.
    /// </summary>
    static GameObject Obj(string name, Transform parent, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// The new() constraint plus AddComponent let one call make a named object carrying a single
    /// component.
    /// </summary>
    static T Add<T>(string name, Transform parent, bool active = true) where T : Component, new()
    {
        return Obj(name, parent, active).AddComponent<T>();
    }

    static UILabel Label(string name, Transform parent)
    {
        return Add<UILabel>(name, parent);
    }

    static UISprite Sprite(string name, Transform parent, bool active = true)
    {
        return Add<UISprite>(name, parent, active);
    }

    /// <summary>
    /// Each call makes a separate money panel with its own Coins label; Build makes five of them,
    /// for the main menu, gun store, sign-in, outfit store and game screen.
    /// </summary>
    static GunGameMoneyUI Money(Transform parent)
    {
        GunGameMoneyUI money = Add<GunGameMoneyUI>("Money", parent);
        money.moneyLabel = Label("Coins", money.transform);
        return money;
    }

    /// <summary>
    /// Like Money, each call makes its own Level label; the main menu and the no-boss bar each get
    /// one.
    /// </summary>
    static GunGameLevelUI Level(Transform parent)
    {
        GunGameLevelUI level = Add<GunGameLevelUI>("LevelUI", parent);
        level.levelLable = Label("Level", level.transform);
        return level;
    }

    /// <summary>
    /// Builds the scene as Unity would load it. EngineLoop.FinishLoading then wakes it.
    /// </summary>
    public static GunGameCtrl Build()
    {
        // The game object sits at the root, and most of the scene hangs under its transform.
        GunGameCtrl game = Add<GunGameCtrl>("GunGame", null);
        Transform root = game.transform;

        // These four stand apart at the root; their Inst stays null until FinishLoading wakes
        // them, and StairCtrl makes its blocks only then.
        Add<StairCtrl>("Stairs", null);
        Add<GunDebugCtrl>("GunDebug", null);
        Add<ActorAimCurveCtrl>("ActorCurves", null);
        Add<CurveGunShootCtrl>("GunShootCurves", null);

        // An orthographic size of 16 makes the view 32 units tall; the camera sits 6 up and 10
        // back on z.
        Camera camera = Add<Camera>("MainCamera", root);
        camera.orthographicSize = 16;
        camera.transform.localPosition = new Vector3(0, 6, -10);
        // GunCameraCtrl lives on the camera's own object, not on a child.
        game.cameraCtrl = camera.gameObject.AddComponent<GunCameraCtrl>();

        game.gunAtlasCtrl = Add<GunSpriteAtlasCtrl>("Atlas", root);
        // The atlas starts empty.
        game.gunAtlasCtrl.gunmenAtlas = new SpriteAtlas();
        game.gunOperCtrl = Add<GunOperCtrl>("Oper", root);

        game.bulletsMgrCtrl = Add<GunBulletsMgrCtrl>("Bullets", root);
        game.bulletsMgrCtrl.bullets = Enumerable.Range(0, cBulletCount).Select(i =>
        {
            GunBulletCtrl bullet = Add<GunBulletCtrl>("Bullet" + i, game.bulletsMgrCtrl.transform);
            bullet.bulletRender = bullet.gameObject.AddComponent<SpriteRenderer>();
            return bullet;
        }).ToArray();

        BuildActors(game, root);

        // The door light is built hidden, and the same object goes to GunEnvCtrl, so OnUI_Reset
        // turns off what ShowDoorLight turns on.
        GunDoorLightCtrl door = Add<GunDoorLightCtrl>("DoorLight", root);
        door.doorLight = Obj("Light", door.transform, false);
        door.doorLight.AddComponent<SpriteRenderer>();
        game.envCtrl = Add<GunEnvCtrl>("Env", root);
        game.envCtrl.doorLight = door.doorLight;

        // Both sources sit on one object: the first for effects, the second for the music
        // GameAudioMgr loops through its sustain player.
        game.audioUI = Add<GameAudioUI>("Audio", root);
        game.audioUI.effectSource = game.audioUI.gameObject.AddComponent<AudioSource>();
        game.audioUI.musicSource = game.audioUI.gameObject.AddComponent<AudioSource>();
        GameAudioContainerUI clips = game.audioUI.gameObject.AddComponent<GameAudioContainerUI>();
        // Reflection gives every public AudioClip field a clip named after that field, so show
        // prints music while the music plays; the array field does not match the AudioClip type
        // and is filled next.
        foreach (var field in typeof(GameAudioContainerUI).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
        {
            field.SetValue(clips, new AudioClip { name = field.Name });
        }
        // Two entrance lines, so PlayVoiceBossAppear takes only 0 or 1.
        clips.voiceBossAppear = new[] { new AudioClip { name = "voiceBossAppear" }, new AudioClip { name = "voiceBossAppear2" } };
        game.audioUI.containerUI = clips;

        game.gunGameUI = BuildUI(root);
        return game;
    }

    /// <summary>
    /// The actor prefab (a template that never runs), the hero copied from it and the enemies'
    /// holder, which copies it for the guards and the boss.
    /// </summary>
    static void BuildActors(GunGameCtrl game, Transform root)
    {
        // The prefab is made inactive at the root, with body, head and gun renderers as children;
        // the body and gun also carry the controllers that show them again.
        GunActorCtrl prefab = Add<GunActorCtrl>("Actor", null, false);
        prefab.bodyRender = Add<SpriteRenderer>("Body", prefab.transform);
        prefab.actorBodyCtrl = prefab.bodyRender.gameObject.AddComponent<ActorBodyCtrl>();
        prefab.headRender = Add<SpriteRenderer>("Head", prefab.transform);
        prefab.gunRender = Add<SpriteRenderer>("Gun", prefab.transform);
        ActorGunCtrl gun = prefab.gunRender.gameObject.AddComponent<ActorGunCtrl>();
        prefab.actorGunCtrl = gun;
        // The shoot point's x axis runs along the barrel, the gun's +y.
        gun.shootPoint = Obj("ShootPoint", gun.transform);
        gun.shootPoint.transform.localEulerAngles = new Vector3(0, 0, 90);
        // The aim line and muzzle flash are children of the shoot point, so they turn with it
        // along the barrel.
        gun.aimLineRender = Add<SpriteRenderer>("AimLine", gun.shootPoint.transform);
        gun.shootEffectCtrl = Add<GunShootEffectCtrl>("MuzzleFlash", gun.shootPoint.transform);
        gun.shootEffectCtrl.effectRender = gun.shootEffectCtrl.gameObject.AddComponent<SpriteRenderer>();
        // The flash grows from half to full size along a straight curve from 0 to 1.
        gun.shootEffectCtrl.fromScale = new Vector3(0.5f, 0.5f, 1);
        gun.shootEffectCtrl.toScale = Vector3.one;
        gun.shootEffectCtrl.curve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));

        game.actorsCtrl = Add<ActorsCtrl>("Actors", root);
        game.actorsCtrl.actorPrefab = prefab.gameObject;
        // Instantiate copies the prefab with its inactive state, so the copy is renamed and
        // parented before SetActive wakes it, while the prefab itself stays hidden.
        GameObject hero = Object.Instantiate(prefab.gameObject);
        hero.name = "Hero";
        hero.transform.SetParent(game.actorsCtrl.transform);
        hero.SetActive(true);
        game.actorsCtrl.heroActorCtrl = hero.GetComponent<GunActorCtrl>();
        // The enemies' holder gets a link back to ActorsCtrl, where actorPrefab is kept.
        game.actorsCtrl.enemyActorsCtrl = Add<EnemyActorsCtrl>("Enemies", game.actorsCtrl.transform);
        game.actorsCtrl.enemyActorsCtrl.actorsCtrl = game.actorsCtrl;
    }

    static GunGameUI BuildUI(Transform root)
    {
        // The main menu and the ads test panel start shown; the game screen and the money reward
        // panel start hidden.
        GunGameUI ui = Add<GunGameUI>("UI", root);
        ui.mainMenu = BuildMainMenu(ui.transform);
        ui.gamingUI = BuildGaming(ui.transform);

        ui.acquireMoneyUI = Add<AcquireMoneyUI>("AcquireMoney", ui.transform, false);
        ui.acquireMoneyUI.btnClose = Obj("AcquireClose", ui.acquireMoneyUI.transform);
        ui.acquireMoneyUI.moneyLabel = Label("Acquired", ui.acquireMoneyUI.transform);

        AdsTestUI adsTest = Add<AdsTestUI>("AdsTest", ui.transform);
        adsTest.resLabel = Label("AdsTestResult", adsTest.transform);
        return ui;
    }

    static GunMainMenuUI BuildMainMenu(Transform parent)
    {
        GunMainMenuUI menu = Add<GunMainMenuUI>("MainMenu", parent);
        Transform t = menu.transform;
        // One BottomBar holds the start, outfits, settings and gun shop buttons, and the same
        // object is handed to both stores.
        GameObject bottomBar = Obj("BottomBar", t);
        menu.btnTapStart = Obj("TapStart", bottomBar.transform);
        menu.btnOutfits = Obj("Outfits", bottomBar.transform);
        menu.btnSetting = Obj("Setting", bottomBar.transform);
        menu.levelUI = Level(t);
        menu.moneyUI = Money(t);
        menu.bestScoreUI = Add<GunBestScoreUI>("BestScore", t);
        menu.bestScoreUI.bestScoreLabel = Label("Best", menu.bestScoreUI.transform);

        menu.btnGunShopUI = Add<GunShopBtnUI>("GunShop", bottomBar.transform);
        // The shop button is its own clickable object and carries its TweenScale.
        menu.btnGunShopUI.btnGunShop = menu.btnGunShopUI.gameObject;
        menu.btnGunShopUI.tweenScale = menu.btnGunShopUI.gameObject.AddComponent<TweenScale>();
        menu.btnGunShopUI.gunStoreUI = BuildGunStore(t, bottomBar);

        // Settings start hidden; the music switch inside is a UIToggle, which Program.Clickables
        // lists whenever it is found.
        menu.settingUI = Add<GunSettingUI>("Settings", t, false);
        menu.settingUI.btnBack = Obj("SettingBack", menu.settingUI.transform);
        menu.settingUI.musicToggle = Add<UIToggle>("Music", menu.settingUI.transform);

        menu.signInUI = BuildSignIn(t);
        menu.outfitUI = BuildOutfitStore(t, bottomBar);
        return menu;
    }

    static GunStoreUI BuildGunStore(Transform parent, GameObject bottomBar)
    {
        // The store starts hidden, with its own money panel and ads money part; the gun info panel
        // inside it also starts hidden.
        GunStoreUI store = Add<GunStoreUI>("GunStore", parent, false);
        Transform t = store.transform;
        store.bottomBar = bottomBar;
        store.btnBack = Obj("GunStoreBack", t);
        store.btnClose2 = Obj("GunStoreClose", t);
        store.moneyUI = Money(t);
        store.adsMoneyUI = Add<GunAcqureMoneyAdsUI>("GunStoreAdsMoney", t);

        store.gunInfoUI = Add<GunInfoUI>("GunInfo", t, false);
        Transform info = store.gunInfoUI.transform;
        store.gunInfoUI.btnClose = Obj("GunInfoClose", info);
        store.gunInfoUI.gunSprite = Sprite("GunInfoSprite", info);
        store.gunInfoUI.gunNameLabel = Label("GunInfoName", info);
        store.gunInfoUI.gunDamageLabel = Label("GunInfoDamage", info);
        store.gunInfoUI.gunBulletLabel = Label("GunInfoBullets", info);

        // The unlock button, like each zone, keeps a link back to the store.
        store.btnUnlockUI = Add<BtnGunStoreUnlockUI>("GunStoreUnlock", t);
        store.btnUnlockUI.storeUI = store;
        store.btnUnlockUI.btn = store.btnUnlockUI.gameObject;
        store.btnUnlockUI.tweenScale = store.btnUnlockUI.gameObject.AddComponent<TweenScale>();

        store.zoneMgrUI = Add<GunZoneMgrUI>("Zones", t);
        store.zoneMgrUI.leftBtn = Obj("ZoneLeft", store.zoneMgrUI.transform);
        store.zoneMgrUI.rightBtn = Obj("ZoneRight", store.zoneMgrUI.transform);
        // The Select index z numbers the zones 0 to 2, used both in the name and as ZoneIndex.
        store.zoneMgrUI.zones = zoneGunIds.Select((ids, z) =>
        {
            GunZoneUI zone = Add<GunZoneUI>("Zone" + z, store.zoneMgrUI.transform);
            zone.ZoneIndex = z;
            zone.storeUI = store;
            zone.gunItems = ids.Select(id => BuildGunItem(id, zone.transform)).ToArray();
            return zone;
        }).ToArray();
        return store;
    }

    /// <summary>
    /// Of the item's frame, select, gun and mask sprites, Show reads the select and mask sprites'
    /// active state to report selected and locked guns.
    /// </summary>
    static GunItemUI BuildGunItem(int gunId, Transform parent)
    {
        GunItemUI item = Add<GunItemUI>("Gun" + gunId, parent);
        Transform t = item.transform;
        item.gunId = gunId;
        item.colorDisable = Color.gray;
        item.colorEnable = Color.white;
        item.frameSprite = Sprite("Frame", t);
        item.selectSprite = Sprite("Select", t);
        item.gunSprite = Sprite("GunSprite", t);
        item.gunNameLabel = Label("GunName", t);
        item.maskSprite = Sprite("Mask", t);
        // The outer frame is named GunInfo plus the id and starts hidden.
        item.outerFrame = Sprite("GunInfo" + gunId, t, false).gameObject;
        return item;
    }

    static SignInUI BuildSignIn(Transform parent)
    {
        SignInUI signIn = Add<SignInUI>("SignIn", parent, false);
        Transform t = signIn.transform;
        // Days are numbered 1 to 7 in their names; Show reads each day's Mask and Collect
        // children.
        signIn.dayItems = Enumerable.Range(1, 7).Select(day =>
        {
            SignInDayItemUI item = Add<SignInDayItemUI>("SignInDay" + day, t);
            item.mask = Obj("Mask", item.transform);
            item.collect = Obj("Collect", item.transform);
            return item;
        }).ToArray();
        signIn.btnAcquire = Obj("SignInCollect", t);
        signIn.btnAcquire2 = Obj("SignInCollect2", t);
        // The double button sits under its own holder with a Mask object beside it.
        signIn.doubleBtnUI = Add<SignInDoubleBtnUI>("SignInDoubleUI", t);
        signIn.doubleBtnUI.doubleBtn = Obj("SignInDouble", signIn.doubleBtnUI.transform);
        signIn.doubleBtnUI.maskObj = Obj("Mask", signIn.doubleBtnUI.transform);
        signIn.moneyUI = Money(t);
        return signIn;
    }

    static OutfitStoreUI BuildOutfitStore(Transform parent, GameObject bottomBar)
    {
        OutfitStoreUI store = Add<OutfitStoreUI>("OutfitStore", parent, false);
        Transform t = store.transform;
        store.bottomBar = bottomBar;
        store.btnBack = Obj("OutfitBack", t);
        store.btnClose2 = Obj("OutfitClose", t);
        store.btnUnlock = Obj("OutfitUnlock", t);
        store.adsMoneyUI = Add<GunAcqureMoneyAdsUI>("OutfitAdsMoney", t);
        store.moneyUI = Money(t);
        store.zoneUI = Add<OutfitZoneUI>("OutfitZone", t);
        store.zoneUI.storeUI = store;
        // Outfit items keep only frame, select and mask sprites, the last two read by Show as
        // selected and locked.
        store.zoneUI.outfitItems = Enumerable.Range(0, cOutfitCount).Select(skin =>
        {
            OutfitItemUI item = Add<OutfitItemUI>("Outfit" + skin, store.zoneUI.transform);
            item.skinId = skin;
            item.colorDisable = Color.gray;
            item.colorEnable = Color.white;
            item.frameSprite = Sprite("Frame", item.transform);
            item.selectSprite = Sprite("Select", item.transform);
            item.maskSprite = Sprite("Mask", item.transform);
            return item;
        }).ToArray();
        return store;
    }

    static GunGamingUI BuildGaming(Transform parent)
    {
        // The game screen starts hidden; its money, score, no-boss bar, boss bar and head-shot
        // parts are built shown inside it.
        GunGamingUI gaming = Add<GunGamingUI>("Gaming", parent, false);
        Transform t = gaming.transform;
        gaming.moneyUI = Money(t);
        gaming.scoreUI = Add<GunGameScoreUI>("ScoreUI", t);
        gaming.scoreUI.scoreLable = Label("Score", gaming.scoreUI.transform);

        gaming.noBossUI = Add<GunGameNoBossUI>("NoBoss", t);
        gaming.noBossUI.levelUI = Level(gaming.noBossUI.transform);
        gaming.noBossUI.levelProgress = Add<UISlider>("Progress", gaming.noBossUI.transform);

        gaming.bossUI = Add<GunGameBossUI>("Boss", t);
        gaming.bossUI.bossNameLabel = Label("BossName", gaming.bossUI.transform);
        gaming.bossUI.bossHpSlider = Add<UISlider>("BossHP", gaming.bossUI.transform);
        gaming.bossUI.hpHeart = Sprite("Heart", gaming.bossUI.transform);

        gaming.headShotUI = Add<GunHeadShotUI>("HeadShotUI", t);
        gaming.headShotUI.headShotLabel = Label("HeadShot", gaming.headShotUI.transform);
        // The head-shot banner carries both a scale and an alpha tween on one object.
        gaming.headShotUI.tweenScale = gaming.headShotUI.gameObject.AddComponent<TweenScale>();
        gaming.headShotUI.tweenAlpha = gaming.headShotUI.gameObject.AddComponent<TweenAlpha>();
        gaming.headShotUI.showTime = 1;

        // The lost panel starts hidden; its continue offer and result parts are shown within it,
        // and each keeps a link back to it.
        gaming.gameLostUI = Add<GunGameLostUI>("Lost", t, false);
        Transform lost = gaming.gameLostUI.transform;
        LostContinueUI cont = Add<LostContinueUI>("ContinueOffer", lost);
        cont.lostUI = gaming.gameLostUI;
        cont.adsContinueBtn = Obj("Continue", cont.transform);
        cont.noBtn = Obj("NoThanks", cont.transform);
        cont.countDownLabel = Label("CountDown", cont.transform);
        gaming.gameLostUI.lostContinueUI = cont;

        LostResultUI result = Add<LostResultUI>("Result", lost);
        result.lostUI = gaming.gameLostUI;
        result.bestScoreLabel = Label("LostBest", result.transform);
        result.levelLabel = Label("LostLevel", result.transform);
        result.adsRewardBtn = Obj("LostAdsMoney", result.transform);
        result.restartBtn = Obj("Restart", result.transform);
        gaming.gameLostUI.lostResultUI = result;
        return gaming;
    }
}
