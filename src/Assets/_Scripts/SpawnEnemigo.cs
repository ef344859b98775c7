/*
 * Spawns one enemy prefab at SpawnPoint each time a fixed-step counter passes TiempoToSpawn.
 */
using UnityEngine;

public class SpawnEnemigo : MonoBehaviour
{
    public Transform SpawnPoint;
    public GameObject EnemigoPrefab;
    public float FireRate = 1f;
    public float NextFire = 1f;
    public float timer;
    public float TiempoToSpawn;

    private void FixedUpdate()
    {
        // The spawning step adds no time and resets the counter, so each interval is slightly
        // longer than TiempoToSpawn; at 0 it spawns every second step.
        if (timer <= TiempoToSpawn)
        {
            timer += Time.deltaTime;
        }
        else
        {
            SpawnEnemigos();
            timer = 0;
        }
    }

    private void SpawnEnemigos()
    {
        NextFire = Time.time + FireRate;
        Instantiate(EnemigoPrefab, SpawnPoint.position, SpawnPoint.rotation);
    }
}
