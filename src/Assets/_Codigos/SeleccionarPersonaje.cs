/*
 * Character-select buttons: each stores a weapon name under PlayerPrefs key "PE" and hides the
 * object named ElegirPersonaje; the names match the strings the stats panels switch on.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SeleccionarPersonaje : MonoBehaviour
{
    public string ElegirPersonaje;

    public void PersonajeHacha(string Juego)
    {
        PlayerPrefs.SetString("PE", "AXE");
        // The panel is found by name on each press, so it must still be active when a button is
        // used.
        GameObject.Find("ElegirPersonaje").SetActive(false);
    }
    public void PersonajeCuchillos(string Juego)
    {
        PlayerPrefs.SetString("PE", "CUCHILLOS");
        GameObject.Find("ElegirPersonaje").SetActive(false);
    }
    public void PersonajeVarita(string Juego)
    {
        PlayerPrefs.SetString("PE", "VARITA");
        GameObject.Find("ElegirPersonaje").SetActive(false);
    }
    public void PersonajePentagrama(string Juego)
    {
        PlayerPrefs.SetString("PE", "PENTAGRAMA");
        GameObject.Find("ElegirPersonaje").SetActive(false);
    }
}
