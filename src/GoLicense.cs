/*
 * Button handler that loads the scene named LicenseScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GoLicense : MonoBehaviour
{
    public void OnClickGoLicenseSceneButton()
    {
        SceneManager.LoadScene("LicenseScene");
    }
}
