/*
 * Keeps one object with this tag across scene loads: a later duplicate destroys itself in Awake,
 * while the first is kept with DontDestroyOnLoad.
 */
using UnityEngine;

public class SomBotoes : MonoBehaviour
{
    private void Awake()
    {
        Destruir();
    }

    private void Destruir()
    {
        if (GameObject.FindGameObjectsWithTag(tag).Length > 1)
        {
            Destroy(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
        }
    }
}
