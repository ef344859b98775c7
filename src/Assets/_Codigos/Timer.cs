/*
 * Counts play time in fixed steps and mirrors it into GameManager's Segundos and Minutos for the
 * on-screen clock.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public GameManager GM;
    public Text Tiempo;
    public float timer;

    // Start is called before the first frame update
    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        Tiempo = GameObject.Find("Timer").GetComponent<Text>();
    }

    void FixedUpdate()
    {
        // Inside FixedUpdate, Time.deltaTime returns the fixed timestep.
        timer += 1f * Time.deltaTime;
        GM.Segundos = timer;
        // At 59.5 s the counter restarts and Minutos goes up; Segundos keeps the pre-reset value
        // until the next step.
        if (GM.Segundos >= 59.5f)
        {
            timer = 0;
            GM.Minutos += 1;
        }
        Tiempo.text = GM.Minutos.ToString() + " : " + GM.Segundos.ToString("0");
    }
}
