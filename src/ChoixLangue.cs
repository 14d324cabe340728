/*
 * Stores a two-language choice in PlayerPrefs. Language objects elsewhere read the static Français
 * and Anglais flags, and Choisi counts how many languages are selected. Each button can select its
 * language only when none is selected, or deselect its own language.
 */
using UnityEngine;

public class ChoixLangue : MonoBehaviour
{
    public static int Français = 0;
    public static int Anglais = 0;
    public GameObject FrançaisOK;
    public GameObject AnglaisOK;

    public int Choisi;



    // Use this for initialization
    void Start()
    {
        Français = PlayerPrefs.GetInt("Français");
        Anglais = PlayerPrefs.GetInt("Anglais");
        Choisi = PlayerPrefs.GetInt("Choisi");
        // With a delay of 0, Pardéfaut runs after Start. On a first launch every saved key reads
        // 0, so English becomes the default.
        Invoke("Pardéfaut", 0);
    }

    void Pardéfaut()
    {
        if (Choisi == 0)
        {
            Anglais = 1;
            Choisi += 1;
            PlayerPrefs.SetInt("Anglais", Anglais);
        }
    }

    public void FRANCE()
    {
        // Example: with English selected, Choisi is 1, so pressing FRANCE changes nothing.
        // ANGLETERRE must first deselect English, which brings Choisi back to 0.
        if(Choisi == 0 && Français == 0)
        {
            Choisi += 1 ;
            Français = 1;
        }
        else if(Français == 1)
        {
            Choisi -= 1;
            Français = 0;
        }
        PlayerPrefs.SetInt("Français", Français);
        PlayerPrefs.SetInt("Choisi", Choisi);
    }

    public void ANGLETERRE()
    {
        if (Choisi == 0 && Anglais == 0)
        {
            Choisi += 1;
            Anglais = 1 ;
        }
        else if(Anglais == 1)
        {
            Choisi -= 1;
            Anglais = 0;
        }
        PlayerPrefs.SetInt("Anglais", Anglais);
        PlayerPrefs.SetInt("Choisi", Choisi);
    }

    // Update is called once per frame
    void Update()
    {
        // Each checkmark is shown or hidden from its flag on every frame.
        if (Français == 0)
        {
            FrançaisOK.SetActive(false);
        }
        else
        {
            FrançaisOK.SetActive(true);
        }

        if (Anglais == 0)
        {
            AnglaisOK.SetActive(false);
        }
        else
        {
            AnglaisOK.SetActive(true);
        }
    }
}
