/*
 * Drives the whole game through the host's text commands (wait, click, aim, type, show), one test
 * per thing a player does. Each test starts a fresh launch on its own save file, seeded with
 * chosen saved values, often quiets the spawners, then steps time and checks scene state,
 * on-screen texts and saved values. Money figures follow from the values seeded in each setup
 * lambda. Several tests depend on the order of their commands, such as opening a dialog before
 * typing into it, or waiting past a timer before checking.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Each thing a player does in the game, one test each, played as a player plays it.</summary>
public class PlayTests
{
    [Fact]
    public void Play_EveryKindSpawnsAndFliesIn_AndAKillPaysWithSmokeAndText()
    {
        // The launch must start with exactly one mob, as Single demands. The kill within ten
        // seconds below depends on the saved basic level of 20.
        Host host = Play.Start(() => PlayerPrefs.SetInt("BasicLevel", 20));
        GameObject mob = Play.Mobs().Single();
        float far = mob.transform.position.magnitude;
        // The text after "at " on the show line, with its commas removed, becomes the two numbers
        // of the aim command, so the pointer goes where show reports the mob.
        string shown = host.Do("show").Split('\n').Single(l => l.StartsWith("Mob(Clone) at "));
        host.Do("aim " + shown.Substring("Mob(Clone) at ".Length).Replace(",", ""), "wait 0.02");
        // LookAngle is in degrees, and the ship faces (-sin, cos) of it, so at 270° it faces +x.
        // The dot product of that facing with the unit vector to the mob must exceed 0.99, which
        // allows at most about eight degrees of error.
        float heading = host.Scene.Player.LookAngle * MathF.PI / 180f;
        Vector3 toMob = mob.transform.position.normalized;
        Assert.True(-MathF.Sin(heading) * toMob.x + MathF.Cos(heading) * toMob.y > 0.99f);
        host.Do("wait 0.5");
        // After half a second the mob must be nearer the origin than when it was first seen.
        Assert.True(mob.transform.position.magnitude < far);

        Assert.True(host.WaitFor(() => host.Scene.Player.KillStones > 0, 10f));
        // One more step lets the money text refresh. Its figure uses group separators, so 1234
        // shows as 1,234.
        host.Do("wait 0.02");
        Assert.Equal("- 자금 : " + host.Scene.Player.Money.ToString("#,##0") + "원", host.Text("Txt_Money"));
        // The kill must have paid at least 10, and its floating text and smoke must both be on
        // screen.
        Assert.True(host.Scene.Player.Money >= 10);
        Assert.EndsWith("원", host.Text("FloatText(Clone)"));
        Assert.True(host.Shown("Smoke(Clone)"));

        HashSet<string> seen = new HashSet<string>();
        // Names are gathered at every step, not only at the end, because mobs die and go back to
        // their pools. The wait stops as soon as all five kinds have been seen.
        host.WaitFor(() =>
        {
            seen.UnionWith(Play.Mobs().Select(m => m.name));
            seen.UnionWith(GameObject.FindGameObjectsWithTag("Star").Select(s => s.name));
            return seen.IsSupersetOf(new[] { "Mob(Clone)", "Star(Clone)", "Boss(Clone)", "UFO(Clone)", "Pirate(Clone)" });
        }, 130f);
        Assert.Superset(new HashSet<string> { "Mob(Clone)", "Star(Clone)", "Boss(Clone)", "UFO(Clone)", "Pirate(Clone)" }, seen);
        // After this much play, the light-year count must have passed 3.
        Assert.True(host.Scene.GM.LightYear >= 3f);
    }

    [Fact]
    public void Aim_PointerTurnsTheShipAndItsShots()
    {
        Host host = Play.Start();
        host.Quiet();
        // Aiming at 1280 puts the pointer (1280 - 640) / 24 ≈ 26.7 units to the right of the ship,
        // level with it. Within 0.6 s the ship turns to 270° and fires.
        host.Do("aim 1280 360", "wait 0.6");

        Assert.Equal(270f, host.Scene.Player.LookAngle, 2);
        Assert.Equal(270f, host.Scene.Player.Ship.transform.localRotation.eulerAngles.z, 2);
        Rigidbody2D shot = Engine.Objects.Last(o => o.name == "Bullet(Clone)" && o.activeInHierarchy).GetComponent<Rigidbody2D>();
        // A shot fired at 270° flies at (50, 0), checked to two decimals.
        Assert.Equal(50f, shot.velocity.x, 2);
        Assert.Equal(0f, shot.velocity.y, 2);
    }

    [Fact]
    public void Contact_MobCostsMoneyButNotUnderBarrier_StarCostsOrPaysUnderBarrier()
    {
        // The save gives 1000 money, tier-4 super level 1 for warps up to 5 light-years, and
        // barrier level 38. The warp to 5 supplies the 5 in each figure below.
        Host host = Play.Start(() =>
        {
            PlayerPrefs.SetString("SMoney", "1000");
            PlayerPrefs.SetInt("SuperLevels4", 1);
            PlayerPrefs.SetInt("AddonLev15", 38);
        });
        host.Quiet();
        host.Do("wait 0.1", "click OpenWarp", "type 5", "click WarpAct");

        // A mob spawned at (0, 1.9) reaches the ship within 0.1 s. The ship loses 30, so 1000
        // becomes 970, and the floating text shows the same 30 as a loss.
        host.Spawn(0, 0f, 1.9f);
        host.Do("wait 0.1");
        Assert.Equal(970d, host.Scene.Player.Money);   // 0.3 * 20 * 5 light-years
        Assert.Equal("-30원", host.Text("FloatText(Clone)"));

        // A star costs more than a mob: 970 - 70 = 900.
        host.SpawnStar(0f, 1.9f);
        host.Do("wait 0.1");
        Assert.Equal(900d, host.Scene.Player.Money);   // 0.2 * 70 * 5

        host.Do("click BarrierAct", "wait 0.1");
        // Under the barrier a mob's contact leaves the money unchanged.
        host.Spawn(0, 0f, 1.9f);
        host.Do("wait 0.1");
        Assert.Equal(900d, host.Scene.Player.Money);

        // Under the barrier a star pays instead of costing: 900 + 40 = 940.
        host.SpawnStar(0f, 1.9f);
        host.Do("wait 0.1");
        Assert.Equal(940d, host.Scene.Player.Money);   // 20 + 0.2 * 20 * 5

        // The star that fell on the ship is back in the pool; made again, it flies in from its new spot.
        host.Scene.GM.GetComponent<StarPooling>().MakeStar(0, 0);
        // One step lets the remade star take its new position and velocity.
        host.Do("wait 0.02");
        Transform star = GameObject.FindGameObjectsWithTag("Star").Single().transform;
        Vector2 heading = star.GetComponent<Rigidbody2D>().velocity.normalized;
        Vector3 fromOrigin = star.position.normalized;
        // The negated dot product of the unit velocity and the unit position exceeds 0.99 only
        // when the star heads almost straight at the origin, within about eight degrees.
        Assert.True(-(heading.x * fromOrigin.x + heading.y * fromOrigin.y) > 0.99f);
    }

    [Fact]
    public void Boss_KillGivesOneRock_UfoAndPirateFireFireballs()
    {
        Host host = Play.Start(() => PlayerPrefs.SetInt("BasicLevel", 100));
        host.Quiet();
        // Zeroing only the boss cooldown lets a boss spawn while the other spawners stay held
        // back. The ship is then aimed at the boss until the rock count reads 1.
        host.Scene.GM.CoolCurBoss = 0f;
        Assert.True(host.WaitFor(() => Play.Mobs().Any(m => m.GetComponent<MobMove>().Boss), 1f));
        host.AimAt(Play.Mobs().First(m => m.GetComponent<MobMove>().Boss).transform.position);
        Assert.True(host.WaitFor(() => host.Scene.Player.Stone == 1, 10f));
        Assert.Equal("암석1개", host.Text("FloatText(Clone)"));

        // Zeroing the UFO cooldown brings a UFO, and within 0.1 s a fireball must be among the
        // Mob-tagged objects.
        host.Scene.GM.CoolCurUFO = 0f;
        host.Do("wait 0.1");
        Assert.Contains(Play.Mobs(), m => m.name == "Fireball(Clone)");

        // Every Mob-tagged object, the UFO and its fireballs alike, is destroyed. Any fireball
        // found next must therefore come from the pirate, and it must lie within 1 unit of it.
        foreach (GameObject fireball in Play.Mobs())
            UnityEngine.Object.Destroy(fireball);
        host.Scene.GM.CoolCurPirate = 0f;
        host.Do("wait 0.1");
        GameObject pirate = Play.Mobs().First(m => m.name == "Pirate(Clone)");
        Assert.Contains(Play.Mobs(), m => m.name == "Fireball(Clone)" && Vector3.Distance(m.transform.position, pirate.transform.position) < 1f);
    }

    [Fact]
    public void Addons_EachActsOnceBought()
    {
        Host host = Play.Start(() =>
        {
            // Addons 0 to 13 are all bought at level 1. Then 11 and 12 are raised so that freezing
            // and critical hits come up often within 200 steps.
            for (int i = 0; i < 14; i++)
                PlayerPrefs.SetInt("AddonLev" + i, 1);
            PlayerPrefs.SetInt("AddonLev11", 45);   // freeze shot at 90%
            PlayerPrefs.SetInt("AddonLev12", 60);   // critical hit at 90%
        });
        host.Quiet();
        // The kind-2 mob sits near the ship to be slowed. The kind-0 mob is 15 units away with 1e9
        // HP, so it cannot die, and any hit from a long-reaching addon shows as a drop in its HP.
        MobMove slowed = host.Spawn(2, 5f, 0f);
        MobMove far = host.Spawn(0, -15f, 0f);
        far.HPPoint = 1e9;

        HashSet<string> sprites = new HashSet<string>();
        float biggest = 0f, angleF = host.Scene.Player.AngleF;
        bool blast = false, gunFired = false, robotsMoved = false;
        // Each check runs at every step, because shots, blasts and the gun's cooldown come and go.
        // Each flag is or-ed, so one sighting is enough.
        for (int i = 0; i < 200; i++)
        {
            Engine.Step();
            foreach (GameObject shot in Engine.Objects.Where(o => o.name == "Bullet(Clone)" && o.activeInHierarchy))
            {
                sprites.Add(shot.GetComponent<SpriteRenderer>().sprite.name);
                biggest = Math.Max(biggest, shot.transform.localScale.x);
            }
            blast |= host.Shown("Blast(Clone)");
            gunFired |= host.Scene.Player.AddonK.GetComponent<ShootGunMove>().CoolCur > 0f;
            robotsMoved |= host.Scene.Player.AddonJ.GetComponent<Rigidbody2D>().velocity != Vector2.zero
                && host.Scene.Player.AddonN.GetComponent<Rigidbody2D>().velocity != Vector2.zero;
        }

        // A string is a sequence of characters, so this checks twelve addon objects, one per
        // letter.
        Assert.All("ABCDEFGHIJKN", letter => Assert.True(host.Shown("Addon" + letter)));
        Assert.Superset(new HashSet<string> { "Bullet0", "Bullet1", "Bullet2", "Bullet3", "Bullet4" }, sprites);
        Assert.True(biggest >= 2f);                          // M: a critical hit is drawn larger
        Assert.True(blast);                                  // G and C
        Assert.True(gunFired);                               // K
        Assert.True(robotsMoved);                            // J and N
        Assert.True(host.Shown("Laser") && host.Shown("Magnet"));
        // The slowed mob passes if it carries a slow or has already gone back to its pool.
        Assert.True(slowed.Slow > 0f || !slowed.Using);      // H
        Assert.NotEqual(angleF, host.Scene.Player.AngleF);   // F turns
        Assert.True(far.HPPoint < 1e9);                      // B and the rest reach a far mob
    }

    [Fact]
    public void UpgradeShop_OpensPausedWithBanner_BuysLevels_ClosesResumed()
    {
        Host host = Play.Start(() => PlayerPrefs.SetString("SMoney", "100"));
        // Opening the shop pauses play: the banner ad shows, and a full second adds no
        // light-years.
        host.Do("wait 0.1", "click ShopOpen");
        Assert.False(host.Scene.GM.GameStart);
        Assert.True(host.Scene.GM.GetComponent<AdMobMove>().Banner.Showing);
        float lightYear = host.Scene.GM.LightYear;
        host.Do("wait 1");
        Assert.Equal(lightYear, host.Scene.GM.LightYear);

        Assert.Equal("비용 : 50원", host.Text("Txt_LevelCost"));
        // With 100 money, one level at 50 leaves 50, and the next level is priced at 60.
        host.Do("click BasicUp");
        Assert.Equal(1, host.Scene.Player.BasicLevel);
        Assert.Equal(50d, host.Scene.Player.Money);
        Assert.Equal("- 레벨 : 1", host.Text("Txt_Level"));
        Assert.Equal("비용 : 60원", host.Text("Txt_LevelCost"));

        host.Scene.Player.Money = 1000;
        // BasicUp100 keeps buying while the money lasts. 1000 buys eight more levels, from 1 to 9,
        // and leaves 1000 - 987 = 13.
        host.Do("click BasicUp100");
        Assert.Equal(9, host.Scene.Player.BasicLevel);      // 60 + 72 + 86 + ... + 214 = 987
        Assert.Equal(13d, host.Scene.Player.Money);
        host.Do("click AddAUp");
        // Addon A stays locked at basic level 9, and its cost text names the level 10 it needs.
        Assert.Equal(0, host.Scene.Player.AddonLev[0]);
        Assert.Equal("기본 무기 레벨 10 이상", host.Text("Txt_LevelCostA"));

        // Closing the shop resumes play and hides both the banner and the shop panel.
        host.Do("click ShopClose", "wait 0.1");
        Assert.True(host.Scene.GM.GameStart);
        Assert.False(host.Scene.GM.GetComponent<AdMobMove>().Banner.Showing);
        Assert.False(host.Shown("UI_Shop"));
    }

    [Fact]
    public void SuperShop_TierBoughtWithMoneyAndStones_WarpButtonAppears()
    {
        Host host = Play.Start(() =>
        {
            PlayerPrefs.SetString("SMoney", "100000000");
            PlayerPrefs.SetInt("PowerStone", 3);
        });
        host.Do("wait 0.1", "click ShopOpen", "click SuperShop");
        Assert.False(host.Shown("OpenWarp"));
        // Tier 4 costs 90,000,000 and one power stone.
        Assert.Equal("비용 : 90,000,000원 / 파워스톤 1개", host.Text("Super_Moneys4"));

        host.Do("click SupEUp");
        // Buying it leaves 100,000,000 - 90,000,000 = 10,000,000 and 3 - 1 = 2 stones. The warp
        // button stays hidden until the tier is owned and appears once the shop closes.
        Assert.Equal(1, host.Scene.Player.SuperLevels[4]);
        Assert.Equal(10000000d, host.Scene.Player.Money);
        Assert.Equal(2, host.Scene.Player.PowerStone);
        Assert.Equal("- 최대 5.00광년", host.Text("Super_Abouts4"));
        host.Do("click ShopClose");
        Assert.True(host.Shown("OpenWarp"));
    }

    [Fact]
    public void Skills_BigBangHitsEveryMob_BarrierShieldsForItsTime_CooldownsFill()
    {
        Host host = Play.Start(() =>
        {
            PlayerPrefs.SetInt("BasicLevel", 10);
            PlayerPrefs.SetInt("AddonLev15", 3);      // barrier of 2 seconds
        });
        host.Quiet();
        host.Do("wait 0.1");
        // Three mobs of different kinds are placed far apart around the ship, so the Big Bang must
        // hit each of them regardless of distance.
        MobMove[] mobs = { host.Spawn(0, 10f, 10f), host.Spawn(1, -12f, 5f), host.Spawn(2, 3f, -14f) };
        double[] before = mobs.Select(m => m.HPPoint).ToArray();

        host.Do("click BigBangAct");
        for (int i = 0; i < mobs.Length; i++)
            Assert.Equal(before[i] - 51 * Mathf.Clamp(mobs[i].Defense, 0f, 1f), mobs[i].HPPoint, 3);
        host.Do("wait 30");
        // Thirty seconds after use, the Big Bang cooldown image has filled to 0.1.
        Assert.Equal(0.1f, host.Scene.Player.BigBang_Img.fillAmount, 2);

        // Barrier level 3 lasts 2 seconds: it is up after 1 second and gone after 2.2.
        host.Do("click BarrierAct", "wait 1");
        Assert.True(host.Shown("Barrier"));
        host.Do("wait 1.2");
        Assert.False(host.Shown("Barrier"));
        // The barrier's cooldown image has begun to fill, and a click during the cooldown raises
        // no barrier.
        Assert.True(host.Scene.Player.Barrier_Img.fillAmount > 0f);
        host.Do("click BarrierAct");
        Assert.False(host.Shown("Barrier"));
    }

    [Fact]
    public void Warp_PausesWarnsOutOfRangeAndSetsLightYears()
    {
        Host host = Play.Start(() => PlayerPrefs.SetInt("SuperLevels4", 2));
        // Opening the warp dialog pauses play, and while it is open a click on Quest1 is refused.
        host.Do("wait 0.1", "click OpenWarp");
        Assert.False(host.Scene.GM.GameStart);
        Assert.Equal("Quest1 is locked", host.Do("click Quest1"));

        // At this tier level 11 is out of range: it shows the warning, and WarpAct leaves the
        // dialog open.
        host.Do("type 11");
        Assert.True(host.Shown("Txt_Warn"));
        host.Do("click WarpAct");
        Assert.True(host.Shown("UI_Warp"));

        // 7.5 is in range, so the warp sets it and resumes play. Quest1 can then be clicked
        // without refusal.
        host.Do("type 7.5");
        Assert.False(host.Shown("Txt_Warn"));
        host.Do("click WarpAct");
        Assert.Equal(7.5f, host.Scene.GM.LightYear);
        Assert.True(host.Scene.GM.GameStart);
        Assert.False(host.Shown("UI_Warp"));
        Assert.Equal("", host.Do("click Quest1"));

        // Closing the dialog without warping keeps 7.5, compared to one decimal because play runs
        // on.
        host.Do("click OpenWarp", "click CloseWarp");
        Assert.True(host.Scene.GM.GameStart);
        Assert.Equal(7.5f, host.Scene.GM.LightYear, 1);
    }

    [Fact]
    public void RockShop_CrackPaysAfterHammer_InterstitialEveryFewCracks_RewardedAdCracksAll_TabsSwitch()
    {
        Host host = Play.Start(() => PlayerPrefs.SetInt("Stone", 16));
        // The save holds 16 rocks. A crack takes about a second, and during it the hammer button
        // is locked.
        host.Do("click ShopOpen", "click StoneShop", "click StartHammer");
        Assert.Equal("까는 중...", host.Text("Txt_Result"));
        Assert.Equal("StartHammer is locked", host.Do("click StartHammer"));
        host.Do("wait 1.1");
        // The result text ends with the power stones gained if any came out, otherwise with the
        // money.
        Assert.EndsWith("나왔습니다! (+" + (host.Scene.Player.PowerStone > 0 ? host.Scene.Player.PowerStone + "개)" : host.Scene.Player.Money.ToString("#,##0") + "원)"), host.Text("Txt_Result"));
        Assert.Equal("남은 암석 : 15개", host.Text("Txt_StoneNum"));
        host.Do("click StartHammer", "wait 1.1", "click StartHammer", "wait 1.1");
        // After three cracks no interstitial has shown yet.
        Assert.Equal(0, host.Scene.GM.GetComponent<AdMobMove>().Inter.Shown);
        host.Do("click StartHammer", "wait 1.1");
        Assert.Equal(1, host.Scene.GM.GetComponent<AdMobMove>().Inter.Shown);   // the fourth crack

        // Eleven more cracks bring the total to fifteen, 1 left in stock.
        for (int i = 0; i < 11; i++)
            host.Do("click StartHammer", "wait 1.1");
        Assert.Equal(2, host.Scene.GM.GetComponent<AdMobMove>().Inter.Shown);   // and the fifteenth

        // The rewarded ad cracks the remaining rock at once: the stock goes to 0, and the one-shot
        // panel reports the extra money.
        host.Do("click ShowRewardedAd");
        Assert.Equal(0, host.Scene.Player.Stone);
        Assert.True(host.Shown("UI_OneShot"));
        Assert.StartsWith("- 추가자금 : ", host.Text("Txt_Get"));
        host.Do("click OKOneShot");
        Assert.False(host.Shown("UI_OneShot"));

        // The help tab replaces the rock tab.
        host.Do("click HelpShop");
        Assert.True(host.Shown("Menu_Help"));
        Assert.False(host.Shown("Menu_Stone"));
    }

    [Fact]
    public void Sound_TurnsOffAndOn()
    {
        Host host = Play.Start();
        host.Do("click SoundOnOff");
        Assert.Equal("소리 Off", host.Text("SoundOnOff"));
        // One click mutes all six sound sources and switches the label; a second click undoes it.
        Assert.True(new[] { host.Scene.Sound.Basic, host.Scene.Sound.Boom, host.Scene.Sound.Star, host.Scene.Sound.ShootGun, host.Scene.Sound.BigBang, host.Scene.Sound.Barrier }.All(s => s.mute));
        host.Do("click SoundOnOff");
        Assert.Equal("소리 On", host.Text("SoundOnOff"));
        Assert.False(host.Scene.Sound.Boom.mute);
    }

    [Fact]
    public void Save_EverySecondAndLoadAtStart_OldMoneyKeyAddedOnce()
    {
        Host host = Play.Start(() =>
        {
            PlayerPrefs.SetString("SMoney", "100");
            PlayerPrefs.SetInt("Money", 500);
        });
        host.Quiet();
        host.Do("wait 0.1");
        // At load the old integer Money key of 500 is added to the string SMoney of 100: 100 + 500
        // = 600.
        Assert.Equal(600d, host.Scene.Player.Money);
        // The changed values and the Big Bang cooldown just started are written by the save that
        // runs about once a second, which the 1.1 s wait covers.
        host.Scene.Player.Stone = 4;
        host.Scene.Player.AddonLev[3] = 7;
        host.Do("click BigBangAct", "wait 1.1");
        Assert.True(File.Exists(PlayerPrefs.FilePath));

        PlayerPrefs.FilePath = PlayerPrefs.FilePath;      // a new launch reads the file again
        host = new Host(SpaceScene.Build());
        host.Quiet();
        host.Do("wait 0.1");
        // The second launch must still read 600, so the old key is not added a second time.
        Assert.Equal(600d, host.Scene.Player.Money);
        Assert.Equal(4, host.Scene.Player.Stone);
        Assert.Equal(7, host.Scene.Player.AddonLev[3]);
        // The cooldown comes back between 298 and 299, so the time already spent on it before the
        // reload is kept.
        Assert.InRange(host.Scene.Player.BigBang_CoolCur, 298f, 299f);
    }

    [Fact]
    public void Cafe_LinkOpensItsAddress()
    {
        Host host = Play.Start();
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        // Console output is captured while the link is clicked. The finally block restores it, so
        // a failing click cannot leave later tests writing into this StringWriter.
        Console.SetOut(printed);
        try
        {
            host.Do("click ShopOpen", "click HelpShop", "click GoCafe");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("http://cafe.example/colony", printed.ToString());
    }

    [Fact]
    public void Quest_KingKilledClearsThePlanet_KingLostToTheShipFails()
    {
        // A basic level of 300 lets the ship kill quest 1's king within 20 s. Clearing it ends the
        // quest area and saves ClearMarse as 1.
        Host host = Play.Start(() => PlayerPrefs.SetInt("BasicLevel", 300));
        host.Quiet();
        host.Do("wait 0.1", "click Quest1");
        Assert.Equal(1, host.Scene.GM.QuestArea);
        GameObject king = Play.Mobs().Single(m => m.GetComponent<MobMove>().King);
        host.AimAt(king.transform.position);
        Assert.True(host.WaitFor(() => host.Scene.GM.QuestArea == 0, 20f));
        Assert.Equal(1, PlayerPrefs.GetInt("ClearMarse"));
        // A second click on Quest1 starts nothing.
        host.Do("click Quest1");
        Assert.Equal(0, host.Scene.GM.QuestArea);

        // The pointer goes to pixel (0, 0), which is world (-26.7, -15), away from the king placed
        // 8 units above the ship. The quest must end within 5 s, with ClearMoons left at 0.
        host.Do("aim 0 0", "click Quest2");
        king = Play.Mobs().Single(m => m.GetComponent<MobMove>().King);
        king.transform.position = new Vector3(0f, 8f, 0f);
        Assert.True(host.WaitFor(() => host.Scene.GM.QuestArea == 0, 5f));
        Assert.Equal(0, PlayerPrefs.GetInt("ClearMoons"));
    }
}
