/*
 * Scores a finished round once, in Start, from the statics left by QuestionManager and
 * GameManager. The answer rate and accuracy come from the round itself. Three multipliers compare
 * the chosen settings with base values. Their product gives totalScore, and every value is written
 * to its label.
 */
using UnityEngine;
using TMPro;

public class Results : MonoBehaviour
{
    public float baseQuestionsPerSecond;
    public float questionsPerSecondClamp = 10;
    /// <summary>
    /// A setting equal to its base value gives a multiplier of 1.
    /// </summary>
    public float baseStartingTime;
    public float startingTimeClamp = 10;
    public float baseIncrement;
    public float incrementClamp = 10;
    public float baseDecrement;
    public float decrementClamp = 10;
    public TextMeshProUGUI questionsPerSecondDisplayer;
    public TextMeshProUGUI correctDisplayer;
    public TextMeshProUGUI totalDisplayer;
    public TextMeshProUGUI startingTimeDisplayer;
    public TextMeshProUGUI incrementDisplayer;
    public TextMeshProUGUI decrementDisplayer;
    public TextMeshProUGUI questionsPerSecondMultiplierDisplayer;
    public TextMeshProUGUI correctMultiplierDisplayer;
    public TextMeshProUGUI startingTimeMultiplierDisplayer;
    public TextMeshProUGUI incrementMultiplierDisplayer;
    public TextMeshProUGUI decrementMultiplierDisplayer;
    public TextMeshProUGUI totalScoreDisplayer;

    float questionsPerSecond;
    float correctMultiplier;
    float startingTimeMultiplier;
    float incrementMultiplier;
    float decrementMultiplier;
    float totalScore;

    // Start is called before the first frame update
    void Start()
    {
        // The int is promoted to float before dividing. For example, 12 correct in 60 s gives 0.2,
        // rounded to one decimal. A starting time of 0 gives 0 rather than the NaN of 0/0.
        questionsPerSecond = GameManager.startingTime == 0 ? 0 : Mathf.Round(QuestionManager.questionsCorrect / GameManager.startingTime * 10) / 10;
        // The float cast avoids integer division, which would give only 0 or 1. With no questions
        // answered, the multiplier is 0 rather than the NaN of 0/0.
        correctMultiplier = QuestionManager.totalQuestions == 0 ? 0 : Mathf.Round(QuestionManager.questionsCorrect / (float)QuestionManager.totalQuestions * 100) / 100;
        // Less starting time scores more: a base of 60 with a start of 30 s gives 2.0, capped at
        // startingTimeClamp. With a positive base, a start of 0 divides to infinity, which the
        // clamp turns into the cap.
        startingTimeMultiplier = Mathf.Clamp(Mathf.Round(baseStartingTime / GameManager.startingTime * 10) / 10, 0, startingTimeClamp);
        // Smaller time bonuses score more in the same way: a base of 2 with +1 s gives 2.0.
        incrementMultiplier = Mathf.Clamp(Mathf.Round(baseIncrement / GameManager.increment * 10) / 10, 0, incrementClamp);
        // The ratio is reversed because a larger penalty is harder: -4 s against a base of 2 gives
        // 2.0.
        decrementMultiplier = Mathf.Clamp(Mathf.Round(GameManager.decrement / baseDecrement * 10) / 10, 0, decrementClamp);
        // For example, 0.2 x 100 x 0.8 x 2 x 1 x 1 gives 32 points. Any multiplier at 0 makes the
        // total 0.
        totalScore = Mathf.Round(questionsPerSecond * 100 * correctMultiplier * startingTimeMultiplier * incrementMultiplier * decrementMultiplier);
        questionsPerSecondDisplayer.text = questionsPerSecond.ToString();
        correctDisplayer.text = QuestionManager.questionsCorrect.ToString();
        totalDisplayer.text = QuestionManager.totalQuestions.ToString();
        startingTimeDisplayer.text = GameManager.startingTime.ToString();
        incrementDisplayer.text = string.Format("+{0}s", GameManager.increment);
        decrementDisplayer.text = string.Format("-{0}s", GameManager.decrement);
        questionsPerSecondMultiplierDisplayer.text = string.Format("{0} x 100", questionsPerSecond);
        // Accuracy is stored as a fraction, so 0.75 shows as 75%.
        correctMultiplierDisplayer.text = string.Format("{0}%", correctMultiplier * 100);
        startingTimeMultiplierDisplayer.text = string.Format("x{0}", startingTimeMultiplier);
        incrementMultiplierDisplayer.text = string.Format("x{0}", incrementMultiplier);
        decrementMultiplierDisplayer.text = string.Format("x{0}", decrementMultiplier);
        totalScoreDisplayer.text = string.Format("{0} points", totalScore);
    }
}
