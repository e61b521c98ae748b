using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Starts play's session in a scene from the given saved values, and runs its commands.</summary>
sealed class Game : IDisposable
{
    readonly string folder = Directory.CreateTempSubdirectory("aquarium").FullName;
    readonly Session session;

    internal Game(string scene, params string[] saved)
    {
        UnityEngine.Random.source = new System.Random(7);
        File.WriteAllLines(Path.Combine(folder, "playerprefs.txt"), saved);
        session = new Session(scene, Path.Combine(folder, "playerprefs.txt"));
    }

    internal Game Do(params string[] commands)
    {
        foreach (string command in commands) session.Do(command);
        return this;
    }

    /// <summary>Waits, a frame at a time, until the condition holds; false when the time runs out first.</summary>
    internal bool Until(Func<bool> condition, float seconds)
    {
        for (int i = 0; i < seconds / Time.frameLength && !condition(); i++) session.Do("wait 0.02");
        return condition();
    }

    internal string Scene => Engine.sceneName;
    internal static int Int(string key) => PlayerPrefs.GetInt(key);

    internal static GameObject[] Tagged(string tag) => Engine.SceneObjects().Where(o => o.tag == tag).ToArray();

    internal static bool Clickable(string tag) => Engine.SceneColliders().Any(c => c.gameObject.tag == tag);

    /// <summary>The level's living fish.</summary>
    internal static RandomFishMovement[] Fish() =>
        Engine.SceneObjects().Select(o => o.GetComponent<RandomFishMovement>()).Where(f => f != null).ToArray();

    /// <summary>The level's own fish prefab, which holds its coin and body prefabs.</summary>
    internal static RandomFishMovement LevelFish() =>
        Engine.SceneObjects().Select(o => o.GetComponent<SpawnTheMenu>()).Single(s => s != null).prefabNoobFish.GetComponent<RandomFishMovement>();

    /// <summary>The level's prefab of the coin (or gold bar) with that tag.</summary>
    internal static Transform CoinPrefab(string tag)
    {
        RandomFishMovement fish = LevelFish();
        Transform goldbar = Engine.SceneObjects().Select(o => o.GetComponent<SpawnTheMenu>()).Single(s => s != null).PirayaPrefab.GetComponent<Piraya>().prefabGoldbar;
        return new[] { fish.prefabSilverCoin, fish.prefabGoldCoin, fish.prefabPlatCoin, fish.prefabDiamondCoin, goldbar }.Single(p => p.tag == tag);
    }

    /// <summary>A command that takes a viewport point, aimed at a thing or beside it (world units).</summary>
    internal static string At(string command, Component thing, float dx = 0, float dy = 0)
    {
        Vector3 point = Camera.main.WorldToScreenPoint(thing.transform.position + new Vector3(dx, dy, 0));
        return FormattableString.Invariant($"{command} {point.x / Screen.width} {point.y / Screen.height}");
    }

    /// <summary>Taps the tank the given height above a thing, clear of its own box.</summary>
    internal Game TapAbove(Component thing, float height = 1.6f) => Do(At("tap", thing, 0, height));

    public void Dispose()
    {
        Assert.Empty(Engine.errors);
        Directory.Delete(folder, true);
    }
}
