/*
 * Drives Program's Load, Type and Frame the way Main does, then checks scene names, GameManager's
 * static settings, QuestionManager state and the text of Program.Screen. xUnit builds a new
 * instance for each test, so every test starts from a freshly loaded menu. The helpers' fixed 0.01
 * s frames make clock values predictable. Type runs two frames after each line: one that may load
 * a scene and one in which the new scene's scripts start. The property lookups repeat on each use
 * because a scene load replaces every live object.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts and the engine stand-in keep static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class QuizTests
{
    /// <summary>
    /// Every helper frame lasts this long, so each typed line costs 2 * Step of quiz time in the
    /// asserts.
    /// </summary>
    const float Step = 0.01f;

    // Loads the start's scenes and runs the menu's first frame.
    public QuizTests()
    {
        Program.Load();
        Frames(2);
    }

    static void Frames(int count, float deltaTime = Step)
    {
        for (int i = 0; i < count; i++)
        {
            Program.Frame(deltaTime);
        }
    }

    // Each line is handled as a typed line, then frames run until a scene it loads has run its first.
    static void Type(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Type(line);
            Frames(2);
        }
    }

    static string Scene => SceneManager.GetActiveScene().name;
    static QuestionManager Quiz => MonoBehaviour.FindFirstObjectByType<QuestionManager>();
    static QuestionUI Card => Program.Card();

    static void Play(string time, string increment, string decrement, params int[] topics)
    {
        Type("time " + time, "increment " + increment, "decrement " + decrement);
        // Each topic line flips a toggle, and the menu's reload has reset every toggle to
        // unticked.
        Type(topics.Select(t => "topic " + t).ToArray());
        Type("play");
    }

    [Fact]
    public void SettingsOpenTheQuizWithTheTickedTopics()
    {
        Play("20", "2", "3", 2, 4);
        Assert.Equal("Quiz", Scene);
        Assert.Equal((20f, 2f, 3f), (GameManager.startingTime, GameManager.increment, GameManager.decrement));
        Assert.Equal(50, Quiz.questions.Count);
        // With topics 2 and 4 ticked, topic 2's 25 questions come first and topic 4's begin at
        // index 25.
        Assert.Equal("What year was the Declaration of Independence signed?", Quiz.questions[0].question);
        Assert.Equal("How many continents are there?", Quiz.questions[25].question);
        Assert.InRange(Quiz.time, 19.9f, 20f);
        Assert.Contains("Question 1:", Program.Screen());
        Assert.Contains("0 / 0", Program.Screen());

        Type("back");
        Play("20", "2", "3");
        // With no topic ticked, all 100 questions are loaded.
        Assert.Equal(100, Quiz.questions.Count);

        // Empty fields keep their earlier values, and the rest are still stored.
        Type("back", "increment 5", "topic 3", "play");
        Assert.Equal("Quiz", Scene);
        Assert.Equal((20f, 5f, 3f), (GameManager.startingTime, GameManager.increment, GameManager.decrement));
        Assert.Equal(25, Quiz.questions.Count);
    }

    [Fact]
    public void AnswersCountMoveTheClockAndBringTheNextCard()
    {
        Play("20", "2", "3");
        QuestionUI first = Card;
        float time = Quiz.time;
        Type(first.question.correctAnswer.ToString());
        // A right answer adds 2 s, less the two 0.01 s frames that Type runs.
        Assert.Equal(time + 2 - 2 * Step, Quiz.time, 3);
        Assert.Contains("1 / 1   +1", Program.Screen());
        Assert.Contains("Question 2:", Program.Screen());
        Assert.DoesNotContain(first.gameObject, Engine.objects);

        time = Quiz.time;
        // correctAnswer % 4 + 1 is always a different answer: 4 gives 1 and 1 gives 2.
        Type((Card.question.correctAnswer % 4 + 1).ToString());
        Assert.Equal(time - 3 - 2 * Step, Quiz.time, 3);
        Assert.Contains("1 / 2   X", Program.Screen());
        Assert.Single(Engine.objects, o => o.GetComponent<QuestionUI>() != null);
    }

    [Fact]
    public void TheClockRunsDownToTheResults()
    {
        Play("1", "1", "1");
        QuestionManager quiz = Quiz;
        QuestionUI card = Card;
        Frames(1, 0.123f);
        // 1 s less one 0.01 s quiz frame and 0.123 s is 0.867, shown as 0.87.
        Assert.Equal("0.87", quiz.timeText.text);
        // A 5 s frame overshoots zero. The text stops at 0.00, and Results loads at the end of
        // that same frame.
        Frames(1, 5);
        Assert.Equal("0.00", quiz.timeText.text);
        Assert.Equal("Results", Scene);

        // The card from the finished quiz is answered late; both counts stay at 0 and the time
        // stays at 0.
        card.ReportQuestionResult(card.question.correctAnswer);
        Assert.Equal((0, 0), (QuestionManager.questionsCorrect, QuestionManager.totalQuestions));
        Assert.Equal(0, quiz.time);
    }

    [Fact]
    public void TheHourglassFollowsThePeakTime()
    {
        Hourglass hourglass = MonoBehaviour.FindFirstObjectByType<Hourglass>();
        Assert.False(hourglass.particles.GetComponent<ParticleSystem>().isPlaying);
        Play("20", "10", "1");
        hourglass = MonoBehaviour.FindFirstObjectByType<Hourglass>();
        Assert.True(hourglass.particles.GetComponent<ParticleSystem>().isPlaying);
        // Together with the earlier Step this makes 5 s of 20, a quarter: the lower sand is at -2
        // + 0.25 = -1.75 and the upper at 1 - 0.25 = 0.75.
        Frames(1, 5 - Step);
        Assert.Equal(-1.75f, hourglass.lower.transform.localPosition.y, 3);
        Assert.Equal(0.75f, hourglass.higher.transform.localPosition.y, 3);

        Type(Card.question.correctAnswer.ToString());
        // The peak is the 15 s that were left plus the 10 s increment.
        Assert.Equal(25, Quiz.highestTime, 3);
        Assert.Equal((Quiz.highestTime - Quiz.time) / Quiz.highestTime, hourglass.percentToEnd);
        // Just after the peak almost no time has gone, so the lower sand is back at its empty
        // point.
        Assert.Equal(-2f, hourglass.lower.transform.localPosition.y, 2);
    }

    [Fact]
    public void ResultsScoreAKnownRun()
    {
        Play("30", "1", "1.5");
        for (int i = 0; i < 15; i++)
        {
            int right = Card.question.correctAnswer;
            // The first 12 answers are right and the last 3 are wrong.
            Type((i < 12 ? right : right % 4 + 1).ToString());
        }
        // The 60 s frame runs the clock out and loads Results; the next frame starts its scripts.
        Frames(1, 60);
        Frames(1);
        Assert.Equal("Results", Scene);
        string screen = Program.Screen();
        // The clock ran 30 + 12 × 1 − 3 × 1.5 = 37.5 s in all, and 15 answers over that time is
        // 0.4 per second.
        foreach (string shown in new[] { "0.4  0.4 x 100", "12 of 15  80%", "30  x2", "+1s  x1", "-1.5s  x1.5", "96 points" })
        {
            Assert.Contains(shown, screen);
        }
    }

    [Fact]
    public void ScenesFollowTheBuildOrder()
    {
        Play("20", "1", "1");
        Type("next");
        Assert.Equal("Results", Scene);
        Type("back");
        Assert.Equal("Quiz", Scene);
        Type("next", "next");
        Assert.Equal("Menu", Scene);
        Type("back");
        Assert.True(Engine.quit);

        // Quitting stopped the engine, so the menu is loaded again before the quit command is
        // tried.
        Program.Load();
        Frames(2);
        Type("quit");
        Assert.True(Engine.quit);
    }

    [Fact]
    public void EachQuestionComesOnceBeforeTheQuizRepeats()
    {
        // A 1000 s clock cannot run out during 25 answers. Topic 3 alone gives 25 questions, and 1
        // is typed whether it is right or wrong.
        Play("1000", "1", "1", 3);
        List<Question> shown = new List<Question>();
        for (int i = 0; i < 25; i++)
        {
            shown.Add(Card.question);
            Type("1");
        }
        Assert.Equal(Quiz.questions.OrderBy(q => q.question), shown.Distinct().OrderBy(q => q.question));
        // Once all 25 have appeared, the test expects newQuestions to hold every question except
        // the one on the current card.
        Assert.Equal(25, Quiz.newQuestions.Count + 1);
    }

    [Fact]
    public void EveryQuestionParsesIntoItsFields()
    {
        Play("20", "1", "1");
        Question first = Quiz.questions[0];
        Question last = Quiz.questions[99];
        Assert.Equal(("What does SQL stand for?", "Structured Query Language", "Sequential Query Language", 1),
            (first.question, first.answer1, first.answer4, first.correctAnswer));
        Assert.Equal(("What continent is the U.S in?", "North America", "Asia", 1), (last.question, last.answer1, last.answer4, last.correctAnswer));
        foreach (Question q in Quiz.questions)
        {
            // Some answers have a second space in the data, after the one that is cut.
            Assert.Matches(@"^\S.*\?$", q.question);
            Assert.All(new[] { q.answer1, q.answer2, q.answer3, q.answer4 }, a => Assert.Matches(@"^[^\r\n]+$", a));
            Assert.InRange(q.correctAnswer, 1, 4);
        }
        // Reads the correct answer of three chosen questions through their 1-based correctAnswer.
        string[] keys = Quiz.questions.Where(q => q.question.StartsWith("Which president served 3") || q.question.StartsWith("What year was the Statue")
            || q.question.StartsWith("What is the term for a tied score in chess")).Select(q => new[] { q.answer1, q.answer2, q.answer3, q.answer4 }[q.correctAnswer - 1]).ToArray();
        Assert.Equal(new[] { "Franklin D. Roosevelt", "1886", "Draw" }, keys);
    }
}
