// The example's two scenes, built in code with the engine's stand-in as Unity would load them from the
// editor's scene files: 0 the loading screen, 1 the game. Only the objects that the scripts' fields name.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    // the scene's objects by name, a track's own objects in that track's list, and all of them in order
    public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    public static Dictionary<string, GameObject>[] tracks;
    public static List<GameObject> all = new List<GameObject>();

    static readonly float[] distances = { 3200, 3300, 3000, 3700, 3350, 3750, 3850 };

    // what a scene has hidden until a script shows it: panels, confirmations, the parts, the tracks
    static readonly Regex hidden = new Regex("^(Panel(?!Money)|PSpravka|SharePanel|FinishTable|PrefabShtraf|ChekPoint|trassaprefab"
        + "|kuzov|color|stojka|koleso|tormozdisk|dvs|kpp|vihlop|zabornik|cepi[PZ])");

    public static void Register()
    {
        SceneManager.builders[0] = Loading;
        SceneManager.builders[1] = Game;
    }

    static void Loading()
    {
        New();
        Fill(Make("GameLoading").AddComponent<GameLoading>());
    }

    static void Game()
    {
        New();
        GameObject main = Make("Main");
        main.AddComponent<Main>();
        main.AddComponent<ScoreManager>();
        main.AddComponent<ShareManager>();
        main.AddComponent<Timer>();

        GameObject camera = Make("MainCamera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<Movecar>().dampTime = 0.15f;

        GameObject car = Make("Car");
        car.tag = "player";
        car.AddComponent<WheelJoint2D>();
        car.AddComponent<WheelJoint2D>();
        car.AddComponent<AudioSource>();
        car.AddComponent<AudioSource>();
        car.AddComponent<Collider2D>();
        Make("garage").AddComponent<AudioSource>();
        Get("garage").AddComponent<Garagscript>().garagplace = new Vector2(0.05f, 1);
        Make("podiemnik1").AddComponent<Animator>();
        Make("domkrat1").AddComponent<Animator>();

        // each level of a part is felt: more acceleration, a higher top speed, a stronger brake, a firmer strut
        Parts<Dvigatel>("dvs", 4, (part, n) => part.acceleration = 150 + 100 * n);
        Parts<KPP>("kpp", 3, (part, n) => { part.maxspeed = -1000 - 500 * n; part.maxbackspeed = 300 + 100 * n; });
        Parts<TormozDisk>("tormozdiskP", 3, (part, n) => part.brakeforce = 500 + 500 * n);
        Parts<Vihlop>("vihlop", 5, (part, n) => part.acceleration = 30 * (n - 1));
        Parts<Zabornik>("zabornik", 5, (part, n) => part.acceleration = 25 * n);
        Parts<Amortizator>("stojkaP", 5, (part, n) => { part.dampratio = 0.5f + 0.1f * n; part.frequency = 2 + n; part.frontanchor = new Vector2(1.2f, -0.3f - 0.05f * n); });
        Parts<AmortizatorBack>("stojkaZ", 5, (part, n) => { part.dampratioBack = 0.5f + 0.1f * n; part.frequencyBack = 2 + n; part.backanchor = new Vector2(-1.2f, -0.3f - 0.05f * n); });

        // the tracks, laid along x as Movecar counts meters (x / 1.33 * 6), the checkpoint halfway
        tracks = new Dictionary<string, GameObject>[8];
        for (int n = 1; n <= 7; n++)
        {
            tracks[n] = new Dictionary<string, GameObject>();
            float meters = distances[n - 1];
            TrackObject(n, "StartRace", 10).AddComponent<StartRace>();
            GameObject chek2 = TrackObject(n, "Chek2", meters / 2 + 500);
            GameObject chekPoint = TrackObject(n, "ChekPoint", meters / 2 + 520);
            Chek1 chek1 = TrackObject(n, "Chek1", meters / 2).AddComponent<Chek1>();
            chek1.check2 = chek2;
            chek1.check3 = chekPoint;
            Chek2 stop = chek2.AddComponent<Chek2>();
            stop.Check3 = chekPoint;
            stop.PanelOstKM = Get("PanelTextostkm");
            chekPoint.AddComponent<ChekPoint>();
            TrackObject(n, "Finish", meters).AddComponent<Finish>();
        }

        foreach (GameObject o in all.ToArray())
        {
            foreach (MonoBehaviour script in o.GetComponents<MonoBehaviour>())
            {
                Fill(script);
            }
        }
    }

    static void New()
    {
        objects = new Dictionary<string, GameObject>();
        all = new List<GameObject>();
        tracks = null;
    }

    static GameObject Make(string name)
    {
        GameObject o = new GameObject(name);
        o.SetActive(!hidden.IsMatch(name));
        objects[name] = o;
        all.Add(o);
        return o;
    }

    static GameObject Get(string name)
    {
        GameObject o;
        return objects.TryGetValue(name, out o) ? o : Make(name);
    }

    static void Parts<T>(string name, int levels, Action<T, int> values) where T : Component, new()
    {
        for (int n = 1; n <= levels; n++)
        {
            values(Make(name + n).AddComponent<T>(), n);
        }
    }

    static GameObject TrackObject(int track, string name, float meters)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = Get("trassaprefab" + track).transform;
        o.transform.position = new Vector3(meters * 1.33f / 6, 1, 0);
        o.SetActive(!hidden.IsMatch(name));
        tracks[track][name] = o;
        all.Add(o);
        return o;
    }

    // every GameObject, Text and Image field left empty gets the blank object named after it
    static void Fill(MonoBehaviour script)
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.GetValue(script) != null || field.Name.StartsWith("_cashed"))
            {
                continue; // the _cashed ones the scripts find themselves
            }
            if (field.FieldType == typeof(GameObject))
            {
                field.SetValue(script, Get(field.Name));
            }
            else if (field.FieldType == typeof(Text))
            {
                field.SetValue(script, Get(field.Name).GetComponent<Text>() ?? Get(field.Name).AddComponent<Text>());
            }
            else if (field.FieldType == typeof(Image))
            {
                field.SetValue(script, Get(field.Name).GetComponent<Image>() ?? Get(field.Name).AddComponent<Image>());
            }
        }
    }

    // the object NAME of the track that is on, else of the scene
    public static GameObject Find(string name)
    {
        GameObject o;
        for (int n = 1; tracks != null && n <= 7; n++)
        {
            if (objects["trassaprefab" + n].activeSelf && tracks[n].TryGetValue(name, out o))
            {
                return o;
            }
        }
        return objects.TryGetValue(name, out o) ? o : null;
    }
}
