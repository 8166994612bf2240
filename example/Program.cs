// Starts the game as the engine would and plays it from typed lines, one input event a line, with
// one frame run after each. The first argument names the PlayerPrefs file.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Reads lines until input ends or Engine.Quit turns true, which Application.Quit sets; a quit
    /// stops reading before the next line.
    /// </summary>
    public static void Main(string[] args)
    {
        // With no argument, preferences go to PlayerPrefs.txt in the working directory.
        Scenes.Start(args.Length > 0 ? args[0] : "PlayerPrefs.txt");
        string line;
        while (!Engine.Quit && (line = Console.ReadLine()) != null)
        {
            // A failing line prints only the innermost exception's message and the loop goes on;
            // that line gets no frame, since the throw leaves Play before Engine.Frame.
            try { Commands.Play(line); }
            catch (Exception e) { Console.WriteLine("error: " + e.GetBaseException().Message); }
        }
    }
}

public static class Commands
{
    // Runs one input line, then one frame.
    public static void Play(string line)
    {
        Run(line);
        // No frame runs after a line that quit the game.
        if (!Engine.Quit) Engine.Frame();
    }

    // Runs one input line; an unknown command or name prints one line that says so.
    public static void Run(string line)
    {
        // A null separator splits on any whitespace, so extra spaces are ignored; a blank line
        // does nothing here, yet Play still runs its frame.
        string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        // Invariant culture, so 0.5 parses with a dot whatever the machine's locale.
        Func<int, float> num = i => float.Parse(w[i], CultureInfo.InvariantCulture);
        // Only active objects are found, so a command on a hidden object reports it missing.
        Func<int, GameObject> obj = i => Engine.Find(w[i], false) ?? throw new ArgumentException("no object named " + w[i]);
        // The word count is part of the case, so "down Wheel 100 200" matches down/4 while "drag
        // Wheel" with no coordinates falls to unknown command.
        switch (w[0] + "/" + w.Length)
        {
            case "click/2": Click(w[1]); break;
            case "down/2": case "down/4": case "drag/4": case "up/2":
                EventTrigger trigger = obj(1).GetComponent<EventTrigger>() ?? throw new ArgumentException(w[1] + " has no EventTrigger");
                // Without coordinates the pointer stands at the object's own position.
                PointerEventData data = new PointerEventData { position = w.Length == 4 ? new Vector2(num(2), num(3)) : (Vector2)obj(1).transform.position };
                if (w[0] == "down") trigger.OnPointerDown(data); else if (w[0] == "drag") trigger.OnDrag(data); else trigger.OnPointerUp(data);
                break;
            case "slide/3": obj(1).GetComponent<Slider>().value = num(2); break;
            case "key/3": Engine.HoldKey(w[1], w[2] == "down"); break;
            case "ground/3":
                Collider ground = w[2] == "-" ? null : obj(2).GetComponent<Collider>();
                foreach (WheelCollider wheel in obj(1).transform.GetComponentsInChildren<WheelCollider>()) Engine.SetGround(wheel, ground);
                break;
            case "collide/3": case "trigger/3":
                if (!Engine.Touch(obj(1), obj(2), w[0] == "trigger")) Console.WriteLine("no contact: both need an enabled collider");
                break;
            // "wait 1" runs 50 frames of 0.02 s, and Play adds one more after it.
            case "wait/2": Engine.RunFor(num(1)); break;
            case "show/2": Show(w[1]); break;
            default: Console.WriteLine("unknown command: " + line); break;
        }
    }

    // The button wired to method: calls that public method on the active script that has it.
    static void Click(string method)
    {
        foreach (MonoBehaviour script in Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()))
        {
            // Only a public, parameterless instance method declared on the script's own class
            // matches, not an inherited one.
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            if (m == null) continue;
            try { m.Invoke(script, null); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            // The first script found wins; later scripts with the same method are not called.
            return;
        }
        Console.WriteLine("no active script has " + method);
    }

    static void Show(string name)
    {
        // Unlike the other commands, show also finds inactive objects.
        GameObject o = Engine.Find(name, true);
        if (o == null) { Console.WriteLine("no object named " + name); return; }
        Console.WriteLine(o.ToString());
        foreach (Component c in o.GetComponents<Component>())
            Console.WriteLine("  " + c);
    }
}
