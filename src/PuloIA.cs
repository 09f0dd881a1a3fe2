/*
 * Trigger zone that drives the Inimigo's InimigoIA.podePular. The flag is true while the ball is
 * inside, or while ChaoGol ground is inside and the enemy's movement.x is positive, and it becomes
 * false when either leaves.
 */
using UnityEngine;

public class PuloIA : MonoBehaviour
{
    private InimigoIA ia;

    private GameObject _bola;

    private void Start()
    {
        _bola = GameObject.FindGameObjectWithTag("Bola");
        ia = GameObject.FindGameObjectWithTag("Inimigo").GetComponent<InimigoIA>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Bola")
        {
            ia.podePular = true;
        }

        // The ChaoGol rule is checked on enter and on every stay frame, so it takes effect once
        // the enemy starts moving in positive x while already overlapping.
        if(ia.movimento.x > 0)
        {
            if (collision.gameObject.tag == "ChaoGol")
            {
                ia.podePular = true;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        // Either tag leaving clears podePular even if the other is still inside, until a later
        // trigger event sets it again.
        if (collision.gameObject.tag == "Bola")
        {
            ia.podePular = false;
        }
        if (collision.gameObject.tag == "ChaoGol")
        {
            ia.podePular = false;
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (ia.movimento.x > 0)
        {
            if (collision.gameObject.tag == "ChaoGol")
            {
                ia.podePular = true;
            }
        }
    }
}
