/*
 * Builds the data for one level: boss head and body render names, boss HP, dogface count, boss gun
 * id and boss name. FillLevelInfo is the entry point and picks the render before the stats. Levels
 * 1 to 5 have fixed stats, and levels 1 to 10 have fixed or hand-picked renders. Higher levels
 * draw from three PseudoRandom generators that are reseeded from the level number before use.
 * Because the generators are separate, a draw made for one value does not move the sequence used
 * for another.
 */
using System.Diagnostics;
using UnityEngine;

public class GunLevelInfo
{
    /// <summary>
    /// This is the highest index SetBossSkinRender maps; a larger random pick is folded onto the
    /// three shared renders instead.
    /// </summary>
    private const int cMaxSkinNum = 60;
    public int bossGun;
    public string bossBody;
    public string bossHead;

    public int bossHP;
    public string bossName;
    public int currLevel;
    public int dogfaceCount;
    /// <summary>
    /// dogRandom is used for both the HP and dogface draws and the later gun draw, so all three
    /// come from one seeded sequence.
    /// </summary>
    private PseudoRandom dogRandom = new PseudoRandom();
    private PseudoRandom nameRandom = new PseudoRandom();
    private PseudoRandom renderRandom = new PseudoRandom();

    public GunLevelInfo()
    {
    }

    /// <summary>
    /// Levels 1 to 10 return early with a fixed skin index or a shared render. Every other level
    /// seeds renderRandom with the level number and draws a skin from a range whose upper bound
    /// grows by tier: 80 below level 100, 98 below 200, 110 below 300, and 128 from then on. Higher
    /// tiers therefore reach the shared renders more often.
    /// </summary>
    private void PickBossRender(int level)
    {
        if (level == 1)
        {
            SetBossSkinRender(10);
            return;
        }
        else if (level == 2)
        {
            SetBossSkinRender(11);
            return;
        }
        else if (level == 3)
        {
            SetBossSkinRender(13);
            return;
        }
        else if (level == 4)
        {
            BossRandRender(1);
            return;
        }
        else if (level == 5)
        {
            BossRandRender(2);
            return;
        }
        else if (level == 6)
        {
            SetBossSkinRender(2);
            return;
        }
        else if (level == 7)
        {
            SetBossSkinRender(5);
            return;
        }
        else if (level == 8)
        {
            SetBossSkinRender(23);
            return;
        }
        else if (level == 9)
        {
            BossRandRender(3);
            return;
        }
        else if (level == 10)
        {
            SetBossSkinRender(1);
            return;
        }

        // The generator is reseeded on every call, so the pick depends only on the level and not
        // on earlier calls.
        renderRandom.SetRandSeed(level);

        int skin;
        if (level < 100)
            skin = renderRandom.GetRange(1, 80);
        else if (level < 200)
            skin = renderRandom.GetRange(1, 98);
        else if (level < 300)
            skin = renderRandom.GetRange(1, 110);
        else
            skin = renderRandom.GetRange(1, 128);
        // Picks up to 60 map straight to a skin. Larger picks fold onto 1 to 3 by modulo; for
        // example, 61 gives 61 % 3 + 1 = 2, and 75 gives 1.
        if (skin <= cMaxSkinNum)
            SetBossSkinRender(skin);
        else
        {
            skin = skin%3 + 1;
            BossRandRender(skin);
        }
    }

    /// <summary>
    /// Indexes 1 to 3 share one head name and differ only in the body. Any other index only logs,
    /// leaving bossHead and bossBody at whatever they held before.
    /// </summary>
    private void BossRandRender(int idx)
    {
        if (idx == 1)
        {
            bossHead = "semi_boss_head";
            bossBody = "semi_boss_body_1";
        }
        else if (idx == 2)
        {
            bossHead = "semi_boss_head";
            bossBody = "semi_boss_body_2";
        }
        else if (idx == 3)
        {
            bossHead = "semi_boss_head";
            bossBody = "semi_boss_body_3";
        }
        else
            UnityEngine.Debug.LogError("!!!!!! Boss Render Error");
    }

    /// <summary>
    /// Indexes 1 through cMaxSkinNum each set a head and body pair. Any other index, including 0 or
    /// a negative value, changes nothing and logs nothing, so the previous level's names would
    /// remain.
    /// </summary>
    private void SetBossSkinRender(int idx)
    {
        if (idx == 1)
        {
            bossHead = "agent_76_1";
            bossBody = "agent_76_2";
        }
        else if (idx == 2)
        {
            bossHead = "BAD VINCENZO1";
            bossBody = "BAD VINCENZO2";
        }
        else if (idx == 3)
        {
            bossHead = "bad_santa_1";
            bossBody = "bad_santa_2";
        }
        else if (idx == 4)
        {
            bossHead = "barista_batista_1";
            bossBody = "barista_batista_2";
        }
        else if (idx == 5)
        {
            bossHead = "big_bob_1";
            bossBody = "big_bob_2";
        }
        else if (idx == 6)
        {
            bossHead = "BLACK JACK1";
            bossBody = "BLACK JACK2";
        }
        else if (idx == 7)
        {
            bossHead = "BLOODY DEXTER1";
            bossBody = "BLOODY DEXTER2";
        }
        else if (idx == 8)
        {
            bossHead = "brilliant_marco_1";
            bossBody = "brilliant_marco_2";
        }
        else if (idx == 9)
        {
            bossHead = "christiano_gunaldo_1";
            bossBody = "christiano_gunaldo_2";
        }
        else if (idx == 10)
        {
            bossHead = "condemned_benny_1";
            bossBody = "condemned_benny_2";
        }
        else if (idx == 11)
        {
            bossHead = "crazy_atos_1";
            bossBody = "crazy_atos_2";
        }
        else if (idx == 12)
        {
            bossHead = "cursed_aldo_1";
            bossBody = "cursed_aldo_1";
        }
        else if (idx == 13)
        {
            bossHead = "damned_antonio_1";
            bossBody = "damned_antonio_2";
        }
        else if (idx == 14)
        {
            bossHead = "dart_maker_1";
            bossBody = "dart_maker_2";
        }
        else if (idx == 15)
        {
            bossHead = "david_the_bald_1";
            bossBody = "david_the_bald_2";
        }
        else if (idx == 16)
        {
            bossHead = "DAZZLING RICARDO1";
            bossBody = "DAZZLING RICARDO2";
        }
        else if (idx == 17)
        {
            bossHead = "dead_loop_1";
            bossBody = "dead_loop_2";
        }
        else if (idx == 18)
        {
            bossHead = "dr_terrible_1";
            bossBody = "dr_terrible_2";
        }
        else if (idx == 19)
        {
            bossHead = "dragon_bill_1";
            bossBody = "dragon_bill_2";
        }
        else if (idx == 20)
        {
            bossHead = "DRUNKARD MOE1";
            bossBody = "DRUNKARD MOE2";
        }
        else if (idx == 21)
        {
            bossHead = "evil_tony_1";
            bossBody = "evil_tony_2";
        }
        else if (idx == 22)
        {
            bossHead = "FANCY DAMIAN1";
            bossBody = "FANCY DAMIAN2";
        }
        else if (idx == 23)
        {
            bossHead = "freaky_fabio_1";
            bossBody = "freaky_fabio_2";
        }
        else if (idx == 24)
        {
            bossHead = "geralt_the_grey_1";
            bossBody = "geralt_the_grey_2";
        }
        else if (idx == 25)
        {
            bossHead = "glamorous_matthew_1";
            bossBody = "glamorous_matthew_2";
        }
        else if (idx == 26)
        {
            bossHead = "gordon_beeman_1";
            bossBody = "gordon_beeman_2";
        }
        else if (idx == 27)
        {
            bossHead = "greedy_sanchez_1";
            bossBody = "greedy_sanchez_2";
        }
        else if (idx == 28)
        {
            bossHead = "HANDSOME GEORGE1";
            bossBody = "HANDSOME GEORGE2";
        }
        else if (idx == 29)
        {
            bossHead = "homer_pistolson_1";
            bossBody = "homer_pistolson_2";
        }
        else if (idx == 30)
        {
            bossHead = "johny_gun_1";
            bossBody = "johny_gun_2";
        }
        else if (idx == 31)
        {
            bossHead = "justin_the_great_1";
            bossBody = "justin_the_great_2";
        }
        else if (idx == 32)
        {
            bossHead = "king_bean_1";
            bossBody = "king_bean_2";
        }
        else if (idx == 33)
        {
            bossHead = "lame_alberto_1";
            bossBody = "lame_alberto_2";
        }
        else if (idx == 34)
        {
            bossHead = "LIL BILL1";
            bossBody = "LIL BILL2";
        }
        else if (idx == 35)
        {
            bossHead = "loud_eric_1";
            bossBody = "loud_eric_2";
        }
        else if (idx == 36)
        {
            bossHead = "lucky_pablo_1";
            bossBody = "lucky_pablo_2";
        }
        else if (idx == 37)
        {
            bossHead = "lucy_ferr_1";
            bossBody = "lucy_ferr_2";
        }
        else if (idx == 38)
        {
            bossHead = "mikkel_scarn_1";
            bossBody = "mikkel_scarn_2";
        }
        else if (idx == 39)
        {
            bossHead = "mr_v_1";
            bossBody = "mr_v_2";
        }
        else if (idx == 40)
        {
            bossHead = "norman_bytes_1";
            bossBody = "norman_bytes_2";
        }
        else if (idx == 41)
        {
            bossHead = "one_eyed_carl_1";
            bossBody = "one_eyed_carl_2";
        }
        else if (idx == 42)
        {
            bossHead = "pika_boom_1";
            bossBody = "pika_boom_2";
        }
        else if (idx == 43)
        {
            bossHead = "poisonous_jeff_1";
            bossBody = "poisonous_jeff_2";
        }
        else if (idx == 44)
        {
            bossHead = "PUNCHY CONOR1";
            bossBody = "PUNCHY CONOR2";
        }
        else if (idx == 45)
        {
            bossHead = "red_viper_1";
            bossBody = "red_viper_2";
        }
        else if (idx == 46)
        {
            bossHead = "SCARY FLORIAN1";
            bossBody = "SCARY FLORIAN2";
        }
        else if (idx == 47)
        {
            bossHead = "shady_shawn_1";
            bossBody = "shady_shawn_2";
        }
        else if (idx == 48)
        {
            bossHead = "SHARP CLARK1";
            bossBody = "SHARP CLARK2";
        }
        else if (idx == 49)
        {
            bossHead = "sheldon_shooter_1";
            bossBody = "sheldon_shooter_2";
        }
        else if (idx == 50)
        {
            bossHead = "silly_morty_1";
            bossBody = "silly_morty_2";
        }
        else if (idx == 51)
        {
            bossHead = "SKINNY PHIL1";
            bossBody = "SKINNY PHIL2";
        }
        else if (idx == 52)
        {
            bossHead = "slaw_the_claw_1";
            bossBody = "slaw_the_claw_2";
        }
        else if (idx == 53)
        {
            bossHead = "sleak_nick_1";
            bossBody = "sleak_nick_2";
        }
        else if (idx == 54)
        {
            bossHead = "sleepy_alfred_1";
            bossBody = "sleepy_alfred_2";
        }
        else if (idx == 55)
        {
            bossHead = "stinky_clyde_1";
            bossBody = "stinky_clyde_2";
        }
        else if (idx == 56)
        {
            bossHead = "super_kent_1";
            bossBody = "super_kent_2";
        }
        else if (idx == 57)
        {
            bossHead = "UGLY GUS1";
            bossBody = "UGLY GUS2";
        }
        else if (idx == 58)
        {
            bossHead = "WHITE JOHN1";
            bossBody = "WHITE JOHN2";
        }
        else if (idx == 59)
        {
            bossHead = "wicked_rick_1";
            bossBody = "wicked_rick_1";
        }
        else if (idx == cMaxSkinNum)
        {
            bossHead = "widow_baker_1";
            bossBody = "widow_baker_1";
        }
    }

    /// <summary>
    /// The render is chosen first, from its own generator, so the stat branches below cannot affect
    /// it. Levels 1 to 5 take hand-set values, and every other level, including 0 and negative
    /// levels, goes through the three generated helpers.
    /// </summary>
    public void FillLevelInfo(int level)
    {
        currLevel = level;

        PickBossRender(level);

        if (level == 1)
        {
            dogfaceCount = 3;
            bossHP = 7;
            bossGun = 1;
            bossName = "LAZY CHUCK";
        }
        else if (level == 2)
        {
            dogfaceCount = 4;
            bossHP = 8;
            bossGun = 9;
            bossName = "EVIL VINCENZO";
        }
        else if (level == 3)
        {
            dogfaceCount = 4;
            bossHP = 9;
            bossGun = 1;
            bossName = "EVIL SANTA";
        }
        else if (level == 4)
        {
            dogfaceCount = 5;
            bossHP = 10;
            bossGun = 17;
            bossName = "TINY STRONG";
        }
        else if (level == 5)
        {
            dogfaceCount = 5;
            bossHP = 11;
            bossGun = 3;
            bossName = "BIG BOB";
        }
        else
        {
            // The order matters: SetBossHPAndDogface reseeds dogRandom, and SetBossGun keeps
            // drawing from the same sequence, so swapping these two calls would change which gun
            // each level gets.
            SetBossHPAndDogface(level);
            SetBossGun(level);
            bossName = GetRandomName(level);
        }
    }

    /// <summary>
    /// Starts from gun 3 so that a draw outside 0 to 19 still leaves a valid gun. The draw comes
    /// from dogRandom after the HP and dogface draws, so it follows from the level's seed rather
    /// than a fresh one.
    /// </summary>
    private void SetBossGun(int level)
    {
        bossGun = 3;
        var rand = dogRandom.GetRange(0, 20);
        switch (rand)
        {
            case 0:
                bossGun = 7; // L96
                break;
            case 1:
                bossGun = 11; // KSG
                break;
            case 2:
                bossGun = 12; // FAMAS
                break;
            case 3:
                bossGun = 13; // M16
                break;
            case 4:
                bossGun = 15; // MINIMI
                break;
            case 5:
                bossGun = 18; // Vintage
                break;
            case 6:
                bossGun = 41; // ARX 100
                break;
            case 7:
                bossGun = 44; // Night Hawk
                break;
            case 8:
                bossGun = 40; // A1-82
                break;
            case 9:
                bossGun = 42; // FS-2000
                break;
            case 10:
                bossGun = 43; // KeltecM43
                break;
            case 11:
                bossGun = 45; // SCAR-L
                break;
            case 12:
                bossGun = 46; // SKS
                break;
            case 13:
                bossGun = 47; // VAC
                break;
            case 14:
                bossGun = 2;  // Steyr 
                break;
            case 15:
                bossGun = 3;  // AK-47
                break;
            case 16:
                bossGun = 4;  // M240
                break;
            case 17:
                bossGun = 8;  // Desert Eagle
                break;
            case 18:
                bossGun = 9;  // USP-S
                break;
            case 19:
                bossGun = 1;  // Magnum
                break;
            // The default keeps the preset gun 3, which is also what case 15 assigns.
            default:
                break;
        }
    }

    /// <summary>
    /// Seeds dogRandom with level * 5 + 127; for example, level 12 gives a seed of 187 and falls in
    /// the under-20 tier, so HP is 20 plus one draw and dogfaceCount is 7 plus another draw. Only
    /// levels 6 and up reach here from FillLevelInfo, so the first tier covers levels 6 to 9.
    /// </summary>
    private void SetBossHPAndDogface(int level)
    {
        dogRandom.SetRandSeed(level*5 + 127);

        if (level < 10)
        {
            bossHP = 10 + dogRandom.GetRange(1, 10);
            dogfaceCount = 5 + dogRandom.GetRange(1, 3);
        }
        else if (level < 20)
        {
            bossHP = 20 + dogRandom.GetRange(1, 10);
            dogfaceCount = 7 + dogRandom.GetRange(1, 3);
        }
        else if (level < 30)
        {
            bossHP = 30 + dogRandom.GetRange(1, 10);
            dogfaceCount = 7 + dogRandom.GetRange(1, 4);
        }
        else if (level < 40)
        {
            bossHP = 40 + dogRandom.GetRange(1, 10);
            dogfaceCount = 7 + dogRandom.GetRange(1, 4);
        }
        else if (level < 100)
        {
            bossHP = 50 + dogRandom.GetRange(1, 10);
            dogfaceCount = 8 + dogRandom.GetRange(1, 4);
        }
        else if (level < 300)
        {
            // From level 100, HP still starts at 50 but the random part gets wider, reaching 30
            // from level 300; the dogface base rises to 9.
            bossHP = 50 + dogRandom.GetRange(1, 20);
            dogfaceCount = 9 + dogRandom.GetRange(1, 3);
        }
        else
        {
            bossHP = 50 + dogRandom.GetRange(1, 30);
            dogfaceCount = 9 + dogRandom.GetRange(1, 5);
        }
    }

    /// <summary>
    /// Seeds nameRandom with level * 3 + 104; for example, level 6 gives 122. Two raw values are
    /// drawn, one feeding the first-word table and one the second-word table.
    /// </summary>
    private string GetRandomName(int level)
    {
        nameRandom.SetRandSeed(level*3 + 104);

        var r1 = nameRandom.GetRandValue();
        var r2 = nameRandom.GetRandValue();

        return GetRanFirstName(r1) + " " + GetRanSecnodName(r2);
    }

    private string GetRanFirstName(int r)
    {
        // C# remainder keeps the sign of r, so a negative raw value gives a negative index that
        // falls to the default and yields an empty word. Indexes 3 to 7 all return the same word,
        // which makes that word five times as likely as any single other entry.
        r = r%34;
        switch (r)
        {
            case 0:
                return "BAD";
            case 1:
                return "BIG";
            case 2:
                return "EVIL";
            case 3:
                return "BLACK";
            case 4:
                return "BLACK";
            case 5:
                return "BLACK";
            case 6:
                return "BLACK";
            case 7:
                return "BLACK";
            case 8:
                return "CRAZY";
            case 9:
                return "DR";
            case 10:
                return "PHD";
            case 11:
                return "DEAD";
            case 12:
                return "LUCKY";
            case 13:
                return "KING";
            case 14:
                return "DRAGON";
            case 15:
                return "FREAKY";
            case 16:
                return "GREDDY";
            case 17:
                return "WHITE";
            case 18:
                return "JUSTIN";
            case 19:
                return "HOMER";
            case 20:
                return "HAND";
            case 21:
                return "HANDSOME";
            case 22:
                return "WICKED";
            case 23:
                return "WINDOW";
            case 24:
                return "UGLY";
            case 25:
                return "SHARP";
            case 26:
                return "ORC";
            case 27:
                return "PRIATE";
            case 28:
                return "ZEUS";
            case 29:
                return "LIGHT";
            case 30:
                return "FAT";
            case 31:
                return "STEEL";
            case 32:
                return "STONE";
            case 33:
                return "DARGON";
            default:
                break;
        }
        // Reached only by the default case, which happens when r is negative.
        return string.Empty;
    }

    private string GetRanSecnodName(int r)
    {
        // Uses the same 34-way remainder as the first-word table, so a negative raw value again
        // gives an empty word while the space between the two words remains.
        r = r%34;
        switch (r)
        {
            case 0:
                return "BOB";
            case 1:
                return "Roy";
            case 2:
                return "JEFF";
            case 3:
                return "BOOM";
            case 4:
                return "KENT";
            case 5:
                return "CLYDE";
            case 6:
                return "CLAWE";
            case 7:
                return "PHIL";
            case 8:
                return "SHAWN";
            case 9:
                return "VIPER";
            case 10:
                return "NIKE";
            case 11:
                return "CLARK";
            case 12:
                return "MORTY";
            case 13:
                return "ALFRED";
            case 14:
                return "GUN";
            case 15:
                return "LOOP";
            case 16:
                return "TERRIBLE";
            case 17:
                return "FABIO";
            case 18:
                return "DAMINA";
            case 19:
                return "TONY";
            case 20:
                return "SANCHEZ";
            case 21:
                return "BEAN";
            case 22:
                return "BILL";
            case 23:
                return "PISTOLSO";
            case 24:
                return "PABLO";
            case 25:
                return "KIBO";
            case 26:
                return "BLUE";
            case 27:
                return "AFREAD";
            case 28:
                return "FREAK";
            case 29:
                return "LION";
            case 30:
                return "TIGGER";
            case 31:
                return "ERIC";
            case 32:
                return "ALBERTO";
            case 33:
                return "GUDI";
            default:
                return string.Empty;
        }
    }
}
