// Each test starts the game as the program would: its own PlayerPrefs file, the scripts' statics as at
// a new start, and the example's game scene loaded through the engine's stand-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Game
{
    // the scripts' statics as the program starts, to be put back at each start
    static readonly Dictionary<FieldInfo, object> statics = typeof(Main).Assembly.GetTypes()
        .Where(type => typeof(MonoBehaviour).IsAssignableFrom(type))
        .SelectMany(type => type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        .ToDictionary(field => field, field => field.GetValue(null));

    protected Movecar movecar;
    protected ScoreManager score;
    protected ShareManager share;

    protected Game()
    {
        // Each test gets a file of its own, so what one test saves is never read by another; a new
        // GUID keeps the names apart.
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".prefs"));
        Scenes.Register();
        Restart();
    }

    // a new start of the program on the same PlayerPrefs
    protected void Restart()
    {
        foreach (GameObject o in Scenes.all)
        {
            o.SetActive(false);
        }
        // These values were read once, before any test's game ran, so a static that an earlier run
        // changed starts again as the program would have it.
        foreach (KeyValuePair<FieldInfo, object> field in statics)
        {
            field.Key.SetValue(null, field.Value);
        }
        AsyncOperation load = SceneManager.LoadSceneAsync(1);
        while (!load.isDone)
        {
            Engine.Frame();
        }
        // The scene is built at the end of a frame, so its Start messages only run in this next
        // one.
        Engine.Frame();
        movecar = Scenes.objects["MainCamera"].GetComponent<Movecar>();
        score = Scenes.objects["Main"].GetComponent<ScoreManager>();
        share = Scenes.objects["Main"].GetComponent<ShareManager>();
    }

    protected static void Frames(int count)
    {
        for (int n = 0; n < count; n++)
        {
            Engine.Frame();
        }
    }

    protected static GameObject Car
    {
        get { return Scenes.objects["Car"]; }
    }

    protected static bool Shown(string name)
    {
        return Scenes.Find(name).activeSelf;
    }

    protected static string Text(string name)
    {
        return Scenes.Find(name).GetComponent<Text>().text;
    }

    // the car comes to the trigger of the track that is on, as the example's enter does
    protected static void Enter(string name)
    {
        GameObject trigger = Scenes.Find(name);
        Car.transform.position = new Vector3(trigger.transform.position.x, 1, 0);
        Engine.TriggerEnter(trigger, Car.GetComponent<Collider2D>());
        Engine.Frame();
    }

    protected static void Exit(string name)
    {
        Engine.TriggerExit(Scenes.Find(name), Car.GetComponent<Collider2D>());
        Engine.Frame();
    }
}
