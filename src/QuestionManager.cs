/*
 * Builds a question pool from the selected topics, shows one question at a time and runs a
 * countdown clock. Each answer comes back through QuestionCorrect or QuestionIncorrect. These
 * update the static counts, move the clock by the GameManager increment or decrement, and spawn
 * the next question. Update shows time and score, feeds the hourglass and moves to the next scene
 * at 0, leaving the statics for Results.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class QuestionManager : MonoBehaviour
{
    public float time;
    public float highestTime;
    public static int questionsCorrect;
    public static int totalQuestions;
    public GameObject questionObject;
    public TextMeshProUGUI timeText;
    public TextMeshProUGUI rightText;
    public List<Question> questions;
    /// <summary>
    /// Holds the questions not yet shown in the current cycle. GenerateQuestion draws from it and
    /// refills it from questions once it is empty.
    /// </summary>
    public List<Question> newQuestions;
    public GameObject timeHolder;
    public GameObject plusOne;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < 4; i++)
        {
            // With no topic selected, every topic is loaded.
            if (GameManager.topics[i] || (!GameManager.topics[0] && !GameManager.topics[1] && !GameManager.topics[2] && !GameManager.topics[3]))
            {
                string[] questionInformation = Topics.topics[i].Split(';');
                // Steps six fields at a time, one question per step.
                for (int j = 0; j < questionInformation.Length; j += 6)
                {
                    Question question = new Question();
                    // Substring(2) drops the two spaces that open a topic string, or the carriage
                    // return and line feed left after the previous question's ';'. Each answer
                    // field drops its one leading space.
                    question.question = questionInformation[j].Substring(2, questionInformation[j].Length - 2);
                    question.answer1 = questionInformation[j + 1].Substring(1, questionInformation[j + 1].Length - 1);
                    question.answer2 = questionInformation[j + 2].Substring(1, questionInformation[j + 2].Length - 1);
                    question.answer3 = questionInformation[j + 3].Substring(1, questionInformation[j + 3].Length - 1);
                    question.answer4 = questionInformation[j + 4].Substring(1, questionInformation[j + 4].Length - 1);
                    question.correctAnswer = int.Parse(questionInformation[j + 5].Substring(1, questionInformation[j + 5].Length - 1));
                    questions.Add(question);
                }
            }
        }
        foreach (Question q in questions)
        {
            newQuestions.Add(q);
        }
        // Reset here, as these statics still hold the last round's counts.
        questionsCorrect = 0;
        totalQuestions = 0;
        GenerateQuestion();
        time = GameManager.startingTime;
        highestTime = time;
    }

    // Update is called once per frame
    void Update()
    {
        time -= Time.deltaTime;
        if (time < 0)
        {
            time = 0;
        }
        // Rounds to two decimals, so 12.346 becomes 12.35. At exactly 0, ToString prints "0",
        // hence the override below.
        timeText.text = (Mathf.Round(time * 100) / 100).ToString();
        if (time == 0)
        {
            timeText.text = "0.00";
        }
        rightText.text = string.Format("{0} / {1}", questionsCorrect, totalQuestions);
        if (time <= 0)
        {
            FindFirstObjectByType<GameManager>().TransitionToNext();
        }
        // For example, highestTime 30 and time 12 give 0.6. Raising highestTime on correct answers
        // keeps time at or below it, so the value stays between 0 and 1.
        FindFirstObjectByType<Hourglass>().percentToEnd = (highestTime - time) / highestTime;
    }

    public void GenerateQuestion()
    {
        GameObject currentQuestion = Instantiate(questionObject);
        int selectIndex = Random.Range(0, newQuestions.Count);
        currentQuestion.GetComponent<QuestionUI>().question = newQuestions[selectIndex];
        newQuestions.Remove(newQuestions[selectIndex]);
        // The refill includes the question just shown, so it can be drawn again next.
        if (newQuestions.Count == 0)
        {
            foreach (Question q in questions)
            {
                newQuestions.Add(q);
            }
        }
    }
    
    public void QuestionCorrect()
    {
        // Answers given after time runs out change nothing.
        if (time > 0)
        {
            questionsCorrect++;
            totalQuestions++;
            time += GameManager.increment;
            GameObject currentPlusOne = Instantiate(plusOne, timeHolder.transform);
            currentPlusOne.GetComponent<TextMeshProUGUI>().text = "+1";
            currentPlusOne.GetComponent<Animator>().SetBool("correct", true);
            if (time > highestTime) 
            {
                highestTime = time;
            }
            GenerateQuestion();
        }
            
    }
    
    public void QuestionIncorrect()
    {
        if (time > 0)
        {
            totalQuestions++;
            // Time may drop below 0 here; the next Update clamps it to 0 and ends the round.
            time -= GameManager.decrement;
            GameObject currentPlusOne = Instantiate(plusOne, timeHolder.transform);
            currentPlusOne.GetComponent<TextMeshProUGUI>().text = "X";
            currentPlusOne.GetComponent<Animator>().SetBool("correct", false);
            GenerateQuestion();
        }
            
    }
    
    public IEnumerator DestroyAfterTime(GameObject obj, float time)
    {
        // Waits in scaled time, and runs only when started as a coroutine.
        yield return new WaitForSeconds(time);
        Destroy(obj);
    }
}
