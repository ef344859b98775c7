/*
 * Shows the icon for GameManager's Arma2 in the second weapon slot of the menu. BotonesSubirLVL
 * writes Arma2 when a second weapon is picked. Once Arma2 is non-empty, Armas2 enables the one
 * matching image among AA_2, AC_2, AV_2 and PEN_2 and hides the others and the Vacio_2
 * placeholder. The eleccion flag then stops any further updates.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambioMenuArmas2 : MonoBehaviour
{
    private GameManager GM;
    
    /// <summary>
    /// Set to true once an icon is shown; after that, changes to Arma2 are ignored until Start runs
    /// again.
    /// </summary>
    private bool eleccion;
    
    void Start()
    {
        GM=GameObject.Find("GameManager").GetComponent<GameManager>();
        eleccion = false;
    }


    public void LateUpdate()
    {
        // While Arma2 is empty, the Vacio_2 placeholder keeps whatever visibility the scene set.
        if (GM.Arma2 != "")
        {
            if (eleccion == false)
            {
                Armas2();
            }
        }
       
    }

    private void Armas2()
    {
        // AXE is the name the hacha button writes, and it maps to AA_2. A name matching no branch
        // leaves eleccion false and is checked again next frame.
        if (GM.Arma2 == "AXE")
        {
            GameObject.Find("AA_2").GetComponent<Image>().enabled = true;
            GameObject.Find("AC_2").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_2").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_2").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_2").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma2 == "VARITA")
        {
            GameObject.Find("AA_2").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_2").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_2").GetComponent<Image>().enabled = true;
            GameObject.Find("PEN_2").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_2").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma2 == "CUCHILLOS")
        {
            GameObject.Find("AA_2").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_2").GetComponent<Image>().enabled = true;
            GameObject.Find("AV_2").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_2").GetComponent<Image>().enabled = false;
            GameObject.Find("Vacio_2").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
        else if (GM.Arma2 == "PENTAGRAMA")
        {
            GameObject.Find("AA_2").GetComponent<Image>().enabled = false;
            GameObject.Find("AC_2").GetComponent<Image>().enabled = false;
            GameObject.Find("AV_2").GetComponent<Image>().enabled = false;
            GameObject.Find("PEN_2").GetComponent<Image>().enabled = true;
            GameObject.Find("Vacio_2").GetComponent<Image>().enabled = false;
            eleccion = true;
        }
    }
}
