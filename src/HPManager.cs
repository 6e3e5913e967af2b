/*
 * Copies the player's HP into the on-screen text every frame, clamping negative values to zero so
 * the display never goes below 0.
 */
using UnityEngine;
using TMPro;

public class HPManager : MonoBehaviour
{
    public Player player;
    public TextMeshProUGUI HPtext;
    public int HPremain;

    // Update is called once per frame
    void Update()
    {
        HPremain = player.playerHP;
        if (HPremain < 0)
        {
            HPremain = 0;
            HPtext.text = "HP:" + HPremain;
        }
        else
        HPtext.text = "HP:" + HPremain;
    }
}
