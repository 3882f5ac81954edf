/*
 * Checks the figures that play rests on: shop prices, unlock levels and stone costs, caps on
 * levels and money, the damage formula, freeze timing, warp entry checks, pool limits, shot
 * lifetime, missile homing and blast, burn-time pay, and spawn colours. Most tests build a launch
 * from chosen saved values through Play.Start and quiet the spawners. They then drive commands and
 * compare exact numbers derived in the comments.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that play rests on: prices, unlocks, caps, damage, freezing, warp entries, pools.</summary>
public class RuleTests
{
    /// <summary>
    /// Starts a quiet launch from the given save, takes one step, then opens the upgrade shop,
    /// which pauses play so purchases meet fixed figures.
    /// </summary>
    static Host Shop(System.Action save)
    {
        Host host = Play.Start(save);
        host.Quiet();
        host.Do("wait 0.02", "click ShopOpen");
        return host;
    }

    [Fact]
    public void Shop_AddonsUnlockOnEarlierLevels_AndTakeTheirStones()
    {
        Host host = Shop(() =>
        {
            PlayerPrefs.SetString("SMoney", "1000000000");
            PlayerPrefs.SetInt("BasicLevel", 10);
            PlayerPrefs.SetInt("AddonLev0", 34);
            PlayerPrefs.SetInt("AddonLev8", 60);
            PlayerPrefs.SetInt("AddonLev11", 60);
            PlayerPrefs.SetInt("PowerStone", 1);
        });
        PlayerMove player = host.Scene.Player;

        // Addon E is refused while addon A is at 34 and its text names the 35 needed. One level of
        // A unlocks it at 150.
        host.Do("click AddEUp");
        Assert.Equal(0, player.AddonLev[4]);
        Assert.Equal("보조 무기 레벨 35 이상", host.Text("Txt_LevelCostE"));
        host.Do("click AddAUp");
        Assert.Equal("비용 : 150원", host.Text("Txt_LevelCostE"));
        double money = player.Money;
        host.Do("click AddEUp");
        Assert.Equal(1, player.AddonLev[4]);
        Assert.Equal(money - 150, player.Money);

        // With one stone, P, which needs two, is refused. M takes the single stone for one level,
        // and M's second click is refused for lack of stones.
        host.Do("click AddPUp");                             // P takes two stones
        Assert.Equal(0, player.AddonLev[15]);
        host.Do("click AddMUp", "click AddMUp");            // M takes one a level
        Assert.Equal(1, player.AddonLev[12]);
        Assert.Equal(0, player.PowerStone);

        player.PowerStone = 2;
        // Even the hundred-level button buys just one level of P with two stones; the next level's
        // price then shows 2 stones again.
        host.Do("click AddPUp100");
        Assert.Equal(1, player.AddonLev[15]);
        Assert.Equal("비용 : 25,000,000원 / 파워스톤 2개", host.Text("Txt_LevelCostP"));
    }

    [Fact]
    public void Shop_PricesAndLevelsStopAtTheirCaps()
    {
        Host host = Shop(() =>
        {
            PlayerPrefs.SetString("SMoney", "499999999990");
            PlayerPrefs.SetInt("BasicLevel", 100);
            PlayerPrefs.SetInt("AddonLev0", 200);
            PlayerPrefs.SetInt("AddonLev8", 60);
            PlayerPrefs.SetInt("AddonLev12", 700);
            PlayerPrefs.SetInt("PowerStone", 5);
        });
        PlayerMove player = host.Scene.Player;

        // Addon A's price stops at 300,000,000 at level 200.
        Assert.Equal("비용 : 300,000,000원", host.Text("Txt_LevelCostA"));
        // A saved level of 700 for M loads as the cap of 500. At the cap, a further click takes no
        // stones.
        Assert.Equal(500, player.AddonLev[12]);
        Assert.Equal("강화 완료", host.Text("Txt_LevelCostM"));
        host.Do("click AddMUp");
        Assert.Equal(500, player.AddonLev[12]);
        Assert.Equal(5, player.PowerStone);

        host.Do("click ShopClose");
        // The save starts 10 short of 500,000,000,000, so the kill would pay past that, and the
        // money stops exactly at the cap.
        host.Spawn(0, 10f, 0f);
        host.Do("click BigBangAct", "wait 0.1");
        Assert.Equal(500000000000d, player.Money);           // a kill pays no further than the cap
    }

    [Fact]
    public void SuperShop_TierPricesGrowWithLevel_AndNeedTheStones()
    {
        Host host = Shop(() =>
        {
            PlayerPrefs.SetString("SMoney", "1000000000");
            PlayerPrefs.SetInt("SuperLevels0", 5);
            PlayerPrefs.SetInt("PowerStone", 1);
        });
        PlayerMove player = host.Scene.Player;
        host.Do("click SuperShop");
        // Tier 1 at level 0 costs 80,000,000 and 1 stone; tier 0 at level 5 costs 180,000,000 and
        // 2 stones.
        Assert.Equal("비용 : 80,000,000원 / 파워스톤 1개", host.Text("Super_Moneys1"));
        Assert.Equal("비용 : 180,000,000원 / 파워스톤 2개", host.Text("Super_Moneys0"));

        // With one stone, tier 0 is refused. Tier 1 is bought: 1,000,000,000 - 80,000,000 =
        // 920,000,000.
        host.Do("click SupAUp");
        Assert.Equal(5, player.SuperLevels[0]);
        host.Do("click SupBUp");
        Assert.Equal(1, player.SuperLevels[1]);
        Assert.Equal(920000000d, player.Money);
        Assert.Equal("- 관통력 5", host.Text("Super_Abouts1"));
    }

    [Fact]
    public void Damage_IsPowerTimesDefensePlusSuperClampedToOne()
    {
        // At basic level 1 a shot's power gives 6 × 0.6 = 3.6 against the kind-2 mob at tier 0. At
        // tier 100, defense plus the tier's bonus is clamped to 1, so the full 6 is lost.
        foreach ((int tier, double lost) in new[] { (0, 6 * 0.6), (100, 6.0) })
        {
            Host host = Play.Start(() =>
            {
                PlayerPrefs.SetInt("BasicLevel", 1);
                PlayerPrefs.SetInt("SuperLevels0", tier);
            });
            host.Quiet();
            MobMove mob = host.Spawn(2, 8f, 0f);            // Defense 0.6
            mob.HPPoint = 100;
            host.Do("aim 1280 360");
            // The first hit must land within a second, and the HP is compared to four decimals.
            Assert.True(host.WaitFor(() => mob.HPPoint < 100, 1f));
            Assert.Equal(100 - lost, mob.HPPoint, 4);
        }
    }

    [Fact]
    public void FreezeShot_HoldsTheMobStillForItsTime()
    {
        Host host = Play.Start(() => PlayerPrefs.SetInt("AddonLev11", 45));   // 90%, 2.75 s
        host.Quiet();
        MobMove mob = host.Spawn(0, 8f, 0f);
        mob.HPPoint = 1000;
        host.Do("aim 1280 360");
        // Once the mob is frozen, aiming at pixel (0, 720) turns fire away from it, so no more
        // freezes renew the hold.
        Assert.True(host.WaitFor(() => mob.IceTime > 0f, 2f));
        host.Do("aim 0 720", "wait 1");
        Vector3 held = mob.transform.position;
        Assert.True(host.Shown("Ice"));
        host.Do("wait 1");
        // During the hold the mob keeps its exact position. After 3.5 s in all the ice is gone,
        // and the mob moves toward the ship, so its x falls.
        Assert.Equal(held, mob.transform.position);
        host.Do("wait 1.5");
        Assert.True(mob.transform.position.x < held.x);
        Assert.False(mob.Ice.activeSelf);
    }

    [Fact]
    public void Warp_EntryChecks()
    {
        Host host = Play.Start(() => PlayerPrefs.SetInt("SuperLevels4", 1));   // up to 5 light-years
        host.Quiet();
        host.Do("wait 0.02", "click OpenWarp");
        // An empty entry, a bare minus, 5.5 above the limit, and -1 each show the warning, and
        // WarpAct leaves the dialog open.
        foreach (string entry in new[] { "", "-", "5.5", "-1" })
        {
            host.Do("type " + entry);
            Assert.True(host.Shown("Txt_Warn"), entry);
            host.Do("click WarpAct");
            Assert.True(host.Shown("UI_Warp"), entry);
        }
        host.Do("type 5");
        Assert.False(host.Shown("Txt_Warn"));
        // An entry that cannot be parsed throws, and the host's output starts with the exception's
        // type name.
        Assert.Equal("FormatException", host.Do("type 1x").Split(':')[0]);
    }

    [Fact]
    public void Pools_DropWhatTheyHaveNoFreeSlotFor()
    {
        Host host = Play.Start();
        host.Quiet();
        // The shop pause keeps active bullets and mobs from ending during the counts below.
        host.Do("click ShopOpen");
        BulletPooling bullets = host.Scene.GM.GetComponent<BulletPooling>();
        // Each pool gets one request more than it has slots. The active count must equal the slot
        // count, so the extra request is dropped.
        for (int i = 0; i <= bullets.Bullets.Length; i++)
            bullets.MakeBullet(0, 1f, 1, 50, 0, 0, 0, 0, 0, Vector3.zero, Quaternion.identity, 0);
        Assert.Equal(bullets.Bullets.Length, bullets.Bullets.Count(b => b.activeSelf));

        MobPooling mobs = host.Scene.GM.GetComponent<MobPooling>();
        for (int i = 0; i <= mobs.Mobs.Length; i++)
            mobs.MakeMob(1, 0);
        Assert.Equal(mobs.Mobs.Length, Play.Mobs().Length);
    }

    [Fact]
    public void Shots_StandStillInThePause_AndGoBackWithoutAHitAfterASecond()
    {
        Host host = Play.Start();
        host.Quiet();
        host.Do("aim 1280 360", "wait 0.6", "click ShopOpen", "wait 0.02");
        GameObject shot = Engine.Objects.Last(o => o.name == "Bullet(Clone)" && o.activeInHierarchy);
        Vector3 held = shot.transform.position;
        // Pausing holds the shot in place. A huge ship cooldown means no new shot can take the
        // slot and move it.
        host.Scene.Player.CoolCur = 100f;                  // no other shot takes the slot
        host.Do("wait 2");
        Assert.Equal(held, shot.transform.position);
        host.Do("click ShopClose", "wait 0.5");
        // After resuming, at 50 units a second the shot covers about 25 units in 0.5 s.
        Assert.True(shot.transform.position.x > held.x + 20f);
        host.Do("wait 0.6");
        // About 1.1 s into its flight without a hit, the shot has gone back to the pool.
        Assert.False(shot.GetComponent<BulletMove>().Using);
        Assert.False(shot.activeSelf);
    }

    [Fact]
    public void GpsMissile_TurnsToTheNearestMob_DetonatingMissileBlastHitsEachMobOnce()
    {
        Host host = Play.Start(() =>
        {
            PlayerPrefs.SetInt("BasicLevel", 40);
            PlayerPrefs.SetInt("AddonLev1", 1);
        });
        host.Quiet();
        // With addon 1 owned, the pointer at pixel y 720 aims up to world y 15, while the mob lies
        // 15 units below. A type-1 shot moving down faster than 30 must therefore have turned
        // toward the mob.
        MobMove near = host.Spawn(0, 0f, -15f);
        near.HPPoint = 1e6;
        host.Do("aim 640 720", "wait 0.1");
        Assert.Contains(Engine.Objects, o => o.name == "Bullet(Clone)" && o.activeInHierarchy && o.GetComponent<BulletMove>().Type == 1 && o.GetComponent<Rigidbody2D>().velocity.y < -30f);

        host = Play.Start(() => PlayerPrefs.SetInt("BasicLevel", 40));
        host.Quiet();
        MobMove hit = host.Spawn(2, 8f, 0f), beside = host.Spawn(2, 9f, 2.5f);
        hit.HPPoint = beside.HPPoint = 1e6;
        host.Do("click ShopOpen");
        // A type-2 missile placed at (6, 0) during the pause flies toward the mob at (8, 0). The
        // mob beside it at (9, 2.5) lies about 2.7 units from that mob.
        host.Scene.GM.GetComponent<BulletPooling>().MakeBullet(2, 1f, 100, 55, 270, 0, 2, 0, 0, new Vector3(6f, 0f, 0f), Quaternion.identity, 0);
        host.Do("click ShopClose", "wait 1");
        Assert.Equal(1e6 - 200 * 0.6, hit.HPPoint, 4);      // the missile and its blast
        Assert.Equal(1e6 - 100 * 0.6, beside.HPPoint, 4);   // the blast once
    }

    [Fact]
    public void BurnTime_SparesTheShipAndTriplesTheKillPay()
    {
        Host host = Play.Start(() =>
        {
            PlayerPrefs.SetString("SMoney", "1000");
            PlayerPrefs.SetFloat("BurnTime", 10f);
            PlayerPrefs.SetInt("BasicLevel", 100);
        });
        host.Quiet();
        host.Do("wait 0.02");
        // The saved burn time of 10 shows as its whole seconds on screen.
        Assert.Equal("10초", host.Text("Txt_BurnTime"));
        host.Scene.GM.LightYear = 5f;
        host.Spawn(0, 0f, -1.9f);
        host.SpawnStar(0f, -1.9f);
        // During burn time, mob and star contact leave the 1000 untouched.
        host.Do("wait 0.1");
        Assert.Equal(1000d, host.Scene.Player.Money);

        host.Spawn(0, 10f, 0f);
        host.Do("click BigBangAct", "wait 0.1");
        // Without burn time, this kill would pay 10 + 0.3 × 10 × 5 = 25; tripled, it pays 75.
        Assert.Equal(1075d, host.Scene.Player.Money);        // 30 + 0.3 * 30 * 5
    }

    [Fact]
    public void Spawns_TakeTheLightYearsAsLevel_CappedAtTheLastColour()
    {
        Host host = Play.Start(() => PlayerPrefs.SetInt("SuperLevels4", 20));
        host.Quiet();
        // Tier-4 level 20 lets the warp reach 50 light-years. The mob spawned next must take the
        // last colour in Mob_Clr, since the level is capped at the end of the array.
        host.Do("wait 0.02", "click OpenWarp", "type 50", "click WarpAct");
        host.Scene.GM.CoolCurMob = 0f;
        Assert.True(host.WaitFor(() => Play.Mobs().Length > 0, 0.1f));
        MobPooling pool = host.Scene.GM.GetComponent<MobPooling>();
        Assert.Equal(pool.Mob_Clr[pool.Mob_Clr.Length - 1], Play.Mobs()[0].GetComponent<SpriteRenderer>().color);
    }
}
