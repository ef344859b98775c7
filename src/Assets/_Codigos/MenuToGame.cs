/*
 * Loads a scene by name; both methods do the same, so UI buttons can pass different scene names.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuToGame : MonoBehaviour
{
    public void LoadScene(string Juego)
    {
        SceneManager.LoadScene(Juego);
    }
    public void LoadScene2(string Menú)
    {
        SceneManager.LoadScene(Menú);
    }
}
