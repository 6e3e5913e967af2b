/*
 * Button handler that loads the scene named Main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoMain : MonoBehaviour
{
    public void OnClickGoMainButton()
    {
        SceneManager.LoadScene("Main");
    }
}
