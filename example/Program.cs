using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Plays the Unity engine's part for the game's scripts: builds the scene, then calls on each typed
/// line what a button would call.
/// </summary>
public static class Program
{
    /// <summary>
    /// Builds the scene's objects: Awake runs as each component is added, and Start runs for each
    /// once all are in place, as before the first frame.
    /// </summary>
    public static void BuildScene()
    {
        GameObject audioObject = new GameObject("AudioPlay");
        audioObject.AddComponent<AudioSource>();
        AudioPlay audioPlay = audioObject.AddComponent<AudioPlay>();
        foreach (string clip in new string[] { "click", "touch", "found" })
        {
            typeof(AudioPlay).GetField(clip + "Clip", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(audioPlay, new AudioClip { name = clip });
        }

        GameObject[] scene = { audioObject, Add<Ads>(), Add<AdmobRewardAds>(), Add<RewardAds>(), Add<GameController>() };
        foreach (GameObject gameObject in scene)
        {
            gameObject.SendMessage("Start");
        }
    }

    private static GameObject Add<T>() where T : Component, new()
    {
        GameObject gameObject = new GameObject(typeof(T).Name);
        gameObject.AddComponent<T>();
        return gameObject;
    }

    public static void Main()
    {
        BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Press(line.Trim());
            Console.WriteLine("time left: " + GameController.Inst.timeLeft
                + ", reward count: " + Common.GetInt(Common.KEY_REWARD_COUNT));
        }
    }

    /// <summary>
    /// Calls a public static method of Common, or a public method of Ads.instance, that takes no
    /// arguments; an exception is written as one line, as Unity logs it.
    /// </summary>
    private static void Press(string name)
    {
        object target = null;
        MethodInfo method = typeof(Common).GetMethod(name, BindingFlags.Public | BindingFlags.Static, Type.EmptyTypes);
        if (method == null)
        {
            target = Ads.instance;
            method = typeof(Ads).GetMethod(name, BindingFlags.Public | BindingFlags.Instance, Type.EmptyTypes);
        }
        if (method == null)
        {
            Console.WriteLine("No button calls " + name);
            return;
        }
        try
        {
            method.Invoke(target, null);
        }
        catch (TargetInvocationException e)
        {
            Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
        }
    }
}
