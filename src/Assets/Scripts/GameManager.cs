/*
 * Holds the run's shared state: health, experience, general level, and each weapon's level and
 * stats. The weapon, projectile and pickup scripts read it by finding the GameManager object.
 * Awake loads the chosen character from PlayerPrefs and sets the player's colour animation. Start
 * resets the run and makes that character the first weapon. Each frame, Niveles turns levels into
 * flags and stats, and SubirNivelGeneral handles level-ups from experience.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// XpActuales counts gems collected since the last level-up and returns to 0 there.
    /// XpNecesarios is the target for the next level.
    /// </summary>
    public int VidaActual, VidaMaxima ,NivelGeneral, XpNecesarios, XpActuales;
    public int AV_Nivel, AC_Nivel, AH_Nivel, Pentagrama_Nivel;
    public string Arma1, Arma2, Arma3, Arma4, PersonajeElegido; 
    public bool ArmaVarita, ArmaCuchillos, Pentagrama, ArmaAxe, Subida_Nivel;

    /// <summary>
    /// Atravesar is how many enemy hits a projectile survives, and FireRate is the number of
    /// seconds between shots. NumDisparos is the number of extra copies per volley beyond the
    /// first.
    /// </summary>
    public float AV_Atravesar, AV_LifeTime,AV_FireRate, AV_NumDisparos, AV_Daño;
    public float AC_Atravesar, AC_LifeTime,AC_FireRate, AC_NumDisparos, AC_Daño;
    public float AH_Atravesar, AH_LifeTime,AH_FireRate, AH_NumDisparos, AH_Daño;
    public float Pentagrama_Area, Pentagrama_Daño;
    /// <summary>
    /// Iman is read as the gem-collector circle radius.
    /// </summary>
    public float Iman, Minutos, Segundos;
    public SeleccionarPersonaje EP;
    public ScriptXP SXP;

    public Animator anim;
    private void Awake()
    {
        // The choice must be loaded before the switch below. Start, which Unity runs after Awake,
        // also copies it into Arma1.
        ElegirPerso();
        anim = GameObject.Find("PlayerIsaac").GetComponent<Animator>();
        // Each character sets exactly one colour bool to true. A choice matching no case leaves
        // the animator unchanged.
        switch (PersonajeElegido)
        {
            case "AXE":
                anim.SetBool("Amarillo", true);
                anim.SetBool("Rojo", false);
                anim.SetBool("Verde", false);
                anim.SetBool("Azul", false);
                break;
            case "CUCHILLOS":
                anim.SetBool("Amarillo", false);
                anim.SetBool("Rojo", false);
                anim.SetBool("Verde", true);
                anim.SetBool("Azul", false);
                break;
            case "VARITA":
                anim.SetBool("Amarillo", false);
                anim.SetBool("Rojo", false);
                anim.SetBool("Verde", false);
                anim.SetBool("Azul", true);
                break;
            case "PENTAGRAMA":
                anim.SetBool("Amarillo", false);
                anim.SetBool("Rojo", true);
                anim.SetBool("Verde", false);
                anim.SetBool("Azul", false);
                break;
        }
    }
    public string ElegirPerso()
    {
        // Stores the character saved under PE in PlayerPrefs and also returns it.
        PersonajeElegido = PlayerPrefs.GetString("PE");
        return PersonajeElegido;
    }
    private void Start()
    {
        Minutos = 0f;
        Segundos = 0f;
        NivelGeneral = 1;
        XpActuales = 0;
        VidaActual = 5;
        VidaMaxima = 5;
        XpNecesarios = 10;

        // Levels start at 0, which matches no stat case, so no weapon is active until Niveles
        // grants the first one.
        AC_Nivel = 0;
        AV_Nivel = 0;
        AH_Nivel = 0;
        Pentagrama_Nivel = 0;

        Arma1 = PersonajeElegido;
        Arma2 = "";
        Arma3 = "";
        Arma4 = "";

        ArmaAxe = false;
        ArmaCuchillos = false;
        ArmaVarita = false;
        Pentagrama = false;
        SXP = GameObject.Find("GameManager").GetComponent<ScriptXP>();
    }
    private void Update()
    {
        Niveles();
        SubirNivelGeneral();
    }
    /// <summary>
    /// Runs every frame and reapplies stats from the current levels, so changing a level field is
    /// enough to change a weapon.
    /// </summary>
    private void Niveles()
    {
        switch (NivelGeneral)
        {
            // At general level 1, the character's weapon is set to level 1 and the magnet radius
            // to 0.5. At level 10 the radius grows to 0.6, and any other level leaves it at its
            // last value.
            case 1: 
                switch (Arma1)
                {
                    case "AXE":
                        ArmaAxe = true; AH_Nivel = 1;
                        break;

                    case "CUCHILLOS":
                        ArmaCuchillos = true; AC_Nivel = 1;
                        break;

                    case "VARITA":
                        ArmaVarita = true; AV_Nivel = 1;
                        break;

                    case "PENTAGRAMA":
                        Pentagrama = true; Pentagrama_Nivel = 1;
                        break;
                }
                Iman = 0.5f;
                break;


            case 10:
                Iman = 0.6f;
                break;

        }
        // Each weapon table maps levels 1 to 4 onto stats. Level 1 also raises the weapon's flag,
        // which CheckArmas uses to enable its shooter. Levels outside 1 to 4 leave the stats as
        // they were.
        switch (AV_Nivel)
        {
            case 1:
                ArmaVarita = true;
                AV_Atravesar = 0f;
                AV_LifeTime = 1f;
                AV_FireRate = 1f;
                AV_NumDisparos = 0f;
                AV_Daño = 50f;
                break;
            case 2:
                AV_Atravesar = 1f;
                AV_LifeTime = 1f;
                AV_FireRate = 0.9f;
                AV_NumDisparos = 1f;
                AV_Daño = 50f;
                break;
            case 3:
                AV_Atravesar = 2f;
                AV_LifeTime = 1f;
                AV_FireRate = 0.8f;
                AV_NumDisparos = 2f;
                AV_Daño = 50f;
                break;
            case 4:
                AV_Atravesar = 3f;
                AV_LifeTime = 1f;
                AV_FireRate = 0.5f;
                AV_NumDisparos = 3;
                AV_Daño = 100f;
                break;
        }

        switch (AC_Nivel)
        {
            case 1:
                ArmaCuchillos = true;
                AC_Atravesar = 0f;
                AC_LifeTime = 3f;
                AC_FireRate = 1f;
                AC_NumDisparos = 0f;
                AC_Daño = 50f;
                break;
            case 2:
                AC_Atravesar = 2f;
                AC_LifeTime = 3f;
                AC_FireRate = 0.9f;
                AC_NumDisparos = 1f;
                AC_Daño = 50f;
                break;
            case 3:
                AC_Atravesar = 2f;
                AC_LifeTime = 3f;
                AC_FireRate = 0.8f;
                AC_NumDisparos = 2f;
                AC_Daño = 50f;
                break;
            case 4:
                AC_Atravesar = 5f;
                AC_LifeTime = 0.5f;
                AC_FireRate = 0.5f;
                AC_NumDisparos = 3;
                AC_Daño = 50f;
                break;
        }
        switch (AH_Nivel)
        {
            case 1:
                ArmaAxe = true;
                AH_Atravesar = 0f;
                AH_LifeTime = 3f;
                AH_FireRate = 1f;
                AH_NumDisparos = 0f;
                AH_Daño = 50f;
                break;
            case 2:
                AH_Atravesar = 2f;
                AH_LifeTime = 3f;
                AH_FireRate = 0.9f;
                AH_NumDisparos = 1f;
                AH_Daño = 50f;
                break;
            case 3:
                AH_Atravesar = 2f;
                AH_LifeTime = 3f;
                AH_FireRate = 0.8f;
                AH_NumDisparos = 2f;
                AH_Daño = 50f;
                break;
            case 4:
                AH_Atravesar = 5f;
                AH_LifeTime = 3f;
                AH_FireRate = 0.5f;
                AH_NumDisparos = 3;
                AH_Daño = 50f;
                break;
        }
        // PentagramaArma uses the area as the pentagram's x and y scale, growing from 1 to 1.5.
        switch(Pentagrama_Nivel)
        {
            case 1:
                Pentagrama = true;
                Pentagrama_Daño = 30;
                Pentagrama_Area = 1f;
                break;
            case 2:
                Pentagrama_Daño = 40;
                Pentagrama_Area = 1.2f;
                break;
            case 3:
                Pentagrama_Daño = 70;
                Pentagrama_Area = 1.4f;
                break;
            case 4:
                Pentagrama_Daño = 100;
                Pentagrama_Area = 1.5f;
                break;
        }
    }
    /// <summary>
    /// On reaching the XP target, the level rises, Subida_Nivel is set, XP clears and health is
    /// refilled. For example, 2 of 5 health becomes 3 and is lifted to 5. The maximum then rises to
    /// 8, and the target rises from 10 to 20.
    /// </summary>
    private void SubirNivelGeneral()
    {
        if(XpActuales >= XpNecesarios)
        {
            NivelGeneral++;
            Subida_Nivel = true;
            XpActuales = 0;
            VidaActual++;
            if (VidaActual < VidaMaxima)
            {
                VidaActual = VidaMaxima;
            }
            VidaMaxima += 3;
            XpNecesarios += 10;
                
        }
    }

}
