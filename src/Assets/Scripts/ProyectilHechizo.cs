/*
 * A spell projectile that flies along its right side. It is destroyed once it has hit more enemies
 * than AV_Atravesar, which is read at each hit. Every trigger contact, whatever its tag, also
 * schedules destruction after LifeTime, set to 5 seconds in Start.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class ProyectilHechizo : MonoBehaviour
{
    public float speed;
    public float destruir;
    public float LifeTime;
    public Rigidbody2D rb;
    private GameManager GM;

    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        rb = GetComponent<Rigidbody2D>();
        rb.velocity = transform.right * speed;
        destruir = 0f;
        speed = 20f;
        LifeTime = 5f;
    }

    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if (hitInfo.gameObject.CompareTag("Enemigo"))
        {
            destruir++;
            if (destruir > GM.AV_Atravesar)
            {
                Destroy(gameObject);
                destruir = 0f;
            }
            
        }
        Destroy(gameObject, LifeTime);
    }
}
