/*
 * Keeps the camera centred on the object named PlayerIsaac. Each frame it copies the player's x
 * and y and keeps the camera's own z, so the 2D view stays at its depth.
 */
using UnityEngine;

public class Camara : MonoBehaviour
{
        
        public Transform Player;
        public Vector3 movimiento;

        
        void Start()
        {
                Player = GameObject.Find("PlayerIsaac").transform;
                movimiento =  GameObject.Find("PlayerIsaac").transform.position;
                
        }

        // Update is called once per frame
        void Update()
        {
            transform.position = new Vector3(Player.position.x, Player.position.y, transform.position.z);

                

        }
        
}
