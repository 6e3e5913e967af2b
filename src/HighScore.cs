/*
 * On start, shows the stored high score, then replaces it in PlayerPrefs and on screen if the
 * latest static score is larger. Pressing 0 wipes every saved preference.
 */
using UnityEngine;
using TMPro;

public class HighScore : MonoBehaviour
{
    public TextMeshProUGUI highScoreText;
    string key = "HIGH SCORE";
    int score;
    int highScore;

    private void Start()
    {
        //PlayerPrefs に保存されている HIGH SCORE を読み込む
        highScore = PlayerPrefs.GetInt(key, 0);
        // With the default of 0, the first run shows 0 and any positive score becomes the record.
        highScoreText.text = "HighScore: " + highScore;

        score = Score.getscore();
        //Scoreの値が HIGH SCORE より大きかったら、
        //HIGH SCORE を更新し、PlayerPrefsに記録する。
        if ( score > highScore)
        {
            highScore = score;
            PlayerPrefs.SetInt(key, highScore);
            highScoreText.text = "HighScore: " + highScore;
        }

        Debug.Log(score);
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            // This deletes all saved keys, not just the high score; the on-screen text keeps its
            // old value.
            PlayerPrefs.DeleteAll();
        }
     

    }
}
