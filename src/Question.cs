/// <summary>
/// One quiz question: its text, four answers and the 1-based number of the correct one.
/// </summary>
[System.Serializable]
public class Question
{
    public string question;
    public string answer1;
    public string answer2;
    public string answer3;
    public string answer4;
    public int correctAnswer;
}
