using UnityEngine;

public class SomAleatorio : MonoBehaviour
{
    public AudioClip[] sons;

    /// <summary>
    /// Plays one of this object's clips, picked at random, through its AudioSource.
    /// </summary>
    public void TocarSom()
    {
        AudioSource fonte = GetComponent<AudioSource>();
        fonte.clip = sons[Random.Range(0, sons.Length)];
        fonte.Play();
    }
}
