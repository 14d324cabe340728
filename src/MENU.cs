/*
 * Main-menu button handlers that load a scene by name, open the game's store page, or quit the
 * application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MENU : MonoBehaviour
{
    public void chargerNiveau(string niveau)
    {
        SceneManager.LoadScene(niveau);
    }
    public void ouvrirSite()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplestudio.SuperBallRace");
    }

    public void quitterJeu()
    {
        Application.Quit();
    }
}
