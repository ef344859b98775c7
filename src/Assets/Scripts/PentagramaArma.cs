/*
 * Sizes the pentagram by copying Pentagrama_Area from the GameManager into its x and y scale every
 * frame while the pentagram level is 1 to 4. At any other level the scale is left unchanged.
 */
using UnityEngine;

public class PentagramaArma : MonoBehaviour
{
        /// <summary>
        /// The field is static, so every instance shares one reference, and each Start overwrites
        /// it with the same lookup.
        /// </summary>
        private static GameManager GM;
        void Start()
        {
                GM = GameObject.Find("GameManager").GetComponent<GameManager>();
        }

        // Update is called once per frame
        void Update()
        {
            switch(GM.Pentagrama_Nivel)
            {
                case 1:
                    gameObject.transform.localScale = new Vector3(GM.Pentagrama_Area, GM.Pentagrama_Area, 0f);
                    break;
                  case 2:
                    gameObject.transform.localScale = new Vector3(GM.Pentagrama_Area, GM.Pentagrama_Area, 0f);
                    break;
                case 3:
                    gameObject.transform.localScale = new Vector3(GM.Pentagrama_Area, GM.Pentagrama_Area, 0f);
                    break;
                case 4:
                    gameObject.transform.localScale = new Vector3(GM.Pentagrama_Area, GM.Pentagrama_Area, 0f);
                    break;
            }
        }
}
