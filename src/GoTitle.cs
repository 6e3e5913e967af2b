/*
 * Button handler that loads the scene named TitleScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoTitle : MonoBehaviour
{
    public void OnClickGoTitleButton()
    {
        SceneManager.LoadScene("TitleScene");
    }
}
