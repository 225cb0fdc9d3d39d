using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public static float startingTime;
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
        // The modulo wraps the last of three build indices back to 0.
        targetBuildIndex = (SceneManager.GetActiveScene().buildIndex + 1) % 3;
        animator.SetTrigger("next");
    }
    
    public void TransitionToLast()
    {
        // From build index 0 the C# remainder gives -1, which ToNext treats as the quit value.
        targetBuildIndex = (SceneManager.GetActiveScene().buildIndex - 1) % 3;
        animator.SetTrigger("next");
    }
    
    public void TransitionToQuit()
    {
        // -1 is the value ToNext reads as "quit" rather than a scene index.
        targetBuildIndex = -1;
        animator.SetTrigger("next");
    }

    /// <summary>
    /// Acts on the target set by the Transition methods after the "next" animation trigger.
    /// </summary>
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
    /// These are statics, so the values survive the scene load into the quiz. float.Parse throws on
    /// empty or non-numeric text and follows the current culture's decimal separator.
    /// </summary>
    public void UpdateValues()
    {
        startingTime = float.Parse(startingTimeField.text);
        increment = float.Parse(incrementField.text);
        decrement = float.Parse(decrementField.text); 
        topics[0] = topic1Toggle.isOn;
        topics[1] = topic2Toggle.isOn;
        topics[2] = topic3Toggle.isOn;
        topics[3] = topic4Toggle.isOn;
    }
}
