/*
 * Moves the player from the horizontal and vertical axes and handles enemy hits. Update reads
 * input and loads the Muerte scene once health drops below 1. FixedUpdate moves the Rigidbody2D by
 * the input times moveSpeed per physics step. Each collision with an Enemigo starts Contador.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine;
using System.Collections;



public class PlayerController : MonoBehaviour
{
    public Rigidbody2D rb;
    private Vector2 movement;
    public float moveSpeed = 5f;
    public GameManager GM;
    public ScriptXP SXP;
    void Start()
    {
        GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        rb = gameObject.GetComponent<Rigidbody2D>();
        SXP = GameObject.Find("GameManager").GetComponent<ScriptXP>();

    }

    
    void Update()
    {
        movement.x = Input.GetAxisRaw("Horizontal");
        movement.y = Input.GetAxisRaw("Vertical");
        if (GM.VidaActual <1) 
        {
            SceneManager.LoadScene("Muerte");
        }
        
    }
    /// <summary>
    /// Takes one health point and shrinks the health bar by difVida as soon as it starts, then
    /// waits 0.2 seconds before ending.
    /// </summary>
    IEnumerator Contador()
    {
        GM.VidaActual--;
        SXP.VidaBar.fillAmount -= SXP.difVida;
        yield return new WaitForSeconds(0.2f);
    }
    private void FixedUpdate()
    {
        rb.MovePosition(rb.position + movement * moveSpeed * Time.fixedDeltaTime);
    }
    private void OnCollisionEnter2D(Collision2D cl)
    {
        if(cl.gameObject.CompareTag("Enemigo"))
        {
            StartCoroutine(Contador());
        }
    }

}
