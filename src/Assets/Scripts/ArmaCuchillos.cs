/*
 * Fires knife projectiles from FirePoint at a set interval, taking the interval and volley size
 * from the GameManager it finds by name at start. Update copies AC_FireRate into TiempoToSpawn and
 * rolls a fresh offset step. FixedUpdate adds time until the interval is passed, then calls Shoot
 * and restarts the timer.
 */
using UnityEngine;

public class ArmaCuchillos : MonoBehaviour
{
    public float TiempoToSpawn, RandomSpawn;
    public int Contador_Duplicas;
    public Transform FirePoint;
    public GameObject Bulletprefab;
    private Vector3 duplicas;

    private GameManager GM;
    public float FireRate, timer;

    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        TiempoToSpawn = 1f;
        FireRate = 1f;
        duplicas = new Vector3(0f, 0f, 0f);
        Contador_Duplicas = 0;
    }

    // Update is called once per frame
    void Update()
    {
        TiempoToSpawn = GM.AC_FireRate;
        RandomSpawn = Random.Range(-0.2f, 0.2f);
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
        if (GM.AC_NumDisparos > 0f)
        {
            Contador_Duplicas = 0;
            duplicas.y = 0;
            // The <= makes a volley of AC_NumDisparos + 1 knives. With 2, copies spawn at y
            // offsets 0, step and 2×step. The step is a single random value between -0.2 and 0.2
            // for the whole volley.
            while (Contador_Duplicas <= GM.AC_NumDisparos)
            {
                Instantiate(Bulletprefab, FirePoint.position + duplicas, FirePoint.rotation);
                duplicas.y += RandomSpawn;
                Contador_Duplicas++;
            }
        }
        else
        {
            Instantiate(Bulletprefab, FirePoint.position, FirePoint.rotation);
        }
    }
}
