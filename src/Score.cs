/*
 * Recomputes the static score every frame from shots fired, remaining HP, the kills of three
 * enemies and whole elapsed seconds. The result is multiplied by the player's noScore value and
 * clamped at zero.
 */
using UnityEngine;

public class Score : MonoBehaviour
{
    int enemyDes;

    public Player player;
    public Enemy enemy1;
    public Enemy enemy2;
    public Enemy enemy3;

    float timer;

    public static int score;

    public static int getscore()
    {
        return score;
    }

    void Start()
    {
        timer = 0;
    }

    void Update()
    {
        Debug.Log(score);
        timer += Time.deltaTime; //時間を計測

        enemyDes = enemy1.eneDes + enemy2.eneDes + enemy3.eneDes;

        // Example: 10 shots, 2 HP, 3 kills and 60 seconds give -1000+2000+1500-300 = 2200.
        score = (player.bulCount * -100 + player.playerHP * 1000 + enemyDes * 500-(int)timer*5)*player.noScore;
        if(score <= 0)
        {
            score = 0;
        }
    }
}
