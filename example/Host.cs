// The example host: it plays the engine's part. It builds the scenes of Scenes.cs, calls the
// scripts' Awake, Start, Update, OnTriggerEnter and OnDestroy, and turns typed lines into presses
// and triggers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Host
{
    public string scene;
    readonly List<GameObject> objects = new List<GameObject>();
    // The button that must be shown and unlocked for a press of the handler to reach it.
    readonly Dictionary<string, Component> buttons = new Dictionary<string, Component>();

    public Host()
    {
        Load("Mainscene");
    }

    /// <summary>
    /// The scripts and other components of the objects that stand: in the scene, or kept.
    /// </summary>
    public IEnumerable<Component> Components()
    {
        return objects.Where(o => !o.destroyed).SelectMany(o => o.components).ToList();
    }

    public GameObject Find(string name)
    {
        return objects.FirstOrDefault(o => o.name == name);
    }

    public void Load(string name)
    {
        List<GameObject> gone = objects.Where(o => !o.kept || o.destroyed).ToList();
        foreach (Component script in gone.SelectMany(o => o.components))
            Call(script, "OnDestroy");
        objects.RemoveAll(gone.Contains);
        buttons.Clear();
        scene = name;
        List<GameObject> built = Scenes.Build(name, buttons);
        objects.AddRange(built);
        List<Component> scripts = built.SelectMany(o => o.components).ToList();
        foreach (Component script in scripts)
            Call(script, "Awake");
        foreach (Component script in scripts.Where(s => !s.gameObject.destroyed))
            Call(script, "Start");
    }

    /// <summary>
    /// One frame: Update on every standing script, then the load of a scene asked for.
    /// </summary>
    public void Frame()
    {
        foreach (Component script in Components())
            Call(script, "Update");
        string asked = SceneManager.sceneToLoad;
        SceneManager.sceneToLoad = null;
        if (asked != null)
            Load(asked);
    }

    /// <summary>
    /// Does what a typed line asks, runs one frame, and tells what was done.
    /// </summary>
    public string Type(string line)
    {
        string[] words = line.Trim().Split(' ', 2);
        string said = words.Length == 2 ? Act(words[0], words[1]) : Press(words[0]);
        Frame();
        Input.held.Clear();
        return said;
    }

    string Act(string verb, string what)
    {
        if (verb == "enter")
            return Enter(what);
        if (verb == "hold" && Enum.TryParse(what, out KeyCode key) && Enum.IsDefined(key))
        {
            Input.held.Add(key);
            return "holding " + key;
        }
        Slider slider = verb == "slide" ? Components().OfType<Slider>().FirstOrDefault() : null;
        if (slider != null && float.TryParse(what, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
        {
            slider.value = value;
            return "sound slider at " + value.ToString(CultureInfo.InvariantCulture);
        }
        return "not known: " + verb + " " + what;
    }

    string Press(string handler)
    {
        Component script = Components().FirstOrDefault(s => s.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly, System.Type.EmptyTypes) != null);
        if (script == null)
            return "not known: " + handler;
        if (buttons.TryGetValue(handler, out Component button) && !button.gameObject.activeSelf)
            return button.gameObject.name + " is hidden: nothing happens";
        if (button is Button b && !b.interactable)
            return button.gameObject.name + " is locked: nothing happens";
        Call(script, handler);
        return "pressed " + handler;
    }

    /// <summary>
    /// The shown vehicle (the shown object with a collider) drives into the trigger.
    /// </summary>
    string Enter(string trigger)
    {
        GameObject target = Find(trigger);
        Collider vehicle = Vehicle();
        if (target == null || target.destroyed || !target.activeSelf)
            return trigger + " is not here: nothing happens";
        if (Time.timeScale == 0)
            return "time is stopped: nothing happens";
        if (vehicle == null)
            return "no vehicle: nothing happens";
        foreach (Component script in target.components)
            Call(script, "OnTriggerEnter", vehicle);
        return vehicle.gameObject.name + " entered " + trigger;
    }

    Collider Vehicle()
    {
        return Components().OfType<Collider>().FirstOrDefault(c => c.gameObject.activeSelf);
    }

    static void Call(Component script, string method, params object[] args)
    {
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, args.Select(a => a.GetType()).ToArray())?.Invoke(script, args);
    }

    /// <summary>
    /// What the player now sees.
    /// </summary>
    public string View()
    {
        IEnumerable<GameObject> shown = objects.Where(o => !o.destroyed && o.activeSelf);
        string view = "scene " + scene + ", time " + Time.timeScale.ToString(CultureInfo.InvariantCulture)
            + "\n  prefs: " + string.Join(" ", PlayerPrefs.saved.Select(p => p.Key + "=" + p.Value))
            + "\n  shown: " + string.Join(" ", shown.Select(o => o.name + (o.components.OfType<Button>().Any(b => !b.interactable) ? "(locked)" : "")));
        foreach (Text text in Components().OfType<Text>())
            view += "\n  " + text.gameObject.name + ": \"" + text.text + "\"";
        foreach (AudioSource sound in Components().OfType<AudioSource>())
            view += "\n  volume " + sound.volume.ToString(CultureInfo.InvariantCulture);
        Collider vehicle = Vehicle();
        if (vehicle != null)
            view += "\n  " + vehicle.gameObject.name + " at " + vehicle.transform.position + " turned " + vehicle.transform.rotation;
        return view;
    }
}
