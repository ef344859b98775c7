/*
 * A knife that flies along its right side at speed and is destroyed after more enemy hits than
 * AC_Atravesar. Any trigger contact also schedules removal after LifeTime, which Update keeps
 * equal to AC_LifeTime.
 */
using UnityEngine;

public class ProyectilCuchillos : MonoBehaviour
{
    public float speed = 30f;
    public float LifeTime;
    public float destruir;
    public Rigidbody2D rb;
    private GameManager GM;

    private void Awake()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        rb = GetComponent<Rigidbody2D>();
        LifeTime = 2f;
        destruir = 0f;
    }

    void Start()
    {
        rb.velocity = transform.right * speed;
    }
    void Update()
    {
        LifeTime = GM.AC_LifeTime;
    }

    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if (hitInfo.gameObject.CompareTag("Enemigo"))
        {

            destruir++;
            // With AC_Atravesar at 2, the knife passes through two enemies and is destroyed on the
            // third.
            if (destruir > GM.AC_Atravesar)
            {
                Destroy(gameObject);
                destruir = 0f;
            }
        }
        Destroy(gameObject, LifeTime);
    }

}
