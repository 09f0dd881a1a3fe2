/*
 * Trigger relay on the enemy's foot: a ball entering calls the Inimigo's InimigoIA.Chute, and a
 * ball leaving clears podeChutar.
 */
using UnityEngine;

public class PeIA : MonoBehaviour
{
    private InimigoIA ia;

    private void Start()
    {
        // The first object tagged Inimigo is used, so one enemy is assumed.
        ia = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<InimigoIA>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Bola")
        {
            ia.Chute();
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Bola")
        {
            ia.podeChutar = false;
        }
    }
}
