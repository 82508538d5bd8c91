/*
 * Runs the game without rendering, driven by commands typed on standard input. Main installs
 * BuildScene as the scene builder and loads the menu scene. It then turns each line into a
 * buttonMenu method call or into frames run by Play, and prints a status line after each accepted
 * command. BuildScene rebuilds the buttons for every scene, and for scene 1 it also wires the
 * piggy, score, high-score text, game-over panel and Manager.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: builds each scene as the Inspector did and runs it from commands typed on
/// standard input.
/// </summary>
public class Program
{
    /// <summary>
    /// Set by BuildScene each time scene 1 loads and left as they are while another scene is shown,
    /// so they are read only when scene 1 is loaded.
    /// </summary>
    public static GameObject piggy;
    public static GameObject tick;
    public static GameObject gameOver;
    public static Manager manager;
    public static Text highscore;
    public static buttonMenu buttons;

    static void Main()
    {
        // Must come before the first LoadScene, which calls the builder.
        SceneManager.builder = BuildScene;
        SceneManager.LoadScene(0);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string command = words.FirstOrDefault();
            // Any word that is not a non-negative integer becomes -1, so the single Min check
            // below rejects bad arguments: "touch 3 x" gives [3, -1] and ends at the usage line.
            int[] numbers = words.Skip(1).Select(word => int.TryParse(word, out int number) && number >= 0 ? number : -1).ToArray();
            // DeclaredOnly limits the lookup to methods declared on buttonMenu, so inherited ones
            // such as ToString can't be clicked; an unknown name gives null and the usage line.
            MethodInfo button = command == "click" && words.Length == 2
                ? typeof(buttonMenu).GetMethod(words[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) : null;
            if (button != null)
            {
                button.Invoke(buttons, null);
            }
            else if (command == "drag" && words.Length == 1)
            {
                Play(1, 1, TouchPhase.Moved);
            }
            else if ((command == "wait" && numbers.Length == 1 || command == "touch" && numbers.Length is 1 or 2) && numbers.Min() >= 0)
            {
                Play(numbers[0], command == "wait" ? 0 : numbers.Skip(1).DefaultIfEmpty(1).First());
            }
            else
            {
                Console.WriteLine("commands: click play|retry|menu|control|quit|share, touch N [F], drag, wait N");
                continue;
            }
            // Outside scene 1 the static game fields are stale or null, so only the scene number
            // is printed.
            Console.WriteLine(SceneManager.loaded != 1 ? "scene " + SceneManager.loaded : string.Format("scene 1, timeScale {0}, piggy {1:0.00}, {2}, {3}, game over {4}",
                Time.timeScale, piggy.transform.position.y, GUI.drawn, highscore.text, gameOver.activeSelf ? "shows" : "hidden"));
        }
    }

    /// <summary>
    /// Runs frames of 0.05 s with that many fingers on the screen.
    /// </summary>
    public static void Play(int frames, int fingers = 0, TouchPhase phase = TouchPhase.Stationary)
    {
        // Array.Fill copies one Touch value into every slot; with zero fingers the array is empty
        // and touchCount is 0.
        Input.touches = new Touch[fingers];
        Array.Fill(Input.touches, new Touch { phase = phase });
        for (int i = 0; i < frames; i++)
        {
            PlayerLoop.Frame(0.05f);
        }
        // Cleared afterwards so that anything run between calls, such as a button click, sees no
        // finger.
        Input.touches = new Touch[0];
    }

    /// <summary>
    /// Scenes 0 (menu) and 2 (controls) hold the buttons; scene 1 is the game.
    /// </summary>
    public static void BuildScene(int index)
    {
        // Added before the index check, since LoadScene has cleared the old scene and the menu and
        // controls scenes need buttons too.
        buttons = new GameObject("buttons").AddComponent<buttonMenu>();
        if (index != 1)
        {
            return;
        }
        piggy = new GameObject("piggy");
        PiggyMoveMent movement = piggy.AddComponent<PiggyMoveMent>();
        movement.MainCam = piggy;
        movement.crunch = new GameObject("crunch").AddComponent<AudioSource>();
        movement.snort = new GameObject("snort").AddComponent<AudioSource>();
        // One tick object is shared by the movement and the score component.
        movement.tickOff = tick = new GameObject("tick");
        scoreSystem score = new GameObject("score").AddComponent<scoreSystem>();
        score.tickon = tick;
        highscore = score.Highscore = new GameObject("highscore").AddComponent<Text>();
        gameOver = new GameObject("gameOver");
        gameOver.SetActive(false);

        manager = new GameObject("manager").AddComponent<Manager>();
        manager.player = piggy;
        manager.gameOver = gameOver;
        // Every point sits at x 20, and Instantiate adds the prefab's own position, which is the
        // origin here, so a copy spawned at Point(4) starts at (20, 4).
        manager.topInstantiator = Point(4);
        manager.BottomInstantiator = Point(-4);
        manager.low = Point(-2);
        manager.medium = Point(0);
        manager.high = Point(2);
        manager.upperTeddy = Point(6);
        manager.lowerTeddy = Point(1);
        manager.lowestTeddy = Point(-5);
        manager.dancer = Point(0);
        manager.topCane = Prefab<CaneMover>("topCane", "cane");
        manager.bottomCane = Prefab<CaneMover>("bottomCane", "cane");
        manager.topLeg = Prefab<CaneMover>("topLeg", "cane");
        manager.bottomLeg = Prefab<CaneMover>("bottomLeg", "cane");
        manager.teddy = Prefab<TeddyMover>("teddy", "cane");
        manager.flyTeddy = Prefab<TeddyMover>("flyTeddy", "cane");
        manager.flyTeddy.AddComponent<Randomise>();
        manager.cookie = Prefab<Cookie>("cookie", "cookie");
        manager.cookie.AddComponent<CaneMover>();
        manager.teddyDance = Prefab<TeddyMover>("teddyDance", "Untagged");
        manager.teddyDance.AddComponent<wiggler>();
    }

    static Transform Point(float height)
    {
        Transform point = new GameObject("point").transform;
        point.position = new Vector3(20, height);
        return point;
    }

    /// <summary>
    /// The prefab flag keeps the object out of the scene, so only copies made by Instantiate take
    /// part in frames.
    /// </summary>
    static GameObject Prefab<T>(string name, string tag) where T : Component, new()
    {
        GameObject prefab = new GameObject(name, tag, true);
        prefab.AddComponent<T>();
        return prefab;
    }
}
