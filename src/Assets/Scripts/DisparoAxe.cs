/*
 * Throws axe projectiles on a timer from FirePoint, with the interval and volley size taken from
 * the GameManager's AH_ fields. Update refreshes the interval and a random step between 0 and 0.5.
 * FixedUpdate adds the frame time until the interval is passed, then calls Shoot and resets the
 * timer.
 */
using UnityEngine;

public class DisparoAxe : MonoBehaviour
{
    public float RandomSpawn;
    public int Contador_Duplicas;
    public Transform FirePoint;
    public GameObject Player;
    public GameObject Bulletprefab;
    public Vector3 duplicas;
    private GameManager GM;
    public float FireRate = 1f, TiempoToSpawn = 1f;
    public float timer;

    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        TiempoToSpawn = 1f;
        duplicas = new Vector3(0f, 0f, 0f);
        Contador_Duplicas = 0;
    }
    void Update()
    {
        RandomSpawn = Random.Range(0f, 0.5f);
        TiempoToSpawn = GM.AH_FireRate;
    }
    private void FixedUpdate()
    {
        if (timer <= TiempoToSpawn)
        {
            timer += Time.deltaTime;
            return;
        }

        Shoot();
        timer = 0; // Reinicia el tiempo
    }
    void Shoot()
    {
        if (GM.AH_NumDisparos > 0f)
        {
            Contador_Duplicas = 0;
            duplicas.x = 0;
            // Copies spread along x, one step apart, and the <= gives AH_NumDisparos + 1 axes.
            // With 3 and a step of 0.4, they appear at 0, 0.4, 0.8 and 1.2.
            while (Contador_Duplicas <= GM.AH_NumDisparos)
            {
                Instantiate(Bulletprefab, FirePoint.position + duplicas, FirePoint.rotation);
                duplicas.x += RandomSpawn;
                Contador_Duplicas++;
            }
        }
        else
        {
            Instantiate(Bulletprefab, FirePoint.position, FirePoint.rotation);
        }
    }
}
