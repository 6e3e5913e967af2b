/*
 * Shows the final static score as Score:N when the scene starts.
 */
using UnityEngine;
using TMPro;

public class ScoreText : MonoBehaviour
{
    public TextMeshProUGUI scoreText;
    int score;
    public static int scoreHigh;

    void Start()
    {
        score = Score.getscore();
        scoreText.text = string.Format("Score:{0}", score);
    }
}
