using System.Collections; //load to different scenes upon button commands
using UnityEngine;
using UnityEngine.SceneManagement;

public class gameOver : MonoBehaviour
{
    /// <summary>
    /// Build index 0 is the menu scene.
    /// </summary>
    public void menu()
    {
        SceneManager.LoadScene(0); //menu scene
    }
}
