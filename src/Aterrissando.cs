/*
 * Plays the landing sound from the object named Aterrisagem when a collider on layer index 3
 * enters this trigger, except while GameController is repositioning players after a goal.
 */
using UnityEngine;

public class Aterrissando : MonoBehaviour
{
    private SomAleatorio som;
    // Start is called before the first frame update
    void Start()
    {
        som = GameObject.Find("Aterrisagem").GetComponent<SomAleatorio>();
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.layer == 3 && !GameObject.Find("GameController").GetComponent<GameController>().reposicionando)
            som.TocarSom();
    }

}
