using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine is one scene for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the example's scene as a player's launch, on a save file of the test's own.</summary>
static class Play
{
    /// <summary>A launch; saved values, if any, are written to the save file before the scene loads.</summary>
    public static Host Start(Action save = null, int seed = 1)
    {
        PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "spaceshooter-test-" + Guid.NewGuid() + ".json");
        PlayerPrefs.DeleteAll();
        save?.Invoke();
        UnityEngine.Random.InitState(seed);
        return new Host(SpaceScene.Build());
    }

    public static string Do(this Host host, params string[] lines)
    {
        return string.Join("\n", lines.Select(host.Execute).Where(output => output.Length > 0));
    }

    /// <summary>Aims the pointer at a world point, through the camera's pixels (15 world units to 360 pixels).</summary>
    public static void AimAt(this Host host, Vector3 world)
    {
        host.Do("aim " + (640f + world.x * 24f) + " " + (360f + world.y * 24f));
    }

    /// <summary>Steps until the condition holds, at most that many seconds; returns whether it did.</summary>
    public static bool WaitFor(this Host host, Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds / Engine.StepTime; i++)
        {
            if (condition())
                return true;
            Engine.Step();
        }
        return condition();
    }

    public static GameObject[] Mobs() => GameObject.FindGameObjectsWithTag("Mob");
}

static class Scenes
{
    /// <summary>Holds back the spawners and takes back the load's first mob, so that a test places what it needs.</summary>
    public static void Quiet(this Host host)
    {
        GMMove gm = host.Scene.GM;
        gm.CoolCurMob = gm.CoolCurStar = gm.CoolCurBoss = gm.CoolCurUFO = gm.CoolCurPirate = 10000f;
        foreach (GameObject mob in Play.Mobs())
            mob.GetComponent<MobMove>().DestoryMob();
    }

    /// <summary>A pooled mob of that kind, made as GMMove makes one, then put at the point.</summary>
    public static MobMove Spawn(this Host host, int kind, float x, float y)
    {
        MobPooling pool = host.Scene.GM.GetComponent<MobPooling>();
        GameObject[] before = pool.Mobs.Where(m => m.activeSelf).ToArray();
        pool.MakeMob(kind, 0);
        GameObject made = pool.Mobs.First(m => m.activeSelf && !before.Contains(m));
        made.transform.position = new Vector3(x, y, 0f);
        return made.GetComponent<MobMove>();
    }

    public static StarMove SpawnStar(this Host host, float x, float y)
    {
        StarPooling pool = host.Scene.GM.GetComponent<StarPooling>();
        GameObject[] before = pool.Stars.Where(s => s.activeSelf).ToArray();
        pool.MakeStar(0, 0);
        GameObject made = pool.Stars.First(s => s.activeSelf && !before.Contains(s));
        made.transform.position = new Vector3(x, y, 0f);
        return made.GetComponent<StarMove>();
    }

    public static bool Shown(this Host host, string name) => host.Scene.Buttons.ContainsKey(name)
        ? host.Scene.Buttons[name].gameObject.activeInHierarchy
        : Engine.Objects.Any(o => o.name == name && o.activeInHierarchy);

    public static string Text(this Host host, string name)
    {
        string line = host.Do("show").Split('\n').FirstOrDefault(l => l.StartsWith(name + ": "));
        return line?.Substring(name.Length + 2);
    }
}
