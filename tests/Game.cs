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
        File.WriteAllLines(Path.Combine(folder, "playerprefs.txt"), saved);
        session = new Session(scene, Path.Combine(folder, "playerprefs.txt"));
    }

    internal Game Do(params string[] commands)
    {
        foreach (string command in commands) session.Do(command);
        return this;
    }

    internal string Scene => Engine.sceneName;
    internal static int Int(string key) => PlayerPrefs.GetInt(key);

    internal static GameObject[] Tagged(string tag) => Engine.SceneObjects().Where(o => o.tag == tag).ToArray();

    internal static bool Clickable(string tag) => Engine.SceneColliders().Any(c => c.gameObject.tag == tag);

    public void Dispose()
    {
        Assert.Empty(Engine.errors);
        Directory.Delete(folder, true);
    }
}
