using System;
using System.IO;
using UnityEngine;

// The engine stand-in is one world per process, so the tests take turns.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
    /// <summary>
    /// A new player in a new scene: no saved data, the scene's objects built by the host.
    /// </summary>
    public static DataManager Start()
    {
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")));
        UnityEngine.Random.InitState(7);
        foreach (MonoBehaviour kept in new MonoBehaviour[] { UnityEngine.Object.FindObjectOfType<DataManager>(), UnityEngine.Object.FindObjectOfType<DraleRia.NativeManager>() })
        {
            if (kept != null)
                UnityEngine.Object.Destroy(kept.gameObject);
        }
        return Host.StartGame();
    }

    /// <summary>Frames until the condition holds, at most the given game seconds.</summary>
    public static void FramesUntil(Func<bool> done, float seconds = 120f)
    {
        for (float t = 0f; t < seconds && !done(); t += 1f / 30f)
            Host.Frames(1);
    }
}
