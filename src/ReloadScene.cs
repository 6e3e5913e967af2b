/*
 * Reloads the current scene by its name while Q and 9 are both held.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ReloadScene : MonoBehaviour
{
    //　「Qキーと9キーが同時に押されたら再開」を実行する
    void Update()
    {
        if (Input.GetKey("q") && Input.GetKey("9"))
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
