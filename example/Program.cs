// The host: it plays Unity's part for the game's scripts. It registers the scenes, loads scene 0 and
// then feeds the user's input, one command a line, running frames as it goes.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
    /// <summary>The frames each command runs after its action: long enough for a scene to load and start.</summary>
    const float Settle = 0.1f;

    /// <summary>
    /// Register has to run before LoadLevel(0), because scene 0's builder is one of those it hands
    /// to Engine. The Settle run afterwards lets the loaded scene start before the first command is
    /// read.
    /// </summary>
    public static void Start()
    {
        Scenes.Register();
        Application.LoadLevel(0);
        Engine.Run(Settle);
    }

    /// <summary>Carries out one command and runs the frames after it; an unknown one runs none.</summary>
    public static void Command(string line)
    {
        // Splitting into at most two parts keeps everything after the verb together, so "drag
        // ZoomSlider 0.5" gives the verb "drag" and the rest "ZoomSlider 0.5". A blank line gives
        // an empty verb and so falls to the default case.
        string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "", rest = words.Length > 1 ? words[1] : "";
        // The whole rest is looked up as one name for every verb. For drag it still holds the
        // value, so drag finds its slider itself.
        GameObject target = GameObject.Find(rest);
        switch (verb)
        {
            // Each when guard sends a click, key, aim or wait that has no usable target to the
            // default case. The messages copy a tap as press, release, then click.
            case "click" when target != null:
                target.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
                target.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
                target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                break;
            case "drag":
                // The last space splits name from value: the rest "ZoomSlider 0.5" gives cut 10,
                // name "ZoomSlider" and value "0.5". With no space, cut is -1, the slider stays
                // null and no value is parsed.
                int cut = rest.LastIndexOf(' ');
                UISlider slider = cut > 0 ? GameObject.Find(rest.Substring(0, cut))?.GetComponent<UISlider>() : null;
                if (slider == null || !float.TryParse(rest.Substring(cut + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
                {
                    Console.WriteLine("No active slider and value in: " + rest);
                    return;
                }
                slider.value = value;
                break;
            case "key" when Enum.TryParse(rest, out KeyCode key) && key != KeyCode.None:
                Engine.Press(key);
                break;
            case "aim" when target != null && GameObject.Find("Player") != null:
                GameObject.Find("Player").transform.LookAt(target.transform);
                break;
            // Wait runs its own span in place of Settle and returns, so no frames follow it.
            case "wait" when float.TryParse(rest, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds):
                Engine.Run(seconds);
                return;
            case "show":
                Show();
                return;
            default:
                Console.WriteLine("Nothing fits: " + line.Trim());
                return;
        }
        // Only click, drag, key and aim reach this line.
        Engine.Run(Settle);
    }

    static void Show()
    {
        Console.WriteLine("time scale " + Time.timeScale);
        // Objects under an inactive parent are left out, so hidden panels are not listed.
        foreach (GameObject go in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            string line = go.name + " [" + go.tag + "]";
            if (go.GetComponent<UILabel>() != null) line += " label \"" + go.GetComponent<UILabel>().text + "\"";
            if (go.GetComponent<UISlider>() != null) line += " slider " + go.GetComponent<UISlider>().value;
            if (go.GetComponent<AudioSource>() != null && go.GetComponent<AudioSource>().isPlaying) line += " audio playing";
            if (go.GetComponent<Camera>() != null) line += " field of view " + go.GetComponent<Camera>().fieldOfView;
            if (go.GetComponent<PlayerHealth>() != null) line += " health " + go.GetComponent<PlayerHealth>().Health;
            Console.WriteLine(line);
        }
    }
}

public static class Program
{
    public static void Main()
    {
        Host.Start();
        // Reading stops at the end of input or once the game has quit. HasQuit is checked before
        // each read, so no line is read after a command that quit.
        string line;
        while (!Engine.HasQuit && (line = Console.ReadLine()) != null) Host.Command(line);
    }
}
