/*
 * Scene-loading button handlers: chargerNiveau loads the named scene only when the static
 * Achievement flags M1N1 through M1N8 all equal exactly 1; chargerNiveauM2 loads without any
 * check.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AchievementButton : MonoBehaviour
{
    public void chargerNiveau (string niveau)
    {
        // If any of these flags holds a value other than 1, the call does nothing.
        if (Achievement.M1N1 == 1 && Achievement.M1N2 == 1 && Achievement.M1N3 == 1 && Achievement.M1N4 == 1 && Achievement.M1N5 == 1 && Achievement.M1N6 == 1 && Achievement.M1N7 == 1 && Achievement.M1N8 == 1)
        {
            SceneManager.LoadScene(niveau);
        }
    }

    public void chargerNiveauM2(string niveau)
    {
     SceneManager.LoadScene(niveau);    
    }
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
