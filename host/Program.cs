// The start: does the host's part of what Unity would do. It builds the scene, finishes loading,
// then runs frames and takes typed commands from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
    /// <summary>
    /// Reads one command per line until quit or the end of input; either way EngineLoop.Quit runs
    /// once after the loop.
    /// </summary>
    public static void Main(string[] args)
    {
        // An optional first argument replaces the save folder; GetFullPath turns a relative path
        // into one under the current directory, and CreateDirectory makes the folder if missing
        // and does nothing when it exists.
        if (args.Length > 0)
        {
            Application.persistentDataPath = Path.GetFullPath(args[0]);
        }
        Directory.CreateDirectory(Application.persistentDataPath);
        // The scene must exist before FinishLoading, which wakes the objects Build made; commands
        // are read only after both.
        SceneBuilder.Build();
        EngineLoop.FinishLoading();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            // At most two pieces, the command and the rest of the line, so an argument may hold
            // spaces.
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                continue;
            }
            // The argument is trimmed so extra spaces after the command do not reach the parsers;
            // with no argument it is empty, which both wait and key reject.
            string arg = words.Length > 1 ? words[1].Trim() : "";
            // quit is caught here, so Run itself treats quit as unknown and prints the help line.
            if (words[0] == "quit")
            {
                break;
            }
            Run(words[0], arg);
        }
        EngineLoop.Quit();
    }

    /// <summary>
    /// Every frame the host runs has the same length: at a target rate of 60, each is 1/60, about
    /// 0.0167 seconds.
    /// </summary>
    static float FrameTime
    {
        get { return 1f / Application.targetFrameRate; }
    }

    public static void Run(string command, string arg)
    {
        // Each command runs its own frames: tap, key and a found click run one, wait runs many,
        // and show runs none and only reads the scene.
        switch (command)
        {
            case "wait":
                float seconds;
                // Invariant culture makes 0.5 parse the same on every locale; bad input prints a
                // hint and runs no frame.
                if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
                {
                    Console.WriteLine("wait takes a number of seconds");
                    return;
                }
                Wait(seconds);
                break;
            case "tap":
                // The tap is raised before the frame is run, so that single frame is the one it
                // belongs to.
                Input.Tap();
                EngineLoop.RunFrame(FrameTime);
                break;
            case "key":
                KeyCode key;
                // Enum.TryParse without ignoreCase matches key names case-sensitively, and it also
                // accepts a numeric string as a key value.
                if (!Enum.TryParse(arg, out key))
                {
                    Console.WriteLine("no such key: " + arg);
                    return;
                }
                Input.PressKey(key);
                EngineLoop.RunFrame(FrameTime);
                break;
            case "click":
                if (!Click(arg))
                {
                    Console.WriteLine("nothing to click named " + arg);
                }
                break;
            case "show":
                Console.Write(Show());
                break;
            default:
                Console.WriteLine("commands: wait SECONDS, tap, click NAME, key M|A, show, quit");
                break;
        }
    }

    public static void Wait(float seconds)
    {
        // Seconds become a whole frame count by rounding: at 60 frames a second, 0.5 becomes 30
        // frames and 0.01 becomes 0.6, rounded to 1; a zero or negative time runs no frame.
        int frames = (int)Math.Round(seconds * Application.targetFrameRate);
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.RunFrame(FrameTime);
        }
    }

    /// <summary>
    /// Clicks an active clickable object, then runs the frame the click belongs to. False when there
    /// is none by that name.
    /// </summary>
    public static bool Click(string name)
    {
        // When two clickable objects share a name, the first in the search order wins.
        GameObject go = Clickables().FirstOrDefault(c => c.name == name);
        if (go == null)
        {
            return false;
        }
        EngineLoop.Click(go);
        EngineLoop.RunFrame(FrameTime);
        return true;
    }

    static GameObject[] Clickables()
    {
        // Clickable means a listener with an onClick handler set, or any toggle; Distinct lists an
        // object that is both only once.
        return UnityEngine.Object.FindObjectsOfType<UIEventListener>().Where(l => l.onClick != null)
            .Select(l => l.gameObject)
            .Concat(UnityEngine.Object.FindObjectsOfType<UIToggle>().Select(t => t.gameObject))
            .Distinct().ToArray();
    }

    /// <summary>
    /// What is on screen: labels, sliders, toggles, the items of an open store and the days of an
    /// open sign-in popup, what can be clicked, the music, the actors and the hero's sprites.
    /// </summary>
    public static string Show()
    {
        // Lines are gathered in a fixed order (labels, sliders, toggles, store and sign-in lines,
        // clickables, music, actors, hero sprites), then the show command prints them in one
        // write.
        var text = new StringWriter();
        foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
        {
            text.WriteLine("label {0}: {1}", label.name, label.text);
        }
        foreach (UISlider slider in UnityEngine.Object.FindObjectsOfType<UISlider>())
        {
            text.WriteLine("slider {0}: {1:F2}", slider.name, slider.value);
        }
        foreach (UIToggle toggle in UnityEngine.Object.FindObjectsOfType<UIToggle>())
        {
            text.WriteLine("toggle {0}: {1}", toggle.name, toggle.value ? "on" : "off");
        }
        WriteItems<GunItemUI>(text, "guns selected: {0}; locked: {1}",
            g => g.selectSprite.gameObject.activeSelf, g => g.maskSprite.gameObject.activeSelf);
        WriteItems<OutfitItemUI>(text, "outfits selected: {0}; locked: {1}",
            o => o.selectSprite.gameObject.activeSelf, o => o.maskSprite.gameObject.activeSelf);
        // The sign-in tests are inverted: a day counts as today when its Mask child is hidden, and
        // as past when its Collect child is hidden.
        WriteItems<SignInDayItemUI>(text, "sign-in today: {0}; past: {1}",
            d => !d.mask.activeSelf, d => !d.collect.activeSelf);
        text.WriteLine("clickable: " + string.Join(", ", Clickables().Select(c => c.name)));
        // Without the audio manager, a music source or a playing clip, the line reads off;
        // otherwise it names the clip the source holds.
        AudioSource music = GameAudioMgr.Inst == null ? null : GameAudioMgr.Inst.audioUI.musicSource;
        text.WriteLine("music: " + (music != null && music.isPlaying ? music.clip.name : "off"));
        if (GunActorsMgr.Inst != null)
        {
            // The hero comes first, then the active guards, then the boss when there is one.
            var actors = new GunActorBase[] { GunActorHero.Inst }.Concat(GunActorsMgr.Inst.activeDogfaceList);
            if (GunActorsMgr.Inst.bossActor != null)
            {
                actors = actors.Concat(new[] { GunActorsMgr.Inst.bossActor });
            }
            // Actors whose controller object is hidden in the hierarchy are left out.
            foreach (GunActorBase actor in actors.Where(a => a.actorCtrl.gameObject.activeInHierarchy))
            {
                // Every actor but the hero is cast to GunActorDogface, and isBoss tells the boss
                // from a guard.
                string role = actor == GunActorHero.Inst ? "Hero" : ((GunActorDogface)actor).isBoss ? "Boss" : "Guard";
                // The gun's z rotation is printed in degrees with no decimals.
                text.WriteLine("actor {0}: block {1} at {2} gun {3:F0}", role, actor.blockIdx,
                    actor.actorCtrl.transform.localPosition, actor.actorCtrl.gunRender.transform.localEulerAngles.z);
            }
            GunActorCtrl hero = GunActorHero.Inst.actorCtrl;
            // The sprite names are read only while the hero is shown.
            if (hero.gameObject.activeInHierarchy)
            {
                text.WriteLine("hero sprites: gun {0}, body {1}, head {2}", hero.gunRender.sprite.name,
                    hero.bodyRender.sprite.name, hero.headRender.sprite.name);
            }
        }
        return text.ToString();
    }

    /// <summary>
    /// One line for the active items of type T, if any: the names of those that meet each test.
    /// </summary>
    static void WriteItems<T>(TextWriter text, string format, Func<T, bool> first, Func<T, bool> second)
        where T : Component
    {
        // No line at all is written when no object of type T is found.
        T[] items = UnityEngine.Object.FindObjectsOfType<T>();
        if (items.Length > 0)
        {
            text.WriteLine(format, Names(items.Where(first)), Names(items.Where(second)));
        }
    }

    /// <summary>
    /// A sequence of any component type can be passed here because IEnumerable is covariant and T
    /// is constrained to Component; an empty one prints none.
    /// </summary>
    static string Names(IEnumerable<Component> items)
    {
        return items.Any() ? string.Join(", ", items.Select(i => i.name)) : "none";
    }
}
