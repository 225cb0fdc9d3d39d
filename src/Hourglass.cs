/*
 * Slides two child objects between their empty and full local positions by percentToEnd, which
 * QuestionManager sets each frame, with the upper one moving the opposite way.
 */
using UnityEngine;

public class Hourglass : MonoBehaviour
{
    public GameObject lower;
    public Vector2 lowerEmpty;
    public Vector2 lowerFull;

    public GameObject higher;
    public Vector2 higherEmpty;
    public Vector2 higherFull;

    public float percentToEnd;
    public GameObject particles;

    void Start()
    {
        // Outside the Quiz scene the falling particles are stopped.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name != "Quiz")
        {
            particles.GetComponent<ParticleSystem>().Stop();
        }
    }

    void Update()
    {
        lower.transform.localPosition = Vector2.Lerp(lowerEmpty, lowerFull, percentToEnd);
        higher.transform.localPosition = Vector2.Lerp(higherEmpty, higherFull, 1 - percentToEnd);
    }
}
