/*
 * Shows the icon for GameManager's Arma3 in the third weapon slot of the menu. BotonesSubirLVL
 * fills Arma3 once a weapon reaches level 1 while two others already have levels. From then on,
 * Armas3 enables the matching image among AA_3, AC_3, AV_3 and PEN_3 and hides the others and
 * Vacio_3. The eleccion flag makes this happen only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambioMenuArmas3 : MonoBehaviour
{
    private GameManager GM;
    
    /// <summary>
    /// Set to true after the first icon is shown, so Armas3 never runs again for this component
    /// unless Start resets it.
    /// </summary>
    private bool eleccion;
    
    void Start()
    {
        GM=GameObject.Find("GameManager").GetComponent<GameManager>();
        eleccion = false;
    }


    public void LateUpdate()
    {
        // While Arma3 is empty, the slot's images keep their scene state.
        if (GM.Arma3 != "")
        {
            if (eleccion == false)
            {
                Armas3();
            }
        }
    }

    private void Armas3()
    {
        // Only the exact strings AXE, VARITA, CUCHILLOS and PENTAGRAMA are handled. Any other
        // value leaves eleccion false and is retried every frame.
        if (GM.Arma3 == "AXE")
        {
            GameObject.Find("AA_3").GetComponent<Image>().enabled = true;
            GameObject.Find("AC_3").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_3").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_3").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_3").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma3 == "VARITA")
        {
            GameObject.Find("AA_3").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_3").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_3").GetComponent<Image>().enabled = true;
            GameObject.Find("PEN_3").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_3").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma3 == "CUCHILLOS")
        {
            GameObject.Find("AA_3").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_3").GetComponent<Image>().enabled = true;
            GameObject.Find("AV_3").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_3").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_3").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma3 == "PENTAGRAMA")
        {
            GameObject.Find("AA_3").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_3").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_3").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_3").GetComponent<Image>().enabled = true;
            GameObject.Find("Vacio_3").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        
        
    }
}
