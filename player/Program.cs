// The host's part of the game, as Unity would do it: sets the data paths, makes the object the
// start scene holds ("main", with Main and the scene's music source), runs frames, delivers
// touches and text, and prints what the screen shows (the stand-in renderer).
// Commands on standard input: click PATH [TAG], type PATH [TEXT], drag PATH DX DY, wait N, show [PATH],
// push FILE, quit. With --server it also starts the game server stand-in in this process (on free
// ports, replies from stubs/GameServer/replies; push FILE makes it send replies/push/FILE); --log
// prints the game's log.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

static class Program
{
    static int Main(string[] args)
    {
        GameServer.Server server = null;
        string root = AppContext.BaseDirectory;
        if (args.Contains("--server"))
        {
            // On free ports; the game runs from its own folder whose config.txt, like the server
            // list, points at them.
            server = new GameServer.Server(0, 0);
            server.Start();
            root = Path.Combine(root, "run");
            Host.MakeRunFolder(root, server.HttpPort);
        }
        Engine.LogToConsole = args.Contains("--log");
        Host.Start(root);
        string line;
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) continue;
            Console.WriteLine("> " + line);
            if (line == "quit") break;
            if (line.StartsWith("push "))
            {
                // The server speaks of its own accord: the messages listed in replies/push/FILE.
                string file = line.Substring(5).Trim();
                if (!file.EndsWith(".json")) file += ".json";
                Console.Write(server == null ? "push needs --server\n" : !File.Exists(Path.Combine(server.RepliesDir, "push", file)) ? "no file push/" + file + "\n"
                    : "pushed " + server.Push(file) + " messages\n");
            }
            else Console.Write(Host.Command(line));
        }
        server?.Stop();
        // The game's resource thread never ends by itself, as in Unity where the process ends.
        Environment.Exit(0);
        return 0;
    }
}

/// <summary>The host's calls, shared by the player and the tests.</summary>
public static class Host
{
    /// <summary>Makes a folder to run the game from: the built static data, and a config.txt naming the sign-in server on this machine.</summary>
    public static void MakeRunFolder(string root, int httpPort)
    {
        string data = Path.Combine(root, "bin", "res", "mac");
        Directory.CreateDirectory(data);
        File.Copy(Path.Combine(AppContext.BaseDirectory, "bin", "res", "mac", "static.db"), Path.Combine(data, "static.db"), true);
        File.WriteAllText(Path.Combine(root, "config.txt"), "127.0.0.1\n" + httpPort + "\n");
    }

    /// <summary>Sets the paths under root (config.txt at root, data in root/bin/res/mac) and makes the start scene.</summary>
    public static void Start(string root)
    {
        root = Path.GetFullPath(root);
        string data = Path.Combine(root, "bin", "res", "mac") + "/";
        Application.SetPaths(Path.Combine(root, "Game", "Data"), data, data);
        // A prefab whose view is not named after it.
        Engine.PrefabViews["Activity"] = "RechargeActivity";
        // The room lists' prefabs also hold the drag area that turns the player's model.
        Engine.PrefabViews["TeamRoomList"] = "TeamRoomList,ProfileModelControl";
        Engine.PrefabViews["SinglePVERoomList"] = "SinglePVERoomList,ProfileModelControl";
        LoadStartScene();
    }

    /// <summary>The start scene holds one object, "main", with Main and the music source.</summary>
    static void LoadStartScene()
    {
        GameObject main = new GameObject("main");
        main.AddComponent<AudioSource>();
        main.AddComponent<global::Main>();
    }

    /// <summary>Runs n frames; when the game reloads the start scene (a restart), it gets its main object again.</summary>
    public static void Frames(int n)
    {
        for (int i = 0; i < n && !Engine.QuitRequested; i++)
        {
            Engine.RunFrame();
            if (global::Main.Instance == null && Application.loadedLevelName == "0") LoadStartScene();
        }
    }

    public static string Command(string line)
    {
        string[] parts = line.Split(' ', 2);
        string rest = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        switch (parts[0])
        {
            case "wait":
                // A person's wait takes time, so network answers arrive meanwhile.
                for (int i = int.Parse(rest); i > 0; i--)
                {
                    Frames(1);
                    System.Threading.Thread.Sleep(10);
                }
                return string.Empty;
            case "click":
                // click PATH TAG: the button of a missing prefab sends the tag its row gives it
                int last = rest.LastIndexOf(' ');
                string clicked = last > 0 && rest.IndexOf('/', last) < 0 ? rest.Substring(0, last) : rest;
                if (Click(clicked, clicked == rest ? null : rest.Substring(last + 1))) return string.Empty;
                GameObject target = Find(clicked);
                return target == null ? "no object " + clicked + "\n" : Hidden(target) ? clicked + " is scaled to nothing: the touch reaches nothing\n"
                    : "the collider of " + clicked + " is disabled: the touch reaches nothing\n";
            case "type":
                // type PATH [TEXT]: only a root's name ("UI Root") has a space, so the text (which may hold
                // spaces and slashes) follows the first space after the root; with no text the field is emptied
                int split = rest.IndexOf(' ', rest.IndexOf('/') + 1);
                string path = split < 0 ? rest : rest.Substring(0, split);
                return Type(path, split < 0 ? string.Empty : rest.Substring(split + 1)) ? string.Empty : "no object " + path + "\n";
            case "show":
                return Show(rest);
            case "drag":
                string[] d = rest.Split(' ');
                string dragged = string.Join(" ", d.Take(d.Length - 2));
                return Drag(dragged, new Vector2(float.Parse(d[d.Length - 2]), float.Parse(d[d.Length - 1]))) ? string.Empty : "no object " + dragged + "\n";
            default:
                return "commands: click PATH [TAG], type PATH [TEXT], drag PATH DX DY, wait N, show [PATH], push FILE, quit\n";
        }
    }

    /// <summary>
    /// An active object by path from a scene root ("UI Root/Login/Start"); NAME[N] is the Nth
    /// (from 1) of the objects of that name that show lists, as a list's rows all bear one name.
    /// </summary>
    public static GameObject Find(string path)
    {
        string[] names = path.Split('/');
        foreach (GameObject root in Engine.Roots())
        {
            if (root.name != names[0]) continue;
            Transform t = root.transform;
            foreach (string name in names.Skip(1))
            {
                Match nth = Regex.Match(name, @"^(.*)\[(\d+)\]$");
                t = !nth.Success ? t.Find(name) : t.Cast<Transform>().Where(c => c.name == nth.Groups[1].Value && Drawn(c)).ElementAtOrDefault(int.Parse(nth.Groups[2].Value) - 1);
                if (t == null) break;
            }
            if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
        }
        return null;
    }

    /// <summary>Scaled to nothing, itself or a parent: NGUI draws none of it and a finger touches none of it.</summary>
    static bool Hidden(GameObject go)
    {
        for (Transform t = go.transform; t != null; t = t.parent) if (t.localScale == Vector3.zero) return true;
        return false;
    }

    /// <summary>NGUI draws an active object not scaled to zero, the way the views hide their parts.</summary>
    static bool Drawn(Transform t)
    {
        return t.gameObject.activeSelf && t.localScale != Vector3.zero;
    }

    /// <summary>
    /// A touch on the object: press, release, click; none when it is missing, scaled to nothing or
    /// its collider is disabled, as a finger's touch reaches no such object. A button of a missing
    /// prefab carries no button component; its name stands for its event name, as the prefab's
    /// button would send.
    /// </summary>
    public static bool Click(string path, string tag = null)
    {
        GameObject go = Find(path);
        if (go == null || Hidden(go) || go.GetComponents<Collider>().Any(c => !c.enabled)) return false;
        if (go.isPlaceholder)
        {
            NGUIButtonEvent button = go.GetComponent<NGUIButtonEvent>();
            if (string.IsNullOrEmpty(button.EventName)) button.EventName = go.name;
            if (tag != null) button.Tag = tag;
        }
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        return true;
    }

    /// <summary>A finger pressed on the object and dragged by delta; it stays down until a click lets go.</summary>
    public static bool Drag(string path, Vector2 delta)
    {
        GameObject go = Find(path);
        if (go == null) return false;
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
        return true;
    }

    public static bool Type(string path, string text)
    {
        GameObject go = Find(path);
        if (go == null) return false;
        go.GetComponent<UIInput>().value = text;
        return true;
    }

    /// <summary>The active objects under path (or the whole scene) with the texts they show.</summary>
    public static string Show(string path)
    {
        StringBuilder sb = new StringBuilder();
        if (path.Length > 0)
        {
            GameObject go = Find(path);
            if (go == null) return "no object " + path + "\n";
            Print(go.transform, 0, sb);
        }
        else
        {
            foreach (GameObject root in Engine.Roots()) Print(root.transform, 0, sb);
        }
        return sb.ToString();
    }

    static bool Print(Transform t, int depth, StringBuilder sb)
    {
        if (!Drawn(t)) return false;
        StringBuilder mine = new StringBuilder();
        foreach (Transform child in t) Print(child, depth + 1, mine);
        List<string> texts = t.gameObject.GetComponents<Component>().Select(c => c.Shown()).Where(s => s != null).ToList();
        // A button the game named shows its event (and tag), as its look would tell a person.
        foreach (NGUIButtonEvent b in t.gameObject.GetComponents<NGUIButtonEvent>())
            if (!string.IsNullOrEmpty(b.EventName)) texts.Add("button " + b.EventName + (string.IsNullOrEmpty(b.Tag) ? "" : " " + b.Tag));
        // Blank parts of missing prefabs with nothing to show are left out.
        if (texts.Count == 0 && mine.Length == 0 && t.gameObject.isPlaceholder && depth > 1) return false;
        sb.Append(new string(' ', depth * 2)).Append(t.gameObject.name);
        foreach (string s in texts) sb.Append(" \"").Append(s).Append('"');
        sb.Append('\n').Append(mine);
        return true;
    }
}
