/*
 * Sets the XP bar empty and the life bar full at start, then each frame recomputes difXP and
 * difVida as reciprocals of GameManager's required XP and maximum life.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScriptXP : MonoBehaviour
{
    public GameManager GM;
    public Image XPBar;
    public Image VidaBar;
    public float difXP;
    public float difVida;

    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        XPBar = GameObject.Find("Relleno_XP").GetComponent<Image>();
        VidaBar = GameObject.Find("Relleno_Vida").GetComponent<Image>();
        XPBar.fillAmount = 0;
        VidaBar.fillAmount = 1;

        difXP = 0;
        difVida = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // E.g. XpNecesarios 4 gives 0.25; any requirement above 0 and up to 1, or exactly 0 (1f/0
        // is positive infinity), forces the XP bar empty.
        difXP = 1f / GM.XpNecesarios;

        if (difXP >= 1f)
        {
            XPBar.fillAmount = 0;
        }

        difVida = 1f / GM.VidaMaxima;
    }
}
