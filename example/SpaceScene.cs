/*
 * Builds the game's whole scene in code and starts it: the camera, the sounds, the prefabs, the GM
 * with its pools and ad component, the player with its add-ons and skills, and the HUD, shop and
 * warp screens. Make sets every public field the components read before Engine.Play runs, so each
 * Awake finds its references already in place. Lettered fields and button methods are bound by
 * reflection, so every generated name has to match a PlayerMove member. Btn records every button
 * by name in Buttons, and Host's click command looks buttons up there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as the Unity scene holds it, with the plainest working values.
/// Prefabs sit under an inactive "Prefabs" object, so they take no part in play until cloned.
/// </summary>
public class SpaceScene
{
    /// <summary>
    /// Filled in by Make. Host reads GM, Player and Buttons after Build returns.
    /// </summary>
    public GMMove GM;
    public PlayerMove Player;
    public StoneMove Stone;
    public SoundMove Sound;
    /// <summary>
    /// Btn stores each button under its name with the indexer, so a later button with the same name
    /// replaces the earlier entry.
    /// </summary>
    public readonly Dictionary<string, Button> Buttons = new Dictionary<string, Button>();

    /// <summary>
    /// Sixteen letters, A to P. Each one gets a row of three upgrade texts and a pair of Up and
    /// Up100 buttons.
    /// </summary>
    static readonly string Letters = "ABCDEFGHIJKLMNOP";

    /// <summary>Empties the engine's scene, builds this one and loads it (Awake for what is active, then the first step).</summary>
    public static SpaceScene Build()
    {
        Engine.Reset();
        SpaceScene scene = new SpaceScene();
        scene.Make();
        // Play runs only after Make has finished, so every Awake sees the GM tag, the pool arrays
        // and the prefab links already set.
        Engine.Play();
        return scene;
    }

    void Make()
    {
        GameObject prefabs = Make("Prefabs", null);
        // The prefabs stay out of play while this parent is inactive. Pools and Instantiate calls
        // make active copies of them elsewhere.
        prefabs.SetActive(false);

        // Camera.main finds the camera through the "MainCamera" tag, and Host's show uses it to
        // turn world positions into screen pixels.
        GameObject cam = Make("Main Camera", null, "MainCamera");
        cam.transform.position = new Vector3(0f, 0f, -10f);
        cam.AddComponent<Camera>().orthographicSize = 15f;

        // Sounds: the boom is found by the tag "Finish", the star's by "StarSound".
        AudioSource basic = Make("BasicSound", null).AddComponent<AudioSource>();
        AudioSource shootGun = Make("ShootGunSound", null).AddComponent<AudioSource>();
        AudioSource boom = Make("BoomSound", null, "Finish").AddComponent<AudioSource>();
        AudioSource star = Make("StarSound", null, "StarSound").AddComponent<AudioSource>();
        AudioSource bigBang = Make("BigBangSound", null).AddComponent<AudioSource>();
        AudioSource barrier = Make("BarrierSound", null).AddComponent<AudioSource>();

        // Prefabs.
        GameObject fireball = MobPrefab("Fireball", prefabs, 1, 6f, 1f, 10f);
        // The fireball is the shot that the UFO and the Pirate fire through their UFOBullet field.
        fireball.GetComponent<MobMove>().Bullet = true;

        // MobPrefab takes hp, speed, money and lifeTime in that order, so the boss has 10 HP,
        // speed 1.5, no money and a 60 second life.
        GameObject boss = MobPrefab("Boss", prefabs, 10, 1.5f, 0f, 60f);
        boss.GetComponent<MobMove>().Boss = true;

        // The UFO and the Pirate share the fireball prefab and differ only in their numbers:
        // UFOMax 3 against 4, speed 3 against 2, and life 30 against 40 seconds.
        GameObject ufo = MobPrefab("UFO", prefabs, 8, 3f, 5f, 30f);
        ufo.GetComponent<MobMove>().UFO = true;
        ufo.GetComponent<MobMove>().UFOBullet = fireball;
        ufo.GetComponent<MobMove>().UFOMax = 3f;

        GameObject pirate = MobPrefab("Pirate", prefabs, 8, 2f, 5f, 40f);
        pirate.GetComponent<MobMove>().Pirate = true;
        pirate.GetComponent<MobMove>().UFOBullet = fireball;
        pirate.GetComponent<MobMove>().UFOMax = 4f;

        GameObject mob = MobPrefab("Mob", prefabs, 0, 0f, 0f, 0f);
        // The plain mob overrides MobPrefab's FarAway of 25 with 20.
        mob.GetComponent<MobMove>().FarAway = 20f;
        GameObject king = MobPrefab("King", prefabs, 0, 0f, 0f, 0f);
        king.GetComponent<MobMove>().King = true;

        // Stars use the "Star" tag, which Host's show lists together with the "Mob" tag.
        GameObject starPrefab = Make("Star", prefabs, "Star");
        starPrefab.AddComponent<SpriteRenderer>();
        starPrefab.AddComponent<Rigidbody2D>();
        starPrefab.AddComponent<CircleCollider2D>();
        starPrefab.AddComponent<StarMove>().FarAway = 25f;

        GameObject smoke = Make("Smoke", prefabs);
        smoke.AddComponent<SmokeMove>().Body = Make("Body", smoke);
        smoke.GetComponent<SmokeMove>().Body.AddComponent<SpriteRenderer>();
        smoke.AddComponent<Animator>().AddState("Smoke", 0.5f, "Die");

        GameObject floatText = Make("FloatText", prefabs);
        // TextMove's Txt_Alp is the TextMesh on the same object, and Host's show reads that
        // TextMesh as floating text.
        floatText.AddComponent<TextMove>().Txt_Alp = floatText.AddComponent<TextMesh>();

        GameObject bullet = Make("Bullet", prefabs, "Bullet");
        bullet.AddComponent<SpriteRenderer>();
        bullet.AddComponent<Rigidbody2D>();
        bullet.AddComponent<CircleCollider2D>().radius = 1f;
        bullet.AddComponent<BulletMove>();

        // The blast has no Rigidbody2D, unlike the bullet. It grows by 10 a second for 0.5
        // seconds, which adds about 5 to each axis of its scale before BoomMove destroys it.
        GameObject blast = Make("Blast", prefabs, "Bullet");
        blast.AddComponent<SpriteRenderer>();
        blast.AddComponent<CircleCollider2D>();
        blast.AddComponent<BoomMove>().Speed = 10f;
        blast.GetComponent<BoomMove>().LifeTime = 0.5f;

        // The game manager and its pools.
        GameObject gm = Make("GM", null, "GM");
        GM = gm.AddComponent<GMMove>();
        // GameStart starts true, so every FixedUpdate and hit check that needs GM.GameStart is
        // already live on the first step.
        GM.GameStart = true;
        GM.LightSpeed = 0.03f;
        GM.Boss = boss;
        GM.UFO = ufo;
        GM.Pirate = pirate;
        // The star's starting Cur equals its Max of 20. The boss starts at 90 of 120, the UFO at
        // 60 of 150 and the Pirate at 120 of 150. The mob is given only a Max.
        GM.CoolMaxMob = 1.5f;
        GM.CoolMaxStar = 20f;
        GM.CoolCurStar = 20f;
        GM.CoolMaxBoss = 120f;
        GM.CoolCurBoss = 90f;
        GM.CoolMaxUFO = 150f;
        GM.CoolCurUFO = 60f;
        GM.CoolMaxPirate = 150f;
        GM.CoolCurPirate = 120f;

        MobPooling mobs = gm.AddComponent<MobPooling>();
        mobs.Mob = mob;
        mobs.Pool = Make("MobPool", null);
        // Each pool's capacity is its array length: 40 mobs, 2 kings, 20 stars, 40 smokes, 30
        // texts and 100 bullets. Pools fill these arrays in their own Awake.
        mobs.Mobs = new GameObject[40];
        // Every Mob_ array has three entries, matching the three sprites in Mob_Img, so the arrays
        // line up index for index.
        mobs.Mob_Img = Blanks("Mob", 3);
        mobs.Mob_Clr = Colors(10);
        mobs.Mob_HPa = new double[] { 1, 2, 3 };
        mobs.Mob_HPb = new double[] { 1, 1, 2 };
        mobs.Mob_Spa = new float[] { 1.5f, 2f, 1.2f };
        mobs.Mob_Spb = new float[] { 0.05f, 0.05f, 0.05f };
        mobs.Mob_Mya = new float[] { 0.3f, 0.5f, 0.7f };
        mobs.Mob_Myb = new float[] { 0.05f, 0.05f, 0.1f };
        mobs.Mob_Dfa = new float[] { 1f, 0.8f, 0.6f };
        mobs.Mob_Dfb = new float[] { 0f, 0f, 0f };
        mobs.Mob_Max = new float[] { 10f, 10f, 10f };

        KingPool kings = gm.AddComponent<KingPool>();
        kings.Mob = king;
        kings.Pool = Make("KingPool", null);
        kings.Mobs = new GameObject[2];
        // The five king tables line up with five sprites, and king HP doubles at each step from 20
        // up to 320.
        kings.Mob_Img = Blanks("King", 5);
        kings.Mob_Clr = Colors(5);
        kings.Mob_HPa = new double[] { 20, 40, 80, 160, 320 };
        kings.Mob_Spa = new float[] { 1f, 1f, 1f, 1f, 1f };
        kings.Mob_Mya = new float[] { 10f, 20f, 30f, 40f, 50f };
        kings.Mob_Dfa = new float[] { 1f, 1f, 1f, 1f, 1f };
        kings.Mob_Max = new float[] { 20f, 20f, 20f, 20f, 20f };

        StarPooling stars = gm.AddComponent<StarPooling>();
        stars.Star = starPrefab;
        stars.Pool = Make("StarPool", null);
        stars.Stars = new GameObject[20];
        // The star tables each hold two entries.
        stars.Star_Spa = new float[] { 3f, 4f };
        stars.Star_Spb = new float[] { 0.1f, 0.1f };
        stars.Star_Mya = new float[] { 0.2f, 0.4f };
        stars.Star_Myb = new float[] { 0.02f, 0.04f };
        stars.Star_Max = new float[] { 10f, 10f };

        SmokePooling smokes = gm.AddComponent<SmokePooling>();
        smokes.Smoke = smoke;
        smokes.Pool = Make("SmokePool", null);
        smokes.Smokes = new GameObject[40];
        smokes.Smokes_Img = Blanks("Smoke", 2);
        smokes.Smokes_Clr = Colors(5);

        TextPooling texts = gm.AddComponent<TextPooling>();
        texts.Text = floatText;
        texts.Pool = Make("TextPool", null);
        texts.Texts = new GameObject[30];

        BulletPooling bullets = gm.AddComponent<BulletPooling>();
        bullets.Bullet = bullet;
        bullets.Boom = blast;
        bullets.Pool = Make("BulletPool", null);
        bullets.Bullets = new GameObject[100];
        // Five sprites cover Num 0 to 4 in MakeBullet. A Num of 5 or more would index past the end
        // of the array.
        bullets.Bullets_Img = Blanks("Bullet", 5);

        AdMobMove ad = gm.AddComponent<AdMobMove>();
        // AdMobMove reads these ids in its Awake, so they must be set here, before Engine.Play.
        ad.BannerID = "banner-unit";
        ad.InterID = "interstitial-unit";

        // The player and its ship, weapons and skills, all at the origin.
        GameObject player = Make("Player", null, "Player");
        Player = player.AddComponent<PlayerMove>();
        // The player animator gets an Idle state and a Warp state that lasts 1 second.
        player.AddComponent<Animator>().AddState("Idle");
        player.GetComponent<Animator>().AddState("Warp", 1f);
        Player.GM = GM;
        Player.Ad = ad;
        Player.BasicSound = basic;
        // AddonLev holds one level for each of the 16 letters in Letters. SuperLevels holds one
        // for each of the five Sup buttons.
        Player.AddonLev = new int[16];
        Player.SuperLevels = new int[5];
        Player.BigBang_Power = 1f;
        Player.BigBang_CoolMax = 300f;
        Player.Barrier_CoolMax = 300f;

        Player.Ship = Make("Ship", player, "Ship");
        Player.Ship.AddComponent<CircleCollider2D>().radius = 1f;
        Player.ShootArea = Make("ShootArea", Player.Ship);

        // L and M have no object of their own: they change the shots of the other guns.
        foreach (char letter in "ABCDEFGHIJKNOP")
        {
            GameObject addon = Make("Addon" + letter, player);
            addon.SetActive(false);
            // GetField returns null for a name PlayerMove doesn't have, so a letter without an
            // Addon field throws here.
            typeof(PlayerMove).GetField("Addon" + letter).SetValue(Player, addon);
        }
        // The muzzles come in mirrored pairs on x: ±0.5 for AddShot, ±0.7 for GPS, ±0.9 for Bom
        // and ±0.5 for Side. BackShot sits at y -0.5 and MoblieShot at y 1.5. Because the position
        // is set after parenting, these are world coordinates.
        Player.AddShotA = Muzzle("AddShotA", Player.AddonA, -0.5f, 0f);
        Player.AddShotB = Muzzle("AddShotB", Player.AddonA, 0.5f, 0f);
        Player.GPSShotA = Muzzle("GPSShotA", Player.AddonB, -0.7f, 0f);
        Player.GPSShotB = Muzzle("GPSShotB", Player.AddonB, 0.7f, 0f);
        Player.BomShotA = Muzzle("BomShotA", Player.AddonC, -0.9f, 0f);
        Player.BomShotB = Muzzle("BomShotB", Player.AddonC, 0.9f, 0f);
        Player.BackShotA = Muzzle("BackShotA", Player.AddonE, 0f, -0.5f);
        Player.MoblieShotA = Muzzle("MoblieShotA", Player.AddonF, 0f, 1.5f);
        Player.SideShotA = Muzzle("SideShotA", Player.AddonI, -0.5f, 0f);
        Player.SideShotB = Muzzle("SideShotB", Player.AddonI, 0.5f, 0f);
        Player.BulletG = blast;

        Player.Laser = Make("Laser", Player.AddonD);
        // The laser touches anything within radius 8 and has a CoolMax of 0.5.
        Player.Laser.AddComponent<CircleCollider2D>().radius = 8f;
        Player.Laser.AddComponent<LaserMove>().GM = GM;
        Player.Laser.GetComponent<LaserMove>().CoolMax = 0.5f;

        // The field's collider radius is 6.5, so its scale of Range / 6.5 makes the radius Range.
        Player.Magnet = Make("Magnet", Player.AddonH);
        Player.Magnet.AddComponent<CircleCollider2D>().radius = 6.5f;
        Player.Magnet.AddComponent<MagnetMove>();

        // The two robot add-ons differ in their numbers: J has speed 8 and range 4, while N has
        // speed 12 and range 3.
        Robot(Player.AddonJ, 8f, 4f);
        Robot(Player.AddonN, 12f, 3f);

        // The shotgun reaches anything within radius 7, and its ShootGun animator state lasts 0.3
        // seconds.
        Player.AddonK.AddComponent<CircleCollider2D>().radius = 7f;
        ShootGunMove gun = Player.AddonK.AddComponent<ShootGunMove>();
        gun.GM = GM;
        gun.ShootGun = Player.AddonK.AddComponent<Animator>();
        gun.ShootGun.AddState("Idle");
        gun.ShootGun.AddState("ShootGun", 0.3f);
        gun.Sound = shootGun;

        Player.BigBang_Ani = Make("BigBang", player).AddComponent<Animator>();
        Player.BigBang_Ani.AddState("Idle");
        Player.BigBang_Ani.AddState("BigBang_Act", 1f);
        Player.BigBang_Sound = bigBang;

        // The barrier object starts hidden, and its animator sits on it. The BigBang animator
        // instead sits on an object that is always active.
        Player.Barrier_Obj = Make("Barrier", player);
        Player.Barrier_Obj.SetActive(false);
        Player.Barrier_Ani = Player.Barrier_Obj.AddComponent<Animator>();
        Player.Barrier_Ani.AddState("Idle");
        Player.Barrier_Ani.AddState("Barrier_Act", 0.5f);
        Player.Barrier_Ani.AddState("Barrier_Warn", 0.5f);
        Player.Barrier_Sound = barrier;

        // The screen: the HUD, the shop with its five menus, and the warp panel.
        GameObject hud = Make("HUD", null);
        // Panel makes every screen inactive at first.
        Player.UI_BurnTime = Panel("UI_BurnTime", hud);
        Player.UI_Shop = Panel("UI_Shop", hud);
        GameObject[] menus = new GameObject[5];
        string[] menuNames = { "Menu_Upgrade", "Menu_Stone", "Menu_BurnTime", "Menu_Help", "Menu_Super" };
        for (int i = 0; i < menus.Length; i++)
            menus[i] = Panel(menuNames[i], Player.UI_Shop);
        // Only the upgrade menu is switched on, so it is the one showing when the shop panel
        // opens.
        menus[0].SetActive(true);
        Player.UI_Warp = Panel("UI_Warp", hud);

        Player.Txt_Money = Txt("Txt_Money", hud);
        Player.Txt_KillStone = Txt("Txt_KillStone", hud);
        Player.Txt_BurnTime = Txt("Txt_BurnTime", Player.UI_BurnTime);
        Player.Txt_InMoney = Txt("Txt_InMoney", Player.UI_Shop);
        Player.Txt_Level = Txt("Txt_Level", menus[0]);
        Player.Txt_LevelCost = Txt("Txt_LevelCost", menus[0]);
        Player.Txt_About = Txt("Txt_About", menus[0]);
        foreach (char letter in Letters)
        {
            // Three fields for each of the 16 letters give 48 Text objects, all placed under the
            // upgrade menu.
            foreach (string field in new[] { "Txt_Level", "Txt_LevelCost", "Txt_About" })
                typeof(PlayerMove).GetField(field + letter).SetValue(Player, Txt(field + letter, menus[0]));
        }
        Player.Super_Levels = new Text[5];
        Player.Super_Moneys = new Text[5];
        Player.Super_Abouts = new Text[5];
        for (int i = 0; i < 5; i++)
        {
            Player.Super_Levels[i] = Txt("Super_Levels" + i, menus[4]);
            Player.Super_Moneys[i] = Txt("Super_Moneys" + i, menus[4]);
            Player.Super_Abouts[i] = Txt("Super_Abouts" + i, menus[4]);
        }
        Player.Txt_Warp = Txt("Txt_Warp", Player.UI_Warp);
        // Txt_Warn holds the GameObject rather than the Text and starts hidden. Host's type
        // command calls WarnWarp, which decides whether it shows.
        Player.Txt_Warn = Txt("Txt_Warn", Player.UI_Warp, "입력한 광년으로는 워프할 수 없습니다!").gameObject;
        Player.Txt_Warn.SetActive(false);

        // Buttons, each named after the method it calls.
        Button shopOpen = Btn("ShopOpen", hud, Player.ShopOpen);
        Button bigBangAct = Btn("BigBangAct", hud, Player.BigBangAct);
        Player.BigBang_Img = bigBangAct.gameObject.AddComponent<Image>();
        Button barrierAct = Btn("BarrierAct", hud, Player.BarrierAct);
        Player.Barrier_Img = barrierAct.gameObject.AddComponent<Image>();
        Button openWarp = Btn("OpenWarp", hud, Player.OpenWarp);
        // The OpenWarp button's object starts inactive, so Host's click reports it as not on the
        // screen until something activates it.
        Player.Skill_Warp = openWarp.gameObject;
        Player.Skill_Warp.SetActive(false);
        List<Button> hudButtons = new List<Button> { shopOpen, bigBangAct, barrierAct, openWarp };
        for (int i = 1; i <= 5; i++)
        {
            // Each lambda gets its own copy of the loop value, 1 to 5. If the lambdas captured i
            // itself, every one of them would call StartQuest(6).
            int area = i;
            hudButtons.Add(Btn("Quest" + i, hud, () => GM.StartQuest(area)));
        }
        // GM.Buttons holds nine buttons: the four HUD buttons first, then Quest1 to Quest5.
        GM.Buttons = hudButtons.ToArray();

        GameObject soundObj = Make("Sound", null);
        Sound = soundObj.AddComponent<SoundMove>();
        Sound.Basic = basic;
        Sound.ShootGun = shootGun;
        Sound.Boom = boom;
        Sound.Star = star;
        Sound.BigBang = bigBang;
        Sound.Barrier = barrier;
        Button soundOnOff = Btn("SoundOnOff", hud, Sound.SoundOnOff);
        // The sound button's Text sits on the button's own object and starts with the label "소리
        // On".
        Sound.ButtonText = soundOnOff.gameObject.AddComponent<Text>();
        Sound.ButtonText.text = "소리 On";

        Btn("WarpAct", Player.UI_Warp, Player.WarpAct);
        Btn("CloseWarp", Player.UI_Warp, Player.CloseWarp);

        Btn("BasicUp", menus[0], Player.BasicUp);
        Btn("BasicUp100", menus[0], Player.BasicUp100);
        // Delegate.CreateDelegate binds each method by name to the Player instance. Any of the 32
        // names without a matching parameterless method throws an ArgumentException.
        foreach (char letter in Letters)
        {
            foreach (string method in new[] { "Add" + letter + "Up", "Add" + letter + "Up100" })
                Btn(method, menus[0], (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), Player, method));
        }
        // The five Sup buttons line up with the five Super text rows and the five SuperLevels.
        foreach (char letter in "ABCDE")
        {
            string method = "Sup" + letter + "Up";
            Btn(method, menus[4], (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), Player, method));
        }
        Btn("GoCafe", menus[3], Player.GoCafe);

        // The rock shop: StoneMove sits on the hammer, which is the button that cracks a rock.
        Button hammer = Btn("StartHammer", menus[1], null);
        Stone = hammer.gameObject.AddComponent<StoneMove>();
        hammer.onClick.AddListener(Stone.StartHammer);
        Animator hammering = hammer.gameObject.AddComponent<Animator>();
        hammering.AddState("Idle");
        // The Hammering state lasts 1 second and names EndHammer.
        hammering.AddState("Hammering", 1f, "EndHammer");
        // Stone.GM receives the GM GameObject itself, not its GMMove component.
        Stone.GM = gm;
        Stone.Hammer = hammer.gameObject;
        Stone.Player = player;
        Stone.Menus = menus;
        Stone.Stone = Make("Rock", menus[1]).AddComponent<Image>();
        Stone.Stones = Blanks("Rock", 5);
        Stone.Txt_Result = Txt("Txt_Result", menus[1]);
        Stone.Txt_StoneNum = Txt("Txt_StoneNum", menus[1]);
        Stone.UI_OneShot = Panel("UI_OneShot", Player.UI_Shop);
        Stone.Txt_Get = Txt("Txt_Get", Stone.UI_OneShot);
        Btn("OKOneShot", Stone.UI_OneShot, Stone.OKOneShot);

        // Eight buttons go to StoneMove: six shop buttons, the hammer and the rewarded ad button.
        Stone.Buttons = new[]
        {
            Btn("ShopClose", Player.UI_Shop, Player.ShopClose),
            Btn("UpgradeShop", Player.UI_Shop, Stone.UpgradeShop),
            Btn("StoneShop", Player.UI_Shop, Stone.StoneShop),
            Btn("BurnTimeShop", Player.UI_Shop, Stone.BurnTimeShop),
            Btn("HelpShop", Player.UI_Shop, Stone.HelpShop),
            Btn("SuperShop", Player.UI_Shop, Stone.SuperShop),
            hammer,
            Btn("ShowRewardedAd", menus[1], Stone.ShowRewardedAd),
        };
    }

    static GameObject Make(string name, GameObject parent, string tag = "Untagged")
    {
        // The tag is set as the object is created and defaults to "Untagged".
        GameObject go = new GameObject(name) { tag = tag };
        if (parent != null)
            go.transform.parent = parent.transform;
        return go;
    }

    static GameObject Panel(string name, GameObject parent)
    {
        GameObject panel = Make(name, parent);
        panel.SetActive(false);
        return panel;
    }

    static GameObject Muzzle(string name, GameObject addon, float x, float y)
    {
        GameObject muzzle = Make(name, addon);
        muzzle.transform.position = new Vector3(x, y, 0f);
        return muzzle;
    }

    static Text Txt(string name, GameObject parent, string text = "")
    {
        Text txt = Make(name, parent).AddComponent<Text>();
        txt.text = text;
        return txt;
    }

    Button Btn(string name, GameObject parent, UnityAction call)
    {
        Button button = Make(name, parent).AddComponent<Button>();
        // A null call only skips adding the listener. The button is still stored in Buttons.
        if (call != null)
            button.onClick.AddListener(call);
        Buttons[name] = button;
        return button;
    }

    static Sprite[] Blanks(string name, int count)
    {
        Sprite[] sprites = new Sprite[count];
        for (int i = 0; i < count; i++)
            sprites[i] = new Sprite { name = name + i };
        return sprites;
    }

    static Color[] Colors(int count)
    {
        Color[] colors = new Color[count];
        for (int i = 0; i < count; i++)
            colors[i] = new Color(1f, 1f - i / (float)count, 1f - i / (float)count);
        return colors;
    }

    /// <summary>A mob prefab; a pool sets the stats of the pooled kinds when it makes one.</summary>
    static GameObject MobPrefab(string name, GameObject prefabs, double hp, float speed, float money, float lifeTime)
    {
        // BulletMove, BoomMove and Host's show all find mobs through the "Mob" tag.
        GameObject go = Make(name, prefabs, "Mob");
        go.AddComponent<SpriteRenderer>();
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<CircleCollider2D>().radius = 1f;
        MobMove mob = go.AddComponent<MobMove>();
        mob.Ice = Make("Ice", go);
        mob.FarAway = 25f;
        mob.HPPoint = hp;
        mob.Speed = speed;
        mob.MoneyAdd = money;
        mob.LifeTime = lifeTime;
        // Weapons take Power times Defense plus Super, clamped to 0 to 1. A Defense of 1 therefore
        // takes full power, while a Defense of 0.6 with a Super of 0.2 takes 0.8 of it.
        mob.Defense = 1f;
        mob.MaxLY = 10f;
        return go;
    }

    static void Robot(GameObject addon, float speed, float range)
    {
        // Each robot add-on gets its own Rigidbody2D, a RoboMove with the given Speed and Range,
        // and a RoboShotA child.
        addon.AddComponent<Rigidbody2D>();
        RoboMove robo = addon.AddComponent<RoboMove>();
        robo.RoboShotA = Make("RoboShotA", addon);
        robo.Speed = speed;
        robo.Range = range;
    }
}
