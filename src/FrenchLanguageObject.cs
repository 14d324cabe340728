using UnityEngine;

public class FrenchLanguageObject : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Every 0.01 s, this removes the object once French is off.
        InvokeRepeating("bleu", 0.01f, 0.01f);
    }

    void bleu()
    {
        if (ChoixLangue.Français == 0)
        {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
