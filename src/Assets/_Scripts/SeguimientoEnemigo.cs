/*
 * Moves an enemy toward the object tagged Player, subtracts weapon damage read from the
 * GameManager when hit, and drops a gem prefab and destroys itself at zero health. Thrown weapons
 * hit once per trigger entry, while the pentagram area deals damage repeatedly for as long as the
 * enemy stays inside it.
 */
using UnityEngine;

public class SeguimientoEnemigo : MonoBehaviour
{
    public float vidaenemigoactual = 100;
    public float daño;
    public float speed;
    public float timer;
    public float TiempoToSpawn;

    private Transform target;
    public bool contacto;
    GameManager GM;

    public GameObject GemaAzulPrefab;

    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();

        target = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }
    void Update()
    {
        // MoveTowards never overshoots, so the enemy stops on the player's position instead of
        // passing it.
        transform.position = Vector2.MoveTowards(transform.position, target.position, speed * Time.deltaTime);

        if (contacto == true)
        {
            timer += Time.deltaTime;

            // Pentagram damage ticks after more than 0.5 s of continuous contact; e.g. with
            // Pentagrama_Daño 25, a 100-health enemy needs four ticks, a little over 2 s.
            if (timer > 0.5)
            {
                this.vidaenemigoactual -= GM.Pentagrama_Daño;
                timer = 0;
            }

            if (vidaenemigoactual <= 0)
            {
                // Destroy takes effect at the end of the frame, so the line after it still runs.
                Instantiate(GemaAzulPrefab, gameObject.transform.position, gameObject.transform.rotation);
                Destroy(gameObject);
                timer = 0;
            }
        }
    }
    void OnTriggerEnter2D(Collider2D collider2D)
    {
        if (collider2D.gameObject.CompareTag("Cuchillo"))
        {
            this.vidaenemigoactual -= GM.AC_Daño;

            if (vidaenemigoactual <= 0)
            {
                Instantiate(GemaAzulPrefab, gameObject.transform.position, gameObject.transform.rotation);
                Destroy(gameObject);
            }
        }
        if (collider2D.gameObject.CompareTag("Varita"))
        {
            this.vidaenemigoactual -= GM.AV_Daño;

            if (vidaenemigoactual <= 0)
            {
                Instantiate(GemaAzulPrefab, gameObject.transform.position, gameObject.transform.rotation);
                Destroy(gameObject);
            }
        }
        if (collider2D.gameObject.CompareTag("Axe"))
        {
            this.vidaenemigoactual -= GM.AH_Daño;

            if (vidaenemigoactual <= 0)
            {
                Instantiate(GemaAzulPrefab, gameObject.transform.position, gameObject.transform.rotation);
                Destroy(gameObject);
            }
        }
        if(collider2D.gameObject.CompareTag("Pentagrama"))
        {
            contacto = true;
        }
    }
    void OnTriggerExit2D(Collider2D collider2D)
    {
        if (collider2D.gameObject.CompareTag("Pentagrama"))
        {
            contacto = false;
            // Leaving the area discards partial tick progress, so re-entering starts the 0.5 s
            // count over.
            timer = 0;
        }
    }
}
