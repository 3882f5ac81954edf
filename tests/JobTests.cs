using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of the game, as a player plays it.</summary>
public class JobTests
{
    [Fact]
    public void Play_MobsFlyInAndAShotKillPaysMoneyWithSmokeAndText()
    {
        Host host = Play.Start(() => PlayerPrefs.SetInt("BasicLevel", 20));
        Assert.True(host.WaitFor(() => Play.Mobs().Length > 0, 2f));
        GameObject mob = Play.Mobs()[0];
        float far = mob.transform.position.magnitude;
        host.AimAt(mob.transform.position);

        Assert.True(host.WaitFor(() => host.Scene.Player.KillStones > 0, 10f));
        Assert.True(host.Scene.Player.Money >= 10);
        string shown = host.Do("show");
        Assert.Contains("원", shown.Split('\n').First(l => l.StartsWith("FloatText")));
        Assert.Contains(Engine.Objects, o => o.name == "Smoke(Clone)" && o.activeInHierarchy);
    }
}
