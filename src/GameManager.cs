/*
 * Keeps the quiz settings in static fields so they outlive scene loads, fills them from the
 * settings inputs and toggles in UpdateValues, and runs scene changes. Each Transition method
 * stores a target build index and fires the animator's "next" trigger. ToNext then loads that
 * index, or quits the application when the index is -1. QuestionManager and Results read the
 * statics later, so UpdateValues has to run before the quiz scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static float startingTime;
    /// <summary>
    /// Index i matches Topics.topics[i]. QuestionManager treats all four false the same as all four
    /// true.
    /// </summary>
    public static bool[] topics = {false, false, false, false};
    public static float increment;
    public static float decrement;
    public TMP_InputField startingTimeField;
    public TMP_InputField incrementField;
    public TMP_InputField decrementField;
    public Toggle topic1Toggle;
    public Toggle topic2Toggle;
    public Toggle topic3Toggle;
    public Toggle topic4Toggle;
    static int targetBuildIndex;

    Animator animator;

    void Awake()
    {
        // Only phone players get a fixed 60 frames per second; other platforms keep their default
        // rate.
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Application.targetFrameRate = 60;
        }
    }

    void Start()
    {
        animator = GetComponent<Animator>();
    }

    public void TransitionToNext()
    {
        // Wraps over three scenes, so from build index 2 the next target is 0.
        targetBuildIndex = (SceneManager.GetActiveScene().buildIndex + 1) % 3;
        animator.SetTrigger("next");
    }
    
    public void TransitionToLast()
    {
        // The C# remainder keeps the sign, so from index 0 this gives -1. That is the same value
        // TransitionToQuit stores, and ToNext then quits.
        targetBuildIndex = (SceneManager.GetActiveScene().buildIndex - 1) % 3;
        animator.SetTrigger("next");
    }
    
    public void TransitionToQuit()
    {
        targetBuildIndex = -1;
        animator.SetTrigger("next");
    }

    void ToNext()
    {
        if (targetBuildIndex == -1)
        {
            Application.Quit();
        }
        else
        {
            SceneManager.LoadScene(targetBuildIndex);
        }
    }
    
    /// <summary>
    /// These are statics, so the values survive the scene load into the quiz. A field that is empty or
    /// not a number in the current culture keeps its earlier value, and the rest are still stored.
    /// </summary>
    public void UpdateValues()
    {
        startingTime = float.TryParse(startingTimeField.text, out float parsedStartingTime) ? parsedStartingTime : startingTime;
        increment = float.TryParse(incrementField.text, out float parsedIncrement) ? parsedIncrement : increment;
        decrement = float.TryParse(decrementField.text, out float parsedDecrement) ? parsedDecrement : decrement; 
        topics[0] = topic1Toggle.isOn;
        topics[1] = topic2Toggle.isOn;
        topics[2] = topic3Toggle.isOn;
        topics[3] = topic4Toggle.isOn;
    }
}
