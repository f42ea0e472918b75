/*
 * Plays rounds and checks shooting in detail. Level1IsWon plays a whole round back to the menu.
 * The other tests use StartRound, which waits two seconds for the hero to focus a guard. They then
 * fire single bullet paths at that guard through BulletChecker with Shoot, so scores, headshot
 * labels, boss HP and step blocking are checked without the hero's own aim. Sprite sizes are set
 * before shooting so that the head and body edges sit at known x positions.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RoundTests : GameTest
{
    [Fact]
    public void Level1IsWonAndTheMenuShowsLevel2()
    {
        StartGame();
        Click("TapStart");
        string hud = Program.Show();
        Assert.Contains("label Score: 0", hud);
        Assert.Contains("slider Progress: 0.00", hud);
        Assert.Equal("LAZY CHUCK", GunGameLevelMgr.Inst.levelInfo.bossName);

        // The round ends back on the menu, which then offers level 2, has the new level saved and
        // shows more coins than the starting 285.
        Assert.True(Aim.PlayUntil(() => game.gunGameUI.mainMenu.gameObject.activeSelf, 120));

        Assert.Contains("label Level: 2", Program.Show());
        Assert.Equal(2u, Saved(8));
        Assert.True(Saved(4) > 0);
        Assert.Equal(Data.money, Saved(0));
        Assert.True(Data.money > 285);
        Assert.Equal(0, GunActorHero.Inst.blockIdx);
        QuitGame();
    }

    /// <summary>
    /// Starts level 1 and waits until the hero aims at the first guard.
    /// </summary>
    GunActorDogface StartRound(bool onlyOneGuard = false)
    {
        StartGame(Debug(0, onlyOneGuard));
        Click("TapStart");
        Program.Wait(2);
        return GunActorHero.Inst.focusEmemy;
    }

    /// <summary>
    /// A bullet path from the hero's side that ends just past the target's near edge at height dy
    /// above its feet.
    /// </summary>
    static bool Shoot(BulletChecker checker, GunActorDogface target, float dy, float pastEdge = 0.05f)
    {
        Vector3 t = target.actorCtrl.transform.localPosition;
        // side is -1 when the target's block has lrFlag 0 and 1 otherwise, and edge is half the
        // body width from the target's x toward that side. Example: target at x 0, body width 1,
        // lrFlag 0 gives side -1 and edge -0.5, so the path runs from -1.5 to -0.45.
        float side = StairCtrl.Inst.blocks[target.blockIdx].lrFlag == 0 ? -1 : 1;
        float edge = t.x + side * target.actorCtrl.bodyRender.size.x / 2;
        return checker.CheckHit(new Vector3(edge + side, t.y + dy), new Vector3(edge - side * pastEdge, t.y + dy));
    }

    [Fact]
    public void EachBurstSpreadsItsFollowUpBulletsFromTheFirstOffset()
    {
        StartGame();
        Data.AquireGun(3);
        Data.SetCurrentGun(3);
        Click("TapStart");

        // The flight angle of each hero bullet, measured over its first frame.
        var angles = new List<float>();
        var starts = new Dictionary<GunBulletCtrl, Vector3>();
        var active = new HashSet<GunBulletCtrl>();
        Assert.True(Aim.PlayUntil(() =>
        {
            foreach (var b in starts)
            {
                Vector3 d = b.Key.transform.position - b.Value;
                angles.Add((float)(System.Math.Atan2(d.y, d.x) * 180 / System.Math.PI));
            }
            starts.Clear();
            foreach (GunBulletCtrl b in BulletMgr.Inst.activeBullets)
            {
                if (!active.Contains(b) && Vector3.Distance(b.transform.position, GunActorHero.Inst.actorCtrl.actorGunCtrl.shootPoint.transform.position) < 2.5f)
                {
                    starts[b] = b.transform.position;
                }
            }
            active = new HashSet<GunBulletCtrl>(BulletMgr.Inst.activeBullets);
            return angles.Count >= 6;
        }, 20));

        // The angles are taken in groups of three: in each of the first two groups the second
        // bullet must lie 3 degrees and the third 7 degrees from the first.
        for (int burst = 0; burst < 6; burst += 3)
        {
            Assert.Equal(3, System.Math.Abs(angles[burst + 1] - angles[burst]), 1);
            Assert.Equal(7, System.Math.Abs(angles[burst + 2] - angles[burst]), 1);
        }
    }

    [Fact]
    public void HeadIsCheckedBeforeBodyAndAWiderHeadCountsFirst()
    {
        GunActorDogface guard = StartRound();
        // A body 1 wide and a head 1.4 wide put the head's edge 0.2 beyond the body's on each
        // side.
        guard.actorCtrl.bodyRender.size = new Vector2(1, 1);
        guard.actorCtrl.headRender.size = new Vector2(1.4f, 0.7f);
        var checker = new BulletChecker();
        checker.SetTarget(guard);

        // At body height, but the wider head's edge is crossed first: a head shot.
        Assert.True(Shoot(checker, guard, 0.5f));
        // The head shot takes money from 285 to 287, adds 2 to the score and leaves 2 guards
        // remaining.
        Assert.Equal(287u, Data.money);
        Assert.Equal(2, GunGameInfo.Inst.score);
        Assert.Equal("HEADSHOT", game.gunGameUI.gamingUI.headShotUI.headShotLabel.text);
        Assert.Equal(2, GunGameInfo.Inst.dogfaceRemainCount);

        Program.Wait(2);
        GunActorDogface next = GunActorHero.Inst.focusEmemy;
        Assert.NotSame(guard, next);
        next.actorCtrl.bodyRender.size = new Vector2(1, 1);
        next.actorCtrl.headRender.size = new Vector2(0.6f, 0.8f);
        checker.SetTarget(next);
        // With a head 0.6 wide, the path at height 1.4 ends 0.3 inside the body edge. That is 0.2
        // from the centre, within the head's half-width of 0.3. A second head shot in a row shows
        // X2.
        Assert.True(Shoot(checker, next, 1.4f, 0.3f));
        Assert.Equal("HEADSHOT X2", game.gunGameUI.gamingUI.headShotUI.headShotLabel.text);
        Assert.Equal(4, GunGameInfo.Inst.score);

        Program.Wait(2);
        GunActorDogface third = GunActorHero.Inst.focusEmemy;
        third.actorCtrl.bodyRender.size = new Vector2(1, 1);
        third.actorCtrl.headRender.size = new Vector2(0.6f, 0.8f);
        checker.SetTarget(third);
        // At height 0.5 with the narrow head the body is hit, so the score rises by only 1, money
        // reaches 290 and the headshot run resets to 0.
        Assert.True(Shoot(checker, third, 0.5f));
        Assert.Equal(290u, Data.money);
        Assert.Equal(5, GunGameInfo.Inst.score);
        Assert.Equal(0, GunActorHero.Inst.shootHeadCount);
    }

    [Fact]
    public void AStepOfTheBlockBelowStopsABulletWithoutAHit()
    {
        GunActorDogface guard = StartRound();
        var checker = new BulletChecker();
        checker.SetTarget(guard);
        var steps = new BlockCheckNode();
        steps.BuildData(guard.blockIdx - 1);
        BlockCheckNode.Item step = steps.items[0];

        // The crossing 2.5 above the step returns false and the one 0.5 above returns true, yet
        // the score stays 0 and the guard lives: here true means the step stopped the bullet.
        Assert.False(checker.CheckHit(new Vector3(step.x - 0.2f, step.y + 2.5f), new Vector3(step.x + 0.2f, step.y + 2.5f)));
        Assert.True(checker.CheckHit(new Vector3(step.x - 0.2f, step.y + 0.5f), new Vector3(step.x + 0.2f, step.y + 0.5f)));
        Assert.Equal(0, GunGameInfo.Inst.score);
        Assert.False(guard.isDead);
    }

    [Fact]
    public void TheLastGuardBringsTheBossWhoseHeadTakesDoubleDamageUntilHPIsGone()
    {
        GunActorDogface guard = StartRound(onlyOneGuard: true);
        var checker = new BulletChecker();
        checker.SetTarget(guard);
        Assert.True(Shoot(checker, guard, 0.5f));

        GunActorDogface boss = GunActorHero.Inst.focusEmemy;
        Assert.True(boss.isBoss);
        Assert.Equal(0, GunGameInfo.Inst.dogfaceRemainCount);
        Assert.Contains("label BossName: LAZY CHUCK", Program.Show());
        Assert.Contains("slider BossHP: 1.00", Program.Show());

        Program.Wait(3);
        checker.SetTarget(boss);
        // Aiming 0.2 above the body's height puts the path through the head.
        float headY = boss.actorCtrl.bodyRender.size.y + 0.2f;
        Assert.True(Shoot(checker, boss, headY));
        // The boss starts at 7 HP, and a head shot does double the damage of 3, leaving 1. The
        // body shot then takes 3 more, leaving -2, and the boss dies.
        Assert.Equal(7 - 2 * 3, GunGameInfo.Inst.bossRemainHP);
        Assert.False(boss.isDead);

        Program.Wait(3);
        checker.SetTarget(boss);
        Assert.True(Shoot(checker, boss, 0.5f));
        Assert.Equal(1 - 3, GunGameInfo.Inst.bossRemainHP);
        Assert.True(boss.isDead);
        Assert.Contains("slider BossHP: 0.00", Program.Show());
        Assert.True(game.envCtrl.doorLight.activeSelf);
    }
}
