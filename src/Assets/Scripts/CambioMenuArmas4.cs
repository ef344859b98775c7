/*
 * Shows the icon for GameManager's Arma4 in the fourth weapon slot of the menu. BotonesSubirLVL
 * fills Arma4 with the last of the four weapons to reach level 1. Armas4 then enables the matching
 * image among AA_4, AC_4, AV_4 and PEN_4 and hides the other three and the Vacio_4 placeholder.
 * The eleccion flag makes this a one-time update.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambioMenuArmas4 : MonoBehaviour
{
    private GameManager GM;
    
    /// <summary>
    /// Becomes true after the first icon is shown, so later writes to Arma4 do not change the slot
    /// until Start runs again.
    /// </summary>
    private bool eleccion;
    
    void Start()
    {
        GM=GameObject.Find("GameManager").GetComponent<GameManager>();
        eleccion = false;
    }


    public void LateUpdate()
    {
        // While Arma4 is empty, Vacio_4 and the icons keep whatever state the scene gave them.
        if (GM.Arma4 != "")
        {
            if (eleccion == false)
            {
                Armas4();
            }
        }
       
    }

    private void Armas4()
    {
        // An unrecognised name matches no branch, leaves eleccion false, and is tried again each
        // frame.
        if (GM.Arma4 == "AXE")
        {
            GameObject.Find("AA_4").GetComponent<Image>().enabled = true;
            GameObject.Find("AC_4").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_4").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_4").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_4").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma4 == "VARITA")
        {
            GameObject.Find("AA_4").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_4").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_4").GetComponent<Image>().enabled = true;
            GameObject.Find("PEN_4").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_4").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma4  == "CUCHILLOS")
        {
            GameObject.Find("AA_4").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_4").GetComponent<Image>().enabled = true;
            GameObject.Find("AV_4").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_4").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_4").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma4 == "PENTAGRAMA")
        {
            GameObject.Find("AA_4").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_4").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_4").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_4").GetComponent<Image>().enabled = true;
            GameObject.Find("Vacio_4").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
    }
}
