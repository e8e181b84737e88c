// The example's start: it plays the engine's part (the scenes and the frames) and the player's (typed
// commands) for the game's scripts, with the stand-in for the Unity engine in stubs/. One command a line:
//   METHOD [ARG...]    a script's public method, as a button calls it: Gotrassa 1, SharePay, GetPlayerNames time
//   frames N           runs N frames of 0.02 s
//   enter NAME         the car comes to the object NAME of the track that is on and into its trigger
//   exit NAME          the car leaves that trigger
//   move X             places the car at x
//   show NAME          prints a Text's text, an object's state, or a script's number
// Each command but frames and show runs one frame; then what changed on the screen is printed.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

const string usage = "commands: METHOD [ARG...] | frames N | enter NAME | exit NAME | move X | show NAME";
bool quit = false;
Application.quitting += () => quit = true;
Scenes.Register();
SceneManager.LoadSceneAsync(0);
string loading = "";
while (!Scenes.objects.ContainsKey("Main"))
{
    Engine.Frame();
    if (Scenes.objects.ContainsKey("progresstext"))
    {
        loading = Scenes.objects["progresstext"].GetComponent<Text>().text;
    }
}
Console.WriteLine("loading " + loading);
Dictionary<string, string> screen = Screen();
Engine.Frame();
Print(screen);

string line;
while (!quit && (line = Console.ReadLine()) != null)
{
    string[] words = Regex.Matches(line, "\"[^\"]*\"|\\S+").Select(m => m.Value.Trim('"')).ToArray();
    if (words.Length == 0)
    {
        continue;
    }
    if (Console.IsInputRedirected)
    {
        Console.WriteLine("> " + line);
    }
    screen = Screen();
    if (!Command(words))
    {
        Console.WriteLine(usage);
        continue;
    }
    Print(screen);
}

bool Command(string[] words)
{
    GameObject car = Scenes.objects["Car"];
    GameObject target = words.Length == 2 ? Scenes.Find(words[1]) : null;
    int frames;
    float x;
    switch (words[0])
    {
        case "frames" when words.Length == 2 && int.TryParse(words[1], out frames):
            for (int n = 0; n < frames; n++)
            {
                Engine.Frame();
            }
            return true;
        case "move" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out x):
            car.transform.position = new Vector3(x, car.transform.position.y, 0);
            Engine.Frame();
            return true;
        case "enter" when target != null:
            car.transform.position = new Vector3(target.transform.position.x, car.transform.position.y, 0);
            Engine.TriggerEnter(target, car.GetComponent<Collider2D>());
            Engine.Frame();
            return true;
        case "exit" when target != null:
            Engine.TriggerExit(target, car.GetComponent<Collider2D>());
            Engine.Frame();
            return true;
        case "show" when words.Length == 2:
            string value = Show(words[1]);
            if (value != null)
            {
                Console.WriteLine(words[1] + ": " + value);
            }
            return value != null;
    }
    return Button(words);
}

// the scripts that the buttons call: those on Main's object and on the camera
IEnumerable<MonoBehaviour> Scripts()
{
    return Scenes.objects["Main"].GetComponents<MonoBehaviour>().Concat(Scenes.objects["MainCamera"].GetComponents<MonoBehaviour>());
}

bool Button(string[] words)
{
    foreach (MonoBehaviour script in Scripts())
    {
        foreach (MethodInfo method in script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
        {
            ParameterInfo[] parameters = method.GetParameters();
            if (method.Name != words[0] || parameters.Length != words.Length - 1)
            {
                continue;
            }
            object[] arguments;
            try
            {
                arguments = parameters.Select((p, k) => Convert.ChangeType(words[k + 1], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
            }
            catch (FormatException)
            {
                return false;
            }
            object result = method.Invoke(script, arguments);
            if (result is string[])
            {
                Console.WriteLine(string.Join(", ", (string[])result));
            }
            else if (result != null)
            {
                Console.WriteLine(result);
            }
            Engine.Frame();
            return true;
        }
    }
    return false;
}

string Show(string name)
{
    GameObject o = Scenes.Find(name);
    if (o != null)
    {
        return Describe(o);
    }
    foreach (MonoBehaviour script in Scripts())
    {
        FieldInfo field = script.GetType().GetField(name);
        PropertyInfo property = script.GetType().GetProperty(name);
        if (field != null || property != null)
        {
            return Convert.ToString(field != null ? field.GetValue(script) : property.GetValue(script), CultureInfo.InvariantCulture);
        }
    }
    return null;
}

string Describe(GameObject o)
{
    Text text = o.GetComponent<Text>();
    Image image = o.GetComponent<Image>();
    if (text != null)
    {
        return text.text.Replace("\n", " / ");
    }
    if (image != null)
    {
        return "fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture);
    }
    string state = string.Format(CultureInfo.InvariantCulture, "{0}, x {1:0.##}, angle {2:0.#}",
        o.activeSelf ? "shown" : "hidden", o.transform.position.x, o.transform.localEulerAngles.z);
    foreach (AudioSource sound in o.GetComponents<AudioSource>())
    {
        state += string.Format(CultureInfo.InvariantCulture, ", sound {0} pitch {1:0.##}", sound.isPlaying ? "playing" : "paused", sound.pitch);
    }
    Animator animator = o.GetComponent<Animator>();
    if (animator != null)
    {
        state += animator.GetBool("up") ? ", up" : ", down";
    }
    return state;
}

// each object's shown or hidden and each Text's text, by the object's name (a track's own under the track)
Dictionary<string, string> Screen()
{
    Dictionary<string, string> state = new Dictionary<string, string>();
    foreach (GameObject o in Scenes.all)
    {
        string name = o.transform.parent != null ? o.transform.parent.gameObject.name + "/" + o.name : o.name;
        state[name] = o.activeSelf ? " shown" : " hidden";
        Text text = o.GetComponent<Text>();
        if (text != null)
        {
            state[name + ":"] = " " + text.text.Replace("\n", " / ");
        }
    }
    return state;
}

void Print(Dictionary<string, string> before)
{
    foreach (KeyValuePair<string, string> now in Screen())
    {
        string was;
        if (!before.TryGetValue(now.Key, out was) || was != now.Value)
        {
            Console.WriteLine(now.Key + now.Value);
        }
    }
}
