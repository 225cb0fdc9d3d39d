// The start: it does the Unity engine host's part for the quiz. It builds the three scenes in code,
// runs frames in real time, turns typed lines into the controls' events and prints the screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Labels for the menu's four toggles, in the same order as Toggles returns them, so typing
    /// "topic 2" flips the box printed beside "U.S. history".
    /// </summary>
    static readonly string[] topicNames = { "Computers", "U.S. history", "Sports", "General knowledge" };
    /// <summary>
    /// The reader thread sets this once standard input closes, and the frame loop on the main
    /// thread reads it; volatile makes that write visible to the loop without a lock.
    /// </summary>
    static volatile bool inputEnded;
    /// <summary>
    /// True while a screen is owed, set by a typed line or a scene load and cleared when Frame
    /// prints. While it is set, Main takes no further line, so each line acts on a screen that has
    /// already been shown.
    /// </summary>
    static bool show;

    static void Main()
    {
        // Lines are read on a background thread so that a blocking ReadLine never stalls frames.
        // The queue hands them to the loop, and IsBackground lets the process exit while a read is
        // still waiting.
        ConcurrentQueue<string> lines = new ConcurrentQueue<string>();
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                lines.Enqueue(line);
            }
            inputEnded = true;
        }) { IsBackground = true }.Start();
        Load();
        Stopwatch clock = Stopwatch.StartNew();
        while (!Engine.quit)
        {
            Thread.Sleep(1000 / 30);
            // The flag is read before the queue is tried. The thread enqueues every line before
            // setting it, so if it was already true and the queue is empty, no further line can
            // still arrive.
            bool ended = inputEnded;
            // One typed line at a time, each once the screen before it has been shown.
            if (!show && lines.TryDequeue(out string typed))
            {
                Type(typed);
            }
            else if (!show && ended)
            {
                // Reached only after the last line's screen has been printed. This sets
                // Engine.quit, so the loop ends after this frame.
                Application.Quit();
            }
            // Measured from the previous frame, so it includes the sleep and any line handling,
            // and Time.deltaTime follows the wall clock.
            float deltaTime = (float)clock.Elapsed.TotalSeconds;
            clock.Restart();
            Frame(deltaTime);
        }
    }

    /// <summary>
    /// Sets the build's scenes and loads the menu at the end of the next frame.
    /// </summary>
    public static void Load()
    {
        SceneManager.scenes = new List<(string, Func<GameObject[]>)> { ("Menu", MenuScene), ("Quiz", QuizScene), ("Results", ResultsScene) };
        Engine.quit = false;
        show = true;
        SceneManager.LoadScene(0);
    }

    /// <summary>
    /// Runs a frame and prints the screen after a typed line, or once a new scene has run its
    /// first frame.
    /// </summary>
    public static void Frame(float deltaTime)
    {
        // A frame that loads a scene has only run the new objects' Awake. Printing waits for the
        // next frame, in which their Start and Update run.
        if (Engine.Frame(deltaTime))
        {
            show = true;
        }
        else if (show && !Engine.quit)
        {
            Console.Write(Screen());
            show = false;
        }
    }

    /// <summary>
    /// Acts on a typed line as the active scene's controls would.
    /// </summary>
    public static void Type(string line)
    {
        // Set first, so even an unknown or failing line gets a fresh screen and holds back the
        // next line.
        show = true;
        // Splits the line into the command and the rest: "time 20" gives "time" and "20", a lone
        // "play" leaves value empty, and an empty line matches no case.
        string[] words = line.Trim().Split(' ', 2);
        string value = words.Length > 1 ? words[1] : "";
        // The menu-only cases need this guard because only the menu's GameManager is built with
        // input fields and toggles; the other scenes' managers leave them null.
        bool menu = SceneManager.GetActiveScene().buildIndex == 0;
        GameManager manager = MonoBehaviour.FindFirstObjectByType<GameManager>();
        QuestionUI card = Card();
        try
        {
            switch (words[0])
            {
                case "time" when menu:
                    manager.startingTimeField.text = value;
                    break;
                case "increment" when menu:
                    manager.incrementField.text = value;
                    break;
                case "decrement" when menu:
                    manager.decrementField.text = value;
                    break;
                case "topic" when menu:
                    // Topics are typed as 1-4 and indexed as 0-3, so "topic 5" or "topic x"
                    // throws, and the catch below logs it.
                    Toggle toggle = Toggles(manager)[int.Parse(value) - 1];
                    toggle.isOn = !toggle.isOn;
                    break;
                case "play" when menu:
                    // Stores the typed field values first, then starts the move to the next scene.
                    // The settings test reads these values back from GameManager's static fields
                    // after play.
                    manager.UpdateValues();
                    manager.TransitionToNext();
                    break;
                case "next":
                    manager.TransitionToNext();
                    break;
                case "back":
                    manager.TransitionToLast();
                    break;
                case "quit":
                    manager.TransitionToQuit();
                    break;
                case "1" or "2" or "3" or "4" when card != null:
                    card.ReportQuestionResult(int.Parse(words[0]));
                    break;
            }
        }
        catch (Exception e)
        {
            // Parse errors and exceptions from script methods called directly here land in this
            // catch and are printed as type and message, so one bad line does not stop the loop.
            Engine.Log(e);
        }
    }

    /// <summary>
    /// Builds the screen as a header, then one section for each script type found among the live
    /// objects. The hourglass comes last; every scene builds one, so it is read without a null
    /// check.
    /// </summary>
    public static string Screen()
    {
        StringBuilder screen = new StringBuilder();
        GameManager manager = MonoBehaviour.FindFirstObjectByType<GameManager>();
        QuestionManager quiz = MonoBehaviour.FindFirstObjectByType<QuestionManager>();
        Results results = MonoBehaviour.FindFirstObjectByType<Results>();
        Hourglass hourglass = MonoBehaviour.FindFirstObjectByType<Hourglass>();
        screen.AppendLine(string.Format("======== {0} ========", SceneManager.GetActiveScene().name));
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            screen.AppendLine(string.Format("Starting time: [{0}]  Time per right answer: [{1}]  Time per wrong answer: [{2}]",
                manager.startingTimeField.text, manager.incrementField.text, manager.decrementField.text));
            Toggle[] toggles = Toggles(manager);
            for (int i = 0; i < 4; i++)
            {
                screen.AppendLine(string.Format("[{0}] {1} {2}", toggles[i].isOn ? "x" : " ", i + 1, topicNames[i]));
            }
            screen.AppendLine("Type: time N, increment N, decrement N, topic 1-4, play, back, quit");
        }
        if (quiz != null)
        {
            // These are copies made with timeHolder's transform as their parent. The last one in
            // Engine.objects is the newest, because Add appends. Its text follows the right count,
            // as in "1 / 1   +1", and is empty before any copy exists.
            GameObject newest = Engine.objects.LastOrDefault(o => o.transform.parent == quiz.timeHolder.transform);
            screen.AppendLine(string.Format("Time: {0}   Right: {1}   {2}", quiz.timeText.text, quiz.rightText.text, newest?.GetComponent<TextMeshProUGUI>().text));
            QuestionUI card = Card();
            if (card != null)
            {
                screen.AppendLine(card.numberText.text).AppendLine(card.questionText.text);
                screen.AppendLine(string.Format("1) {0}\n2) {1}\n3) {2}\n4) {3}", card.answer1Text.text, card.answer2Text.text, card.answer3Text.text, card.answer4Text.text));
            }
            screen.AppendLine("Type: 1-4 to answer, back, next, quit");
        }
        if (results != null)
        {
            screen.AppendLine(string.Format("Questions per second: {0}  {1}", results.questionsPerSecondDisplayer.text, results.questionsPerSecondMultiplierDisplayer.text));
            screen.AppendLine(string.Format("Right: {0} of {1}  {2}", results.correctDisplayer.text, results.totalDisplayer.text, results.correctMultiplierDisplayer.text));
            screen.AppendLine(string.Format("Starting time: {0}  {1}", results.startingTimeDisplayer.text, results.startingTimeMultiplierDisplayer.text));
            screen.AppendLine(string.Format("Per right answer: {0}  {1}", results.incrementDisplayer.text, results.incrementMultiplierDisplayer.text));
            screen.AppendLine(string.Format("Per wrong answer: {0}  {1}", results.decrementDisplayer.text, results.decrementMultiplierDisplayer.text));
            screen.AppendLine(results.totalScoreDisplayer.text);
            screen.AppendLine("Type: back to play again, next for the menu, quit");
        }
        screen.AppendLine(string.Format("Hourglass: upper sand {0}, lower sand {1}, sand {2}", hourglass.higher.transform.localPosition,
            hourglass.lower.transform.localPosition, hourglass.particles.GetComponent<ParticleSystem>().isPlaying ? "falling" : "still"));
        return screen.ToString();
    }

    /// <summary>
    /// The newest question card; an answered one stays until the end of its frame.
    /// </summary>
    public static QuestionUI Card()
    {
        // Engine.objects keeps the order objects were added and Instantiate appends, so the last
        // QuestionUI is the newest copy. The scene's card template is never added, so it is never
        // returned.
        return Engine.objects.Select(o => o.GetComponent<QuestionUI>()).LastOrDefault(c => c != null);
    }

    static Toggle[] Toggles(GameManager manager)
    {
        return new[] { manager.topic1Toggle, manager.topic2Toggle, manager.topic3Toggle, manager.topic4Toggle };
    }

    static GameObject[] MenuScene()
    {
        return new[]
        {
            Manager(new GameManager
            {
                startingTimeField = new TMP_InputField(),
                incrementField = new TMP_InputField(),
                decrementField = new TMP_InputField(),
                topic1Toggle = new Toggle(),
                topic2Toggle = new Toggle(),
                topic3Toggle = new Toggle(),
                topic4Toggle = new Toggle()
            }),
            HourglassObject()
        };
    }

    static GameObject[] QuizScene()
    {
        // The card is a template kept out of the returned objects, so any card on screen is a
        // copy. Its Animator's "out" trigger calls DestroyQuestion on that copy's scripts.
        GameObject card = new GameObject("Question", new Canvas(), new Animator { events = { ["out"] = "DestroyQuestion" } }, new QuestionUI
        {
            numberText = new TextMeshProUGUI(),
            questionText = new TextMeshProUGUI(),
            answer1Text = new TextMeshProUGUI(),
            answer2Text = new TextMeshProUGUI(),
            answer3Text = new TextMeshProUGUI(),
            answer4Text = new TextMeshProUGUI()
        });
        // timeHolder and plusOne are also left out of Engine.objects; timeHolder only lends its
        // transform as a parent. The Camera is here because Camera.main searches the live objects.
        return new[]
        {
            Manager(new GameManager()),
            new GameObject("QuestionManager", new QuestionManager
            {
                questions = new List<Question>(),
                newQuestions = new List<Question>(),
                questionObject = card,
                timeText = new TextMeshProUGUI(),
                rightText = new TextMeshProUGUI(),
                timeHolder = new GameObject("Time"),
                plusOne = new GameObject("PlusOne", new TextMeshProUGUI(), new Animator())
            }),
            HourglassObject(),
            new GameObject("Main Camera", new Camera())
        };
    }

    static GameObject[] ResultsScene()
    {
        // These are the base values the run's settings are compared with. In the results test, a
        // 30 s start, +1 s and -1.5 s show as x2, x1 and x1.5.
        return new[]
        {
            Manager(new GameManager()),
            new GameObject("Results", new Results
            {
                baseStartingTime = 60,
                baseIncrement = 1,
                baseDecrement = 1,
                questionsPerSecondDisplayer = new TextMeshProUGUI(),
                correctDisplayer = new TextMeshProUGUI(),
                totalDisplayer = new TextMeshProUGUI(),
                startingTimeDisplayer = new TextMeshProUGUI(),
                incrementDisplayer = new TextMeshProUGUI(),
                decrementDisplayer = new TextMeshProUGUI(),
                questionsPerSecondMultiplierDisplayer = new TextMeshProUGUI(),
                correctMultiplierDisplayer = new TextMeshProUGUI(),
                startingTimeMultiplierDisplayer = new TextMeshProUGUI(),
                incrementMultiplierDisplayer = new TextMeshProUGUI(),
                decrementMultiplierDisplayer = new TextMeshProUGUI(),
                totalScoreDisplayer = new TextMeshProUGUI()
            }),
            HourglassObject()
        };
    }

    // The scene transition's animation event calls GameManager.ToNext.
    static GameObject Manager(GameManager manager)
    {
        return new GameObject("GameManager", new Animator { events = { ["next"] = "ToNext" } }, manager);
    }

    static GameObject HourglassObject()
    {
        // The sand moves between its empty and full points. In the hourglass test, a quarter of
        // the time gone puts the lower sand at -1.75, a quarter of the way from -2 to -1, and the
        // upper sand at 0.75.
        return new GameObject("Hourglass", new Hourglass
        {
            lower = new GameObject("Lower sand"),
            lowerEmpty = new Vector2(0, -2),
            lowerFull = new Vector2(0, -1),
            higher = new GameObject("Upper sand"),
            higherEmpty = new Vector2(0, 0),
            higherFull = new Vector2(0, 1),
            particles = new GameObject("Falling sand", new ParticleSystem())
        });
    }
}
