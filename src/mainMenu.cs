using System.Collections; //load to different scenes upon button commands
using UnityEngine;
using UnityEngine.SceneManagement;

public class mainMenu : MonoBehaviour
{
    /// <summary>
    /// Build index 1 is the game scene.
    /// </summary>
    public void PlayGame()
    {
        SceneManager.LoadScene(1);
    }

    /// <summary>
    /// Application.Quit has no effect in the editor.
    /// </summary>
    public void QuitGame ()
    {
        Application.Quit();
    }
}
