/*
 * Calls TocarSom on this object's SomAleatorio whenever a collider tagged Bola enters its trigger.
 */
using UnityEngine;

public class SomDeChute : MonoBehaviour
{
    private SomAleatorio som;
    void Start()
    {
        som = GetComponent<SomAleatorio>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Bola")
        {
            som.TocarSom();
        }
    }
}
