/*
 * An axe launched upward by an impulse of fuerza at start and turned by 150 × fixedDeltaTime
 * degrees each frame. Its pierce count is copied from AH_Atravesar when it spawns, so later
 * level-ups do not affect axes already flying. Any trigger contact schedules removal after
 * AH_LifeTime.
 */
using UnityEngine;

public class ProyectilHacha : MonoBehaviour
{
    public float fuerza = 10f, destruir, LifeTime, Atravesar;
    public Rigidbody2D rb;
    private GameManager GM;

    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        LifeTime = 2f;
        fuerza = 10f;
        rb = GetComponent<Rigidbody2D>();
        rb.AddForce(Vector2.up * fuerza, ForceMode2D.Impulse);
        destruir = 0f;
        Atravesar = GM.AH_Atravesar;


    }
    void Update()
    {
        rb.MoveRotation(rb.rotation + 150f * Time.fixedDeltaTime); 
        LifeTime = GM.AH_LifeTime;
    }


    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        if (hitInfo.gameObject.CompareTag("Enemigo"))
        {
            destruir++;
            // With Atravesar at 2, the axe survives two enemy hits and is destroyed on the third.
            if (destruir > Atravesar)
            {
                Destroy(gameObject);
                destruir = 0f;
            }
        }
        Destroy(gameObject, LifeTime);
    }
}
