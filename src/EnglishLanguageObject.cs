/*
 * Every 0.01 s, destroys its own object if English is not selected in ChoixLangue.
 */
using UnityEngine;

public class EnglishLanguageObject : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        InvokeRepeating("vert", 0.01f, 0.01f);
    }

    void vert()
    {
        if (ChoixLangue.Anglais == 0)
        {
            Destroy(gameObject);
        }
    }
}
