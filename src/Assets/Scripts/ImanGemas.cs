using UnityEngine;

public class ImanGemas : MonoBehaviour
{
    private GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame so the pickup range follows changes to GM.Iman.
        gameObject.GetComponent<CircleCollider2D>().radius = GM.Iman;
    }
}
