/*
 * Turns the object to face the held direction key, arrows or WASD, about z. Right is 0 degrees,
 * left 180, up 90 and down -90.
 */
using UnityEngine;

public class RotateCuchillos : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        transform.rotation = Quaternion.Euler(Vector3.forward * 0);
    }

    // Update is called once per frame
    void Update()
    {

            // Checks run in the order right, left, up, down, so D held with W faces right. With no
            // key held, the last rotation stays.
            if (Input.GetKey(KeyCode.RightArrow)||Input.GetKey(KeyCode.D))
            {
                transform.rotation = Quaternion.Euler(Vector3.forward * 0);
            }
            else if (Input.GetKey(KeyCode.LeftArrow)|| Input.GetKey(KeyCode.A))
            {
                transform.rotation = Quaternion.Euler(Vector3.forward * 180);
            }
            else if (Input.GetKey(KeyCode.UpArrow)|| Input.GetKey(KeyCode.W))
            {
                transform.rotation = Quaternion.Euler(Vector3.forward * 90);
            }
            else if (Input.GetKey(KeyCode.DownArrow)|| Input.GetKey(KeyCode.S))
            {
                transform.rotation = Quaternion.Euler(Vector3.forward * -90);
            }
    }
}
