/*
 * Picks a message from the static score when the scene starts and shows it. The bands are 3550 and
 * up, 3200, 2700, 2000, 1500 and below, so every score gets a message.
 */
using UnityEngine;
using TMPro;

public class ScoreMessage : MonoBehaviour
{
    public TextMeshProUGUI scoreText;
    int score;

    string Message;

    void Start()
    {
          
            score = Score.getscore();
            if (score >= 3550)
            {
                Message = "DebugMoveMode:press-15oc:Move-4ert";
            }
            else if (score >= 3200 && score<3550)
            {
                Message = "凄過ぎ...スコア3550↑でおまけコマンド";
            }
        
            else if (score >= 2700 && score < 3200)
            {
                Message = "天才";
            }
            else if (score >= 2000 && score < 2700)
            {
                Message = "すごい！(qと9同時押しでやり直しが出来ます)";
            }
            else if (score >= 1500 && score < 2000)
            {
                Message = "ちょっとすごい";
            }
            else if (score < 1500)
            {
                Message = "Goal!";
            }
            // Message holds no placeholders, so Format returns it unchanged.
            scoreText.text = string.Format(Message);
        
    }
}
