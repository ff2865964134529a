// The example host: it does the Unity engine's part for the game's scripts. It builds each scene's
// objects, reads keys and trigger contacts from standard input and sends the scripts' messages.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Host
{
    /// <summary>
    /// The most recently constructed Host. The static scene and quit events are subscribed to only
    /// once, and their handlers look up this field when they fire, so each new Host (one per test
    /// instance) takes over the events without adding a second handler.
    /// </summary>
    static Host current;
    readonly List<GameObject> objects = new List<GameObject>();
    /// <summary>
    /// Each object's State string as recorded just before Start is sent to it. Step reports only
    /// the objects whose state now differs from this baseline.
    /// </summary>
    readonly Dictionary<GameObject, string> built = new Dictionary<GameObject, string>();
    bool quit;

    public Host()
    {
        if (current == null)
        {
            // SceneManager.LoadScene raises this event at once, so Build runs before LoadScene
            // returns.
            SceneManager.sceneLoaded += scene => current.Build(scene.buildIndex);
            Application.quitting += () => current.quit = true;
        }
        current = this;
        // This clears any keys held under an earlier Host, so a key named in the first frame
        // counts as newly pressed.
        Input.SetKeys();
    }

    public static void Main(string[] args)
    {
        Host host = new Host();
        // The scene index comes from the first argument and defaults to 0.
        SceneManager.LoadScene(args.Length > 0 ? int.Parse(args[0]) : 0);
        string line;
        // The loop ends at end of input or once a script has quit the application.
        while (!host.quit && (line = Console.ReadLine()) != null)
        {
            Console.WriteLine(host.Step(line));
        }
    }

    // One line of input: a frame with the keys named, a click on a menu button, or a trigger contact.
    public string Step(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A line such as "OnTriggerEnter2D Block Levis" sends the message to the first named
        // object, passing the second object's collider, but only if the first object is active.
        if (words.Length == 3 && words[0].StartsWith("OnTrigger"))
        {
            if (Find(words[1]).activeSelf)
            {
                Find(words[1]).SendMessage(words[0], Find(words[2]).GetComponent<Collider2D>());
            }
        }
        else if (words.Length == 2 && words[0] == "click")
        {
            // The menu buttons are built inactive, so a click is what lets them receive Update on
            // later frames.
            Find(words[1]).SetActive(true);
        }
        else
        {
            // Any other line is a frame, and every word must be a KeyCode name or Enum.Parse
            // throws; an empty line is a frame with no keys. Trigger and click lines never call
            // SetKeys, so a key that was newly pressed on the last frame still counts as just
            // pressed during them.
            Input.SetKeys(words.Select(Enum.Parse<KeyCode>).ToArray());
            // This iterates over a snapshot because an Update can load a scene, and Build then
            // clears and refills the list.
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeSelf)
                {
                    o.SendMessage("Update");
                }
            }
        }
        if (quit)
        {
            return "quit";
        }
        // An example output is "scene 2, Levis (0.10, 0.00, 0.00) Speed 1": the scene index
        // followed by every object whose state differs from its built baseline.
        return "scene " + SceneManager.GetActiveScene().buildIndex
            + string.Concat(objects.Where(o => State(o) != built[o]).Select(o => ", " + o.name + State(o)));
    }

    /// <summary>
    /// The string holds only the non-default parts of the object: its position if nonzero, " off"
    /// if inactive, the total force if nonzero, and the Speed float if nonzero. An active object at
    /// the origin with neither force nor Speed gives "".
    /// </summary>
    static string State(GameObject o)
    {
        Rigidbody2D body = o.GetComponent<Rigidbody2D>();
        Animator anim = o.GetComponent<Animator>();
        string state = o.transform.position.Equals(default(Vector3)) ? "" : " " + o.transform.position;
        state += o.activeSelf ? "" : " off";
        state += body == null || body.totalForce.Equals(default(Vector2)) ? "" : " force " + body.totalForce;
        return state + (anim == null || anim.GetFloat("Speed") == 0 ? "" : " Speed " + anim.GetFloat("Speed"));
    }

    void Build(int index)
    {
        objects.Clear();
        built.Clear();
        Console.WriteLine("load " + index);
        // Index 0 builds the logo, 1 builds the menu, and any other index builds the level.
        if (index == 0)
        {
            Add("Logo").AddComponent<Logo>();
        }
        else if (index == 1)
        {
            Add("Play").AddComponent<PlayBehavoir>().gameObject.SetActive(false);
            Add("Quit").AddComponent<MenuQuitBehaviour>().gameObject.SetActive(false);
        }
        else
        {
            GameObject levis = Add("Levis", "Levis");
            levis.AddComponent<Rigidbody2D>();
            MavimientoBehaviour levisMoves = levis.AddComponent<MavimientoBehaviour>();
            levisMoves.levis = levis;
            levisMoves.speed = 5;
            levisMoves.high = 300;
            levisMoves.anim = levis.AddComponent<Animator>();
            GameObject umbra = Add("Umbra", "Umbris");
            umbra.AddComponent<Rigidbody2D>();
            Umbramovimento umbraMoves = umbra.AddComponent<Umbramovimento>();
            umbraMoves.umbra = umbra;
            umbraMoves.speed = 5;
            umbraMoves.high = 300;
            umbraMoves.anim = umbra.AddComponent<Animator>();
            InteractiveBehaviour lever = Add("Lever").AddComponent<InteractiveBehaviour>();
            lever.Plataforma = Add("Platform");
            lever.ascender = 3;
            Add("Block").AddComponent<FallingBlockBehaviour>();
            GameObject light = Add("Light");
            light.AddComponent<LuzMuerteBehaviour>();
            Add("Switch").AddComponent<ApagadoLuzBehavour>().muerte_ = light;
            GameObject light3 = Add("Light3");
            light3.AddComponent<LuzMuerteBehaviour>();
            Add("Switch3").AddComponent<ApadoLuz_Level3>().muerte_ = light3;
            Add("Paco", "paco");
            Add("Pit").AddComponent<MuerteBehaviour>();
            Add("Shadow").AddComponent<SombraMuerte>();
            Win win = Add("Win").AddComponent<Win>();
            Add("Goal1").AddComponent<Condicion1>().scriptwin = win;
            Add("Goal2").AddComponent<Condicion2>().scriptwin = win;
            Add("Reset").AddComponent<Reset>();
        }
        // The baseline is recorded before Start, so whatever Start changes shows up as a
        // difference.
        foreach (GameObject o in objects)
        {
            built[o] = State(o);
            o.SendMessage("Start");
        }
    }

    GameObject Add(string name, string tag = "Untagged")
    {
        GameObject o = new GameObject(name) { tag = tag };
        // Every object gets a collider so that it can be named second in a trigger line.
        o.AddComponent<Collider2D>();
        objects.Add(o);
        return o;
    }

    /// <summary>
    /// First throws InvalidOperationException when no object has the name.
    /// </summary>
    GameObject Find(string name) => objects.First(o => o.name == name);
}
