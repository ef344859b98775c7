/*
 * Pauses the game for the Escape menu and for level-ups by toggling two canvases and
 * Time.timeScale, driven by GameManager flags each frame.
 */
using UnityEngine;

public class MenuPausa : MonoBehaviour
{
    GameManager GM;
    Canvas Menu;
    Canvas SubirNivel;
    public ScriptXP SXP;

    public bool InMenu;
    public bool EleccionMejora;
    /// <summary>
    /// Latches true once all four weapon levels equal 4; nothing here clears it, and it also stops
    /// ManejadorStats and VariablesLVLArmas from refreshing.
    /// </summary>
    public bool TodoAlMaximo;

    // Start is called before the first frame update
    void Start()
    {
        SXP = GameObject.Find("GameManager").GetComponent<ScriptXP>();
        Menu = GameObject.Find("Menu_Pausa").GetComponent<Canvas>();
        SubirNivel = GameObject.Find("Subir LVL").GetComponent<Canvas>();
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        Menu.enabled = false;
        SubirNivel.enabled = false;
        Time.timeScale = 1f;
        InMenu = false;
        TodoAlMaximo = false;
        EleccionMejora = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The checks below run in this order each frame, so if a level-up and Escape coincide, the
        // level-up block runs last and leaves EleccionMejora false.
        if (GM.AV_Nivel == 4 && GM.AC_Nivel == 4 && GM.AH_Nivel == 4 && GM.Pentagrama_Nivel == 4)
        {
            TodoAlMaximo = true;
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Menu.enabled = true;
            Time.timeScale = 0f;
            EleccionMejora = true;
        }

        if (GM.Subida_Nivel == true && TodoAlMaximo == false)
        {
            SubirNivel.enabled = true;
            Menu.enabled = true;
            Time.timeScale = 0f;
            EleccionMejora = false;
            InMenu = true;
        }

        // Closes the level-up screen once GameManager's flag drops, resuming time and emptying the
        // XP bar if it is exactly full.
        if (GM.Subida_Nivel == false && InMenu == true)
        {
            EleccionMejora = false;
            Menu.enabled = false;
            SubirNivel.enabled = false;
            Time.timeScale = 1f;
            GM.Subida_Nivel = false;
            InMenu = false;

            if (SXP.XPBar.fillAmount == 1)
            {
                SXP.XPBar.fillAmount = 0;
            }            
        }


        // Space only closes a menu opened with Escape; EleccionMejora stays true afterwards until
        // a level-up clears it.
        if (Input.GetKeyDown(KeyCode.Space) && EleccionMejora == true)
        {
            SubirNivel.enabled = false;
            Time.timeScale = 1f;
            Menu.enabled = false;
        }
    }
}
