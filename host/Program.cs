// The start: does Unity's part and no more. Starts the game server stand-in on 127.0.0.1 (the arguments
// pass on to it: --notice TEXT, --battle closed) and points NetController at it. Boots the first scene
// (Welcome), steps frames on the engine stand-in's clock, reads commands (show, click NAME, back,
// type TEXT, wait SECONDS, quit) from the console or a piped file and prints the screen after each: the
// active objects that show text or take a click.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Game time advanced with Engine.Wait after each click, back or type, so that what the game
    /// does a little later shows up in the screen printed next.
    /// </summary>
    private const float SETTLE_SECONDS = 1f;

    public static int Main(string[] args)
    {
        Console.OutputEncoding = Encoding.UTF8;
        // With no GAME_PREFS, the prefs go to HOME/.racinggame/prefs.json; with no HOME either,
        // that folder goes under the current directory.
        string home = Environment.GetEnvironmentVariable("HOME") ?? ".";
        string prefs = Environment.GetEnvironmentVariable("GAME_PREFS") ?? Path.Combine(home, ".racinggame", "prefs.json");
        // GetFullPath comes first because a bare file name has an empty directory part, which
        // CreateDirectory would reject; creating a folder that already exists does nothing.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(prefs)));
        Engine.Reset(prefs);
        // The server address is set before any scene loads, so the Welcome scene's first requests
        // already go to the local server.
        NetController.SERVER_PRE = GameServer.Start(args).Url;
        Engine.LoadScene("Welcome");
        // The game runs for four seconds before the first print, so the first screen reflects what
        // Welcome does on start.
        Engine.Wait(4f);
        Print();
        string line;
        // Input ends at end of file, or earlier once the game itself asks to quit.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            // Blank lines and lines starting with # are skipped without an echo, so a piped script
            // can carry notes.
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            // The line splits at its first space only: "click Panel btn" gives the command "click"
            // and the argument "Panel btn".
            int space = line.IndexOf(' ');
            string command = space < 0 ? line : line.Substring(0, space);
            string arg = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            switch (command)
            {
                case "show":
                    break;
                case "click":
                    GameObject target = FindClickable(arg);
                    if (null == target)
                    {
                        Console.WriteLine("no such button: " + arg);
                        // An unknown name prints no screen, because nothing changed.
                        continue;
                    }
                    // FindClickable returns only objects whose listener has an onClick, so this
                    // call has a listener to click.
                    target.GetComponent<UIEventListener>().Click();
                    Engine.Wait(SETTLE_SECONDS);
                    break;
                case "back":
                    Engine.PressKey(KeyCode.Escape);
                    Engine.Wait(SETTLE_SECONDS);
                    break;
                case "type":
                    PlatformSdk.TypeText(arg);
                    Engine.Wait(SETTLE_SECONDS);
                    break;
                case "wait":
                    float seconds;
                    // The invariant culture makes "0.5" parse the same on every locale; text that
                    // is not a number falls through to the usage line.
                    if (!float.TryParse(arg, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out seconds))
                    {
                        goto default;
                    }
                    Engine.Wait(seconds);
                    break;
                case "quit":
                    return 0;
                default:
                    Console.WriteLine("commands: show, click NAME, back, type TEXT, wait SECONDS, quit");
                    continue;
            }
            // If the last action made the game quit, no screen is printed.
            if (Engine.QuitRequested)
            {
                break;
            }
            Print();
        }
        Console.WriteLine(Engine.QuitRequested ? "(the game quit)" : "(end of input)");
        return 0;
    }

    private static bool Shows(GameObject go, out string text, out bool clickable)
    {
        UILabel label = go.GetComponent<UILabel>();
        text = null != label ? label.text : null;
        UIEventListener listener = go.GetComponent<UIEventListener>();
        UIButton button = go.GetComponent<UIButton>();
        // An object counts as clickable only if it has an onClick handler and, when it also has a
        // UIButton, that button is enabled.
        clickable = null != listener && null != listener.onClick && (null == button || button.isEnabled);
        return clickable || !string.IsNullOrEmpty(text);
    }

    private static void Print()
    {
        Console.WriteLine("--- screen (" + Application.loadedLevelName + ") ---");
        foreach (GameObject root in Engine.Roots)
        {
            Print(root.transform, 0);
        }
        foreach (string url in Engine.OpenedUrls)
        {
            Console.WriteLine("(opened " + url + ")");
        }
        // Each opened URL is reported once, after the screen on which it was opened.
        Engine.OpenedUrls.Clear();
    }

    private static void Print(Transform ts, int indent)
    {
        // An inactive object hides its whole subtree, because the recursion stops here.
        if (!ts.gameObject.activeSelf)
        {
            return;
        }
        string text;
        bool clickable;
        if (Shows(ts.gameObject, out text, out clickable))
        {
            Console.WriteLine(new string(' ', indent * 2) + ts.name + (clickable ? " [click]" : string.Empty)
                + (string.IsNullOrEmpty(text) ? string.Empty : " \"" + text.Replace("\n", "\\n") + "\""));
            // Only a printed object indents its children; children of an object that shows nothing
            // keep their parent's indent.
            indent++;
        }
        for (int i = 0; i < ts.childCount; i++)
        {
            Print(ts.GetChild(i), indent);
        }
    }

    // NAME is an object's name or the end of its path (a/b/c); the last (topmost) active clickable match wins.
    private static GameObject FindClickable(string name)
    {
        List<GameObject> found = new List<GameObject>();
        foreach (GameObject root in Engine.Roots)
        {
            Find(root.transform, root.name, name, found);
        }
        return found.Count > 0 ? found[found.Count - 1] : null;
    }

    private static void Find(Transform ts, string path, string name, List<GameObject> found)
    {
        if (!ts.gameObject.activeSelf)
        {
            return;
        }
        string text;
        bool clickable;
        // The match needs a whole path segment: for the path "Panel/btnStart", both "btnStart" and
        // "Panel/btnStart" match, but "Start" does not.
        if (Shows(ts.gameObject, out text, out clickable) && clickable && (path == name || path.EndsWith("/" + name)))
        {
            found.Add(ts.gameObject);
        }
        for (int i = 0; i < ts.childCount; i++)
        {
            Transform child = ts.GetChild(i);
            Find(child, path + "/" + child.name, name, found);
        }
    }
}
