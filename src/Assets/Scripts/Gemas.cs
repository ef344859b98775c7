/*
 * An experience gem that drifts to the player once inside the collector trigger and is collected
 * on touching the player. Entering a "Recolector Gemas" trigger sets contacto, and Update then
 * moves the gem 10 units per second toward PlayerIsaac. Leaving that trigger stops it. Touching
 * the Player tag adds one XP, grows the XP bar by difXP and destroys the gem.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Windows;

public class Gemas : MonoBehaviour
{
    public Transform Player;
    public bool contacto;
    public GameManager GM;
    public ScriptXP SXP;
    // Start is called before the first frame update
    void Start()
    {
        SXP = GameObject.Find("GameManager").GetComponent<ScriptXP>();
        Player = GameObject.Find("PlayerIsaac").GetComponent<Transform>();
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (contacto)
        {
            transform.position = Vector3.MoveTowards(transform.position, Player.transform.position, 10 * Time.deltaTime);

        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Recolector Gemas"))
        {
            contacto = true;
        }
        if (collision.gameObject.CompareTag("Player"))
        {
            GM.XpActuales++;
            SXP.XPBar.fillAmount += SXP.difXP;
            Destroy(gameObject);
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag("Recolector Gemas"))
        {
            contacto = false;
        }
    }

}
