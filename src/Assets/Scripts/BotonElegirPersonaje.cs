/*
 * Switches between a choose-character button and its menu. Start caches both objects and hides the
 * menu, and ElegirPersonaje shows the menu and hides the button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BotonElegirPersonaje : MonoBehaviour
{
    GameObject MenuElegirPerso;
    GameObject BotonElegir;
    private void Start()
    {
        MenuElegirPerso = GameObject.Find("ElegirPersonaje");
        MenuElegirPerso.SetActive(false);
        BotonElegir = GameObject.Find("Boton");
        BotonElegir.SetActive(true);
    }
    public void ElegirPersonaje(string Juego)
    {
        MenuElegirPerso.SetActive(true);
        BotonElegir.SetActive(false);
    }
}
