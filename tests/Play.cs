// Starts the game as the example does and plays it through the example's input lines.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static StringWriter Output;

    // A fresh start, PlayerPrefs in memory, with saved progress as a returning player has it.
    public static void Start(params (string key, int value)[] saved)
    {
        Output = new StringWriter();
        Console.SetOut(Output);
        Scenes.Start(null, () => { foreach (var (key, value) in saved) PlayerPrefs.SetInt(key, value); });
    }

    public static void Do(params string[] lines)
    {
        foreach (string line in lines) Commands.Play(line);
    }

    public static void ToPlayArea(params (string, int)[] saved)
    {
        Start(saved);
        Do("click Play", "wait 10.1");
    }

    // Starts a level and begins it; by then the pedals are hooked up.
    public static void Begin(int level, int unlocked = 15)
    {
        ToPlayArea(("unlockLevel", unlocked), ("123456", 100));
        Do("click level" + level, "click TaskCancelClick", "wait 0.6");
    }

    public static T Get<T>(string path) { return Engine.Find(path, true).GetComponent<T>(); }

    public static void Near(float x, float y, float z, Vector3 v, float tolerance = 0.02f)
    {
        Assert.True(Math.Abs(v.x - x) < tolerance && Math.Abs(v.y - y) < tolerance && Math.Abs(v.z - z) < tolerance, "got " + v);
    }
}
