/*
 * Polls the GameManager flags every frame and enables the matching weapon components on the object
 * named Player. Weapon scripts are only ever switched on here. The Pentagrama object's sprite and
 * collider are turned on or off to follow its flag.
 */
using UnityEngine;

public class CheckArmas : MonoBehaviour
{
    public GameManager GM;
    void Update()
    {
        Cuchillos();
        Varita();
        Axe();
        Pentagrama();
    }
    private void Cuchillos()
    {
        if (GM.ArmaCuchillos)
        {
            GameObject.Find("Player").GetComponent<ArmaCuchillos>().enabled = true;
        }
    }
    private void Varita()
    {
        if (GM.ArmaVarita)
        {
            GameObject.Find("Player").GetComponent<DisparoVarita>().enabled = true;
        }
    }
    private void Axe()
    {
        if (GM.ArmaAxe)
        {
            GameObject.Find("Player").GetComponent<DisparoAxe>().enabled = true;
        }
    }
    private void Pentagrama()
    {
        if (GM.Pentagrama)
        {
            // Renderer and collider follow the same flag, so the area is never visible without
            // colliding, or colliding while unseen.
            GameObject.Find("Pentagrama").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Pentagrama").GetComponent<CircleCollider2D>().enabled = true;
        }
        else
        {
            GameObject.Find("Pentagrama").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("Pentagrama").GetComponent<CircleCollider2D>().enabled = false;

        }
    }
}
