/*
 * Shows the icon for GameManager's Arma1 in the first weapon slot of the menu. Once Arma1 is
 * non-empty, LateUpdate calls Armas1. Armas1 enables the one matching image among AA_1, AC_1, AV_1
 * and PEN_1 and hides the other three and the Vacio_1 placeholder. The eleccion flag makes this a
 * one-time update.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambioMenuArmas1 : MonoBehaviour
{
    private GameManager GM;

    /// <summary>
    /// Set to true once an icon is shown, so later changes to Arma1 are not reflected until Start
    /// runs again.
    /// </summary>
    private bool eleccion;
    
    void Start()
    {
        GM=GameObject.Find("GameManager").GetComponent<GameManager>();
        eleccion = false;
    }


    public void LateUpdate()
    {
        // While Arma1 is empty, the images keep whatever state the scene gave them.
        if (GM.Arma1 != "")
        {
            if (eleccion == false)
            {
                Armas1();
            }
        }
      
       
    }

    private void Armas1()
    {
        // Any value other than the four names matches no branch, leaves eleccion false, and is
        // tried again every frame.
        if (GM.Arma1 == "AXE")
        {
            GameObject.Find("AA_1").GetComponent<Image>().enabled = true;
            GameObject.Find("AC_1").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_1").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_1").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_1").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma1 == "VARITA")
        {
            GameObject.Find("AA_1").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_1").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_1").GetComponent<Image>().enabled = true;
            GameObject.Find("PEN_1").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_1").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma1 == "CUCHILLOS")
        {
            GameObject.Find("AA_1").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_1").GetComponent<Image>().enabled = true;
            GameObject.Find("AV_1").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_1").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_1").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma1 == "PENTAGRAMA")
        {
            GameObject.Find("AA_1").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_1").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_1").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_1").GetComponent<Image>().enabled = true;
            GameObject.Find("Vacio_1").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
    }
}
