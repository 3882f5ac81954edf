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
