/*
 * Quits the application while Escape is held.
 */
using UnityEngine;

public class GameEnd : MonoBehaviour
{
    void Update()
    {
        if(Input.GetKey(KeyCode.Escape)) //ゲームを終了するメソッド
        {
            Application.Quit();
        }
    }
}
