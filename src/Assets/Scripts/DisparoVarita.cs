/*
 * Aims the wand at the nearest enemy and fires spell projectiles on a timer. Each frame Update
 * reads AV_FireRate and turns FirePoint toward the closest SeguimientoEnemigo. It then advances
 * the timer and calls Shoot once the interval is passed. Here the timing runs in Update rather
 * than FixedUpdate.
 */
using UnityEngine;

public class DisparoVarita : MonoBehaviour
{
    public float FireRate, TiempoToSpawn ,timer, RandomSpawn;
    public int Contador_Duplicas;
    public Transform FirePoint;
    public GameObject Player;
    public GameObject Bulletprefab;
    public Vector3 duplicas;
    private GameManager GM;

    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        TiempoToSpawn = 1f;
        duplicas = new Vector3(0f, 0f, 0f);
        Contador_Duplicas = 0;
        timer = 0;
        FireRate = 1f;
        TiempoToSpawn = 1f;
    }
    void Update()
    {
        TiempoToSpawn = GM.AV_FireRate;
        RandomSpawn = Random.Range(-0.2f, 0.2f);
        EncontrarEnemigoCercano();

        if (timer <= TiempoToSpawn)
        {
            timer += Time.deltaTime;
            return;
        }

        Shoot();
        timer = 0; // Reinicia el tiempo
    }

    /// <summary>
    /// Scans every enemy on each call and keeps the one with the smallest squared distance to
    /// Player. Squared distances sort the same way as true distances without needing a square root.
    /// With no enemies, FirePoint keeps its last rotation.
    /// </summary>
    void EncontrarEnemigoCercano()
    {
        float closestDistance = Mathf.Infinity;
        SeguimientoEnemigo targetedEnemy = null;

        SeguimientoEnemigo[] allEnemies = FindObjectsOfType<SeguimientoEnemigo>();
        foreach (SeguimientoEnemigo enemy in allEnemies)
        {
            float distance = (enemy.transform.position - Player.transform.position).sqrMagnitude;
            if (distance < closestDistance)
            {
                closestDistance = distance;
                targetedEnemy = enemy;
            }
        }
        if (targetedEnemy == null)
        {
            return;
        }
        Vector3 dir = targetedEnemy.transform.position - FirePoint.transform.position;
         // Atan2 gives the direction's angle in degrees about z, so an enemy straight above gives
         // 90. FirePoint's right side then points at the target, and that is the side spells
         // spawned with this rotation fly along.
         float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        FirePoint.transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);

        Debug.DrawLine(Player.transform.position, targetedEnemy.transform.position);

    }
    void Shoot()
    {
        if (GM.AV_NumDisparos > 0f)
        {
            Contador_Duplicas = 0;
            duplicas.y = 0;
            // As with the other weapons, AV_NumDisparos 1 gives two spells, offset on y by the
            // frame's random step.
            while (Contador_Duplicas <= GM.AV_NumDisparos)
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
