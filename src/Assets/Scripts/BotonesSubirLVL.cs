/*
 * Handles the four weapon buttons of the level-up menu. Each Tocar method runs only while the
 * pause menu is open and no upgrade choice is pending. It raises one weapon's level in
 * GameManager, caps it at 4, and can write that weapon's name into the first free slot from Arma2
 * to Arma4. Start shows all four button images. LateUpdate then hides the image of any weapon that
 * has reached level 4. The CambioMenuArmas scripts read the slot names written here to pick their
 * icons.
 */
using UnityEngine;
using UnityEngine.UI;




public class BotonesSubirLVL : MonoBehaviour
{
    /// <summary>
    /// Both references come from the object named GameManager, so Start must fill them before
    /// LateUpdate or any Tocar call runs.
    /// </summary>
    private GameManager GM;
    private MenuPausa MP;
    void Start()
    {
        // GameObject.Find only finds active objects, so GameManager and the four BT_ buttons must
        // be active when Start runs.
        MP = GameObject.Find("GameManager").GetComponent<MenuPausa>();
        GM=GameObject.Find("GameManager").GetComponent<GameManager>();
        GameObject.Find("BT_AA_1").GetComponent<Image>().enabled = true;
        GameObject.Find("BT_AC_1").GetComponent<Image>().enabled = true;
        GameObject.Find("BT_AV_1").GetComponent<Image>().enabled = true;
        GameObject.Find("BT_PEN_1").GetComponent <Image>().enabled = true;
    }

    /// <summary>
    /// Runs every frame after Update and only ever hides images, so a hidden button stays hidden
    /// until Start runs again. Note that BT_AA_1 follows AH_Nivel.
    /// </summary>
    private void LateUpdate()
    {
        if (GM.AC_Nivel == 4)
        {
            GameObject.Find("BT_AC_1").GetComponent<Image>().enabled = false;
        }
        if (GM.AV_Nivel == 4)
        {
            GameObject.Find("BT_AV_1").GetComponent<Image>().enabled = false;
        }
        if (GM.Pentagrama_Nivel == 4)
        {
            GameObject.Find("BT_PEN_1").GetComponent<Image>().enabled = false;
        }
        if (GM.AH_Nivel == 4)
        {
            GameObject.Find("BT_AA_1").GetComponent<Image>().enabled = false;
        }
    }

    public void TocarVarita()
    {
        // If the menu is closed or EleccionMejora is set, the press changes nothing, not even
        // Subida_Nivel.
        if (MP.InMenu == true && MP.EleccionMejora == false)
        {
            GM.AV_Nivel = GM.AV_Nivel + 1;
            // Keeps the level at the cap. A press at level 4 gives 5, which is set back to 4, and
            // the slot checks below still run.
            if (GM.AV_Nivel >= 5)
            {
                GM.AV_Nivel = 4;
            }
            // Arma2 takes this weapon whenever Arma2 is empty and Arma1 holds anything other than
            // VARITA.
            if (GM.Arma1 != "VARITA" && GM.Arma2 == "")
            {
                GM.Arma2 = "VARITA";
            }
            // Applies only when this weapon has just reached level 1. Arma3 takes it when exactly
            // two of the other three weapons already have a level. For example, with AH 2,
            // Pentagrama 1 and AC 0, AV going from 0 to 1 matches the first alternative and sets
            // Arma3 to VARITA.
            if (GM.Arma2 != "" && GM.Arma3 == "" && GM.AV_Nivel == 1)
            {
                if ((GM.AH_Nivel != 0 && GM.AC_Nivel == 0 && GM.Pentagrama_Nivel != 0)||
                    (GM.AH_Nivel == 0 && GM.AC_Nivel != 0 && GM.Pentagrama_Nivel != 0)||
                    (GM.AH_Nivel != 0 && GM.AC_Nivel != 0 && GM.Pentagrama_Nivel == 0))
                {
                    GM.Arma3 = "VARITA";
                }
                
            }
            // Arma4 takes the weapon at level 1 only when all three other weapons already have a
            // level.
            if (GM.Arma3 != "" && GM.Arma4 == "" && GM.AV_Nivel == 1 &&
                GM.AH_Nivel != 0 && GM.Pentagrama_Nivel != 0 && GM.AC_Nivel != 0)
            {
                GM.Arma4 = "VARITA";
            }
            GM.Subida_Nivel = false;
        }
    }

    /// <summary>
    /// Same steps as TocarVarita, using AC_Nivel and the name CUCHILLOS. The levels checked against
    /// it are AH, AV and Pentagrama.
    /// </summary>
    public void TocarCuchillos()
    {
        if (MP.InMenu == true && MP.EleccionMejora == false)
        {
            GM.AC_Nivel = GM.AC_Nivel + 1;
            if (GM.AC_Nivel >= 5)
            {
                GM.AC_Nivel = 4;
            }
            if (GM.Arma1 != "CUCHILLOS" && GM.Arma2 == "")
            {
                GM.Arma2 = "CUCHILLOS";
            }
            if (GM.Arma2 != "" && GM.Arma3 == "" && GM.AC_Nivel == 1 )
            {
                if ((GM.AH_Nivel != 0 && GM.AV_Nivel == 0 && GM.Pentagrama_Nivel != 0)||
                    (GM.AH_Nivel == 0 && GM.AV_Nivel != 0 && GM.Pentagrama_Nivel != 0) ||
                    (GM.AH_Nivel != 0 && GM.AV_Nivel != 0 && GM.Pentagrama_Nivel == 0))
                {
                    GM.Arma3 = "CUCHILLOS";
                }
                
            }
            if (GM.Arma3 != "" && GM.Arma4 == "" && GM.AC_Nivel == 1 && 
                GM.AH_Nivel != 0 && GM.Pentagrama_Nivel != 0 && GM.AV_Nivel != 0)
            {
                GM.Arma4 = "CUCHILLOS";
            }
            GM.Subida_Nivel = false;
        }
    }

    /// <summary>
    /// Same steps for AH_Nivel; the slots store this weapon as AXE.
    /// </summary>
    public void TocarHacha()
    {
        if (MP.InMenu == true && MP.EleccionMejora == false)
        {
            GM.AH_Nivel = GM.AH_Nivel + 1;
            if (GM.AH_Nivel >= 5)
            {
                GM.AH_Nivel = 4;
            }
            if (GM.Arma1 != "AXE" && GM.Arma2 == "")
            {
                GM.Arma2 = "AXE";
            }
            if (GM.Arma2 != "" && GM.Arma3 == "" && GM.AH_Nivel == 1 )
            {
                if ((GM.AC_Nivel != 0 && GM.AV_Nivel == 0 && GM.Pentagrama_Nivel != 0)||
                    (GM.AC_Nivel == 0 && GM.AV_Nivel != 0 && GM.Pentagrama_Nivel != 0) ||
                    (GM.AC_Nivel != 0 && GM.AV_Nivel != 0 && GM.Pentagrama_Nivel == 0))
                {
                    GM.Arma3 = "AXE";
                }
               
            }
            if (GM.Arma3 != "" && GM.Arma4 == "" && GM.AH_Nivel == 1 
                && GM.AC_Nivel != 0 && GM.Pentagrama_Nivel != 0 && GM.AV_Nivel != 0)
            {
                GM.Arma4 = "AXE";
            }
            GM.Subida_Nivel = false;
        }
    }

    /// <summary>
    /// Same steps for Pentagrama_Nivel; the slots store this weapon as PENTAGRAMA.
    /// </summary>
    public void TocarPentagrama()
    {
        if (MP.InMenu == true && MP.EleccionMejora == false)
        {
            GM.Pentagrama_Nivel = GM.Pentagrama_Nivel + 1;
            if (GM.Pentagrama_Nivel >= 5)
            {
                GM.Pentagrama_Nivel = 4;
            }
            if (GM.Arma1 != "PENTAGRAMA" && GM.Arma2 == "")
            {
                GM.Arma2 = "PENTAGRAMA";
            }
            if (GM.Arma2 != "" && GM.Arma3 == "" && GM.Pentagrama_Nivel == 1 )
            {
                if(( GM.AC_Nivel != 0 && GM.AV_Nivel == 0 && GM.AH_Nivel != 0)||
                   (GM.AC_Nivel == 0 && GM.AV_Nivel != 0 && GM.AH_Nivel != 0) ||
                   (GM.AC_Nivel != 0 && GM.AV_Nivel != 0 && GM.AH_Nivel == 0))
                {
                    GM.Arma3 = "PENTAGRAMA";
                }
               
            }
            if (GM.Arma3 != "" && GM.Arma4 == "" && GM.Pentagrama_Nivel == 1 && 
                GM.AC_Nivel != 0 && GM.AH_Nivel != 0 && GM.AV_Nivel != 0)
            {
                GM.Arma4 = "PENTAGRAMA";
            }
            GM.Subida_Nivel = false;
        }
    }
}
