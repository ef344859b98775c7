using UnityEngine;
using UnityEngine.UI;

public class ManejadorStats : MonoBehaviour
{
    /// <summary>
    /// Found in Start on the object named "GameManager"; it supplies the equipped weapon names and
    /// every stat value printed here.
    /// </summary>
    GameManager GM;

    /// <summary>
    /// Name labels for slots 1 to 4; Start overwrites any Inspector assignment with the objects
    /// named Arma1 to Arma4, so those objects must exist and be active when the scene starts.
    /// </summary>
    public Text TXT_1;
    public Text TXT_2;
    public Text TXT_3;
    public Text TXT_4;
    public Image ITXT_1;
    public Image ITXT_2;
    public Image ITXT_3;
    public Image ITXT_4;
    public MenuPausa MP;

    /// <summary>
    /// GameObject.Find only sees active objects, so if any of these names is missing or inactive
    /// the chained GetComponent call throws a NullReferenceException and the later references stay
    /// unassigned.
    /// </summary>
    void Start()
    {
        MP = GameObject.Find("GameManager").GetComponent<MenuPausa>();
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        TXT_1 = GameObject.Find("Arma1").GetComponent<Text>();
        TXT_2 = GameObject.Find("Arma2").GetComponent<Text>();
        TXT_3 = GameObject.Find("Arma3").GetComponent<Text>();
        TXT_4 = GameObject.Find("Arma4").GetComponent<Text>();
    }

    void LateUpdate()
    {
        if (MP.TodoAlMaximo == false)
        {
            Cambio();
        }
    }

    /// <summary>
    /// Runs four independent switches, one per slot n, each matching an exact upper-case name
    /// string (the same strings SeleccionarPersonaje stores) and writing to the labels named
    /// FireRate_n, Atravesar_n and Daño_n. Every label is found with GameObject.Find on each call,
    /// so the scene object names must match these strings exactly and the objects must be active
    /// while the panel refreshes.
    /// </summary>
    void Cambio()
    {
        switch (GM.Arma1)
        {
            // Each weapon case sets the slot's name color and text, then prints fire rate, enemies
            // pierced and damage from that weapon's AH_, AV_ or AC_ fields; e.g. with Arma1 "AXE"
            // and AH_Daño 10 the Daño_1 label reads "Daño: 10".
            case "AXE":
                TXT_1.color = Color.gray;
                TXT_1.text = GM.Arma1;
                GameObject.Find("FireRate_1").GetComponent<Text>().text = "Ratio de disparo: " + GM.AH_FireRate.ToString();
                GameObject.Find("Atravesar_1").GetComponent<Text>().text = "Atraviesa: " + GM.AH_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_1").GetComponent<Text>().text = "Daño: " + GM.AH_Daño.ToString();
                break;

            case "VARITA":
                TXT_1.color = Color.magenta;
                TXT_1.text = GM.Arma1;
                GameObject.Find("FireRate_1").GetComponent<Text>().text = "Ratio de disparo: " + GM.AV_FireRate.ToString();
                GameObject.Find("Atravesar_1").GetComponent<Text>().text = "Atraviesa: " + GM.AV_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_1").GetComponent<Text>().text = "Daño: " + GM.AV_Daño.ToString();
                break;

            case "CUCHILLOS":
                TXT_1.color = Color.yellow;
                TXT_1.text = GM.Arma1;
                GameObject.Find("FireRate_1").GetComponent<Text>().text = "Ratio de disparo: " + GM.AC_FireRate.ToString();
                GameObject.Find("Atravesar_1").GetComponent<Text>().text = "Atraviesa: " + GM.AC_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_1").GetComponent<Text>().text = "Daño: " + GM.AC_Daño.ToString();
                break;

            // The pentagram shows no fire rate or piercing, so its values move up: the FireRate
            // label carries its damage, the Atravesar label its radius, and the Daño label is
            // blanked so text from an earlier weapon in this slot does not remain.
            case "PENTAGRAMA":
                TXT_1.color = Color.red;
                TXT_1.text = GM.Arma1;
                GameObject.Find("FireRate_1").GetComponent<Text>().text = "Daño: " + GM.Pentagrama_Daño.ToString();
                GameObject.Find("Atravesar_1").GetComponent<Text>().text = "Radio: " + GM.Pentagrama_Area.ToString();
                GameObject.Find("Daño_1").GetComponent<Text>().text = "";
                break;

            // Any other name, including an empty or null one, blanks the slot's four labels; the
            // name label's color is left at whatever the last weapon set, which only shows once
            // text returns.
            default:
                TXT_1.text = "";
                GameObject.Find("FireRate_1").GetComponent<Text>().text = "";
                GameObject.Find("Atravesar_1").GetComponent<Text>().text = "";
                GameObject.Find("Daño_1").GetComponent<Text>().text = "";
                break;
        }
        // Slot 2 repeats slot 1's cases against the _2 labels; a change to one case has to be made
        // in all four switches to keep the slots consistent.
        switch (GM.Arma2)
        {
            case "AXE":
                TXT_2.color = Color.gray;
                TXT_2.text = GM.Arma2;
                GameObject.Find("FireRate_2").GetComponent<Text>().text = "Ratio de disparo: " + GM.AH_FireRate.ToString();
                GameObject.Find("Atravesar_2").GetComponent<Text>().text = "Atraviesa: " + GM.AH_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_2").GetComponent<Text>().text = "Daño: " + GM.AH_Daño.ToString();
                break;

            case "VARITA":
                TXT_2.color = Color.magenta;
                TXT_2.text = GM.Arma2;
                GameObject.Find("FireRate_2").GetComponent<Text>().text = "Ratio de disparo: " + GM.AV_FireRate.ToString();
                GameObject.Find("Atravesar_2").GetComponent<Text>().text = "Atraviesa: " + GM.AV_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_2").GetComponent<Text>().text = "Daño: " + GM.AV_Daño.ToString();
                break;

            case "CUCHILLOS":
                TXT_2.color = Color.yellow;
                TXT_2.text = GM.Arma2;
                GameObject.Find("FireRate_2").GetComponent<Text>().text = "Ratio de disparo: " + GM.AC_FireRate.ToString();
                GameObject.Find("Atravesar_2").GetComponent<Text>().text = "Atraviesa: " + GM.AC_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_2").GetComponent<Text>().text = "Daño: " + GM.AC_Daño.ToString();
                break;

            case "PENTAGRAMA":
                TXT_2.color = Color.red;
                TXT_2.text = GM.Arma2;
                GameObject.Find("FireRate_2").GetComponent<Text>().text = "Daño: " + GM.Pentagrama_Daño.ToString();
                GameObject.Find("Atravesar_2").GetComponent<Text>().text = "Radio: " + GM.Pentagrama_Area.ToString();
                GameObject.Find("Daño_2").GetComponent<Text>().text = "";
                break;

            default:
                TXT_2.text = "";
                GameObject.Find("FireRate_2").GetComponent<Text>().text = "";
                GameObject.Find("Atravesar_2").GetComponent<Text>().text = "";
                GameObject.Find("Daño_2").GetComponent<Text>().text = "";
                break;
        }
        // Slot 3, same cases against the _3 labels.
        switch (GM.Arma3)
        {
            case "AXE":
                TXT_3.color = Color.gray;
                TXT_3.text = GM.Arma3;
                GameObject.Find("FireRate_3").GetComponent<Text>().text = "Ratio de disparo: " + GM.AH_FireRate.ToString();
                GameObject.Find("Atravesar_3").GetComponent<Text>().text = "Atraviesa: " + GM.AH_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_3").GetComponent<Text>().text = "Daño: " + GM.AH_Daño.ToString();
                break;

            case "VARITA":
                TXT_3.color = Color.magenta;
                TXT_3.text = GM.Arma3;
                GameObject.Find("FireRate_3").GetComponent<Text>().text = "Ratio de disparo: " + GM.AV_FireRate.ToString();
                GameObject.Find("Atravesar_3").GetComponent<Text>().text = "Atraviesa: " + GM.AV_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_3").GetComponent<Text>().text = "Daño: " + GM.AV_Daño.ToString();
                break;

            case "CUCHILLOS":
                TXT_3.color = Color.yellow;
                TXT_3.text = GM.Arma3;
                GameObject.Find("FireRate_3").GetComponent<Text>().text = "Ratio de disparo: " + GM.AC_FireRate.ToString();
                GameObject.Find("Atravesar_3").GetComponent<Text>().text = "Atraviesa: " + GM.AC_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_3").GetComponent<Text>().text = "Daño: " + GM.AC_Daño.ToString();
                break;

            case "PENTAGRAMA":
                TXT_3.color = Color.red;
                TXT_3.text = GM.Arma3;
                GameObject.Find("FireRate_3").GetComponent<Text>().text = "Daño: " + GM.Pentagrama_Daño.ToString();
                GameObject.Find("Atravesar_3").GetComponent<Text>().text = "Radio: " + GM.Pentagrama_Area.ToString();
                GameObject.Find("Daño_3").GetComponent<Text>().text = "";
                break;

            default:
                TXT_3.text = "";
                GameObject.Find("FireRate_3").GetComponent<Text>().text = "";
                GameObject.Find("Atravesar_3").GetComponent<Text>().text = "";
                GameObject.Find("Daño_3").GetComponent<Text>().text = "";
                break;
        }
        // Slot 4, same cases against the _4 labels.
        switch (GM.Arma4)
        {
            case "AXE":
                TXT_4.color = Color.gray;
                TXT_4.text = GM.Arma4;
                GameObject.Find("FireRate_4").GetComponent<Text>().text = "Ratio de disparo: " + GM.AH_FireRate.ToString();
                GameObject.Find("Atravesar_4").GetComponent<Text>().text = "Atraviesa: " + GM.AH_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_4").GetComponent<Text>().text = "Daño: " + GM.AH_Daño.ToString();
                break;

            case "VARITA":
                TXT_4.color = Color.magenta;
                TXT_4.text = GM.Arma4;
                GameObject.Find("FireRate_4").GetComponent<Text>().text = "Ratio de disparo: " + GM.AV_FireRate.ToString();
                GameObject.Find("Atravesar_4").GetComponent<Text>().text = "Atraviesa: " + GM.AV_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_4").GetComponent<Text>().text = "Daño: " + GM.AV_Daño.ToString();
                break;

            case "CUCHILLOS":
                TXT_4.color = Color.yellow;
                TXT_4.text = GM.Arma4;
                GameObject.Find("FireRate_4").GetComponent<Text>().text = "Ratio de disparo: " + GM.AC_FireRate.ToString();
                GameObject.Find("Atravesar_4").GetComponent<Text>().text = "Atraviesa: " + GM.AC_Atravesar.ToString() + " Enemigos";
                GameObject.Find("Daño_4").GetComponent<Text>().text = "Daño: " + GM.AC_Daño.ToString();
                break;

            case "PENTAGRAMA":
                TXT_4.color = Color.red;
                TXT_4.text = GM.Arma4;
                GameObject.Find("FireRate_4").GetComponent<Text>().text = "Daño: " + GM.Pentagrama_Daño.ToString();
                GameObject.Find("Atravesar_4").GetComponent<Text>().text = "Radio: " + GM.Pentagrama_Area.ToString();
                GameObject.Find("Daño_4").GetComponent<Text>().text = "";
                break;

            default:
                TXT_4.text = "";
                GameObject.Find("FireRate_4").GetComponent<Text>().text = "";
                GameObject.Find("Atravesar_4").GetComponent<Text>().text = "";
                GameObject.Find("Daño_4").GetComponent<Text>().text = "";
                break;
        }
    }
}
