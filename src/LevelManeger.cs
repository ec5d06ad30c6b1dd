/*
 * Loads a scene by name or quits the application when its public methods are called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelManeger : MonoBehaviour
{

    public void loadLevel(string level)
    {
        SceneManager.LoadScene(level);
    }
    public void salir()
    {
        Application.Quit();
    }
}
