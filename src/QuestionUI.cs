/*
 * Shows one question and its four answers on its own canvas and reports the player's choice to
 * QuestionManager. It then plays the "out" animation, and DestroyQuestion removes the object.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public class QuestionUI : MonoBehaviour
{
    public TextMeshProUGUI numberText;
    public TextMeshProUGUI questionText;
    public TextMeshProUGUI answer1Text;
    public TextMeshProUGUI answer2Text;
    public TextMeshProUGUI answer3Text;
    public TextMeshProUGUI answer4Text;
    public Question question;
    QuestionManager questionManager;
    Animator anim;
    
    // Start is called before the first frame update
    void Start()
    {
        questionManager = FindFirstObjectByType<QuestionManager>();
        anim = GetComponent<Animator>();
        GetComponent<Canvas>().worldCamera = Camera.main;
        // Start runs after QuestionManager has counted the previous answer, so this shows the
        // number of the new question.
        numberText.text = string.Format("Question {0}:", QuestionManager.totalQuestions + 1);
        questionText.text = question.question;
        answer1Text.text = question.answer1;
        answer2Text.text = question.answer2;
        answer3Text.text = question.answer3;
        answer4Text.text = question.answer4;
    }

    public void ReportQuestionResult(int choice)
    {
        // The choice is compared as is, so it must follow the 1-to-4 numbering of the topic data.
        if (choice == question.correctAnswer)
        {
            questionManager.QuestionCorrect();
        }
        else
        {
            questionManager.QuestionIncorrect();
        }
        
        anim.SetTrigger("out");
    }

    public void DestroyQuestion()
    {
        Destroy(gameObject);
    }
}
