/*
 * Shows each equipped weapon's level in four slot labels plus the overall level, reading weapon
 * names and levels from the GameManager after every Update. Start must run first to find the
 * labels by name, and refreshing stops once MenuPausa reports all weapons at the maximum level.
 */
using UnityEngine;
using UnityEngine.UI;

public class VariablesLVLArmas : MonoBehaviour
{
    GameManager GM;

    public Text TXT_1;
    public Text TXT_2;
    public Text TXT_3;
    public Text TXT_4;
    public Text TXT_NivelT;
    public MenuPausa MP;

    // Start is called before the first frame update
    void Start()
    {
        MP = GameObject.Find("GameManager").GetComponent<MenuPausa>();
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        TXT_1 = GameObject.Find("Text_1").GetComponent<Text>();
        TXT_2 = GameObject.Find("Text_2").GetComponent<Text>();
        TXT_3 = GameObject.Find("Text_3").GetComponent<Text>();
        TXT_4 = GameObject.Find("Text_4").GetComponent<Text>();

        // Only slots 2 to 4 are preset to "0"; slot 1 keeps its scene text until its switch first
        // matches.
        TXT_2.text = "0";
        TXT_3.text = "0";
        TXT_4.text = "0";

        TXT_NivelT = GameObject.Find("Nivel_Total").GetComponent<Text>();
    }
    // Update is called once per frame
    void LateUpdate()
    {
        if (MP.TodoAlMaximo == false)
        {
            Cambio();
        }
    }
    /// <summary>
    /// Unlike ManejadorStats there is no default case, so a slot whose name matches no weapon keeps
    /// its last level text; e.g. if Arma3 is empty, Text_3 keeps showing "0".
    /// </summary>
    void Cambio()
    {
        // Each switch maps a slot's weapon name to that weapon's level field; with Arma1 "VARITA"
        // and AV_Nivel 2, Text_1 reads "2".
        switch (GM.Arma1)
        {
            case "AXE":
                TXT_1.text = GM.AH_Nivel.ToString();
                break;

            case "VARITA":
                TXT_1.text = GM.AV_Nivel.ToString();
                break;

            case "CUCHILLOS":
                TXT_1.text = GM.AC_Nivel.ToString();
                break;

            case "PENTAGRAMA":
                TXT_1.text = GM.Pentagrama_Nivel.ToString();
                break;
        }
        switch (GM.Arma2)
        {
            case "AXE":
                TXT_2.text = GM.AH_Nivel.ToString();
                break;

            case "VARITA":
                TXT_2.text = GM.AV_Nivel.ToString();
                break;

            case "CUCHILLOS":
                TXT_2.text = GM.AC_Nivel.ToString();
                break;

            case "PENTAGRAMA":
                TXT_2.text = GM.Pentagrama_Nivel.ToString();
                break;
        }
        switch (GM.Arma3)
        {
            case "AXE":
                TXT_3.text = GM.AH_Nivel.ToString();
                break;

            case "VARITA":
                TXT_3.text = GM.AV_Nivel.ToString();
                break;

            case "CUCHILLOS":
                TXT_3.text = GM.AC_Nivel.ToString();
                break;

            case "PENTAGRAMA":
                TXT_3.text = GM.Pentagrama_Nivel.ToString();
                break;
        }
        switch (GM.Arma4)
        {
            case "AXE":
                TXT_4.text = GM.AH_Nivel.ToString();
                break;

            case "VARITA":
                TXT_4.text = GM.AV_Nivel.ToString();
                break;

            case "CUCHILLOS":
                TXT_4.text = GM.AC_Nivel.ToString();
                break;

            case "PENTAGRAMA":
                TXT_4.text = GM.Pentagrama_Nivel.ToString();
                break;
        }

        // The total level is written on every refresh, whichever slots are filled.
        TXT_NivelT.text = GM.NivelGeneral.ToString();
    }
}
