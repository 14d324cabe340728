/*
 * Shows or hides star objects from the static Achievement completion flags on every frame. Each of
 * the eleven star references is shown when its matching flag equals 1 and hidden otherwise.
 * Because it polls each frame, a star changes state as soon as its flag changes elsewhere, with no
 * event or callback needed.
 */
using UnityEngine;

public class AchievementStar : MonoBehaviour
{
    /// <summary>
    /// Each star field pairs with one flag: World1LevelN reads M1NN and World2LevelN reads M2NN.
    /// All eleven must be assigned in the Inspector, because Update calls SetActive on every one of
    /// them each frame.
    /// </summary>
    public GameObject World1Level1Star;
    public GameObject World1Level2Star;
    public GameObject World1Level3Star;
    public GameObject World1Level4Star;
    public GameObject World1Level5Star;
    public GameObject World1Level6Star;
    public GameObject World1Level7Star;
    public GameObject World1Level8Star;
    public GameObject World1Level9Star;
    public GameObject World2Level1Star;
    public GameObject World2Level2Star;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only the value 1 counts as earned. A value of 0, 2 or anything else takes the else
        // branch and hides the star.
        if (Achievement.M1N1 == 1)
        {
            World1Level1Star.SetActive(true);
        }
        else
        {
            World1Level1Star.SetActive(false);
        }

        if (Achievement.M1N2 == 1)
        {
            World1Level2Star.SetActive(true);
        }
        else
        {
            World1Level2Star.SetActive(false);
        }

        if (Achievement.M1N3 == 1)
        {
            World1Level3Star.SetActive(true);
        }
        else
        {
            World1Level3Star.SetActive(false);
        }

        if (Achievement.M1N4 == 1)
        {
            World1Level4Star.SetActive(true);
        }
        else
        {
            World1Level4Star.SetActive(false);
        }

        if (Achievement.M1N5 == 1)
        {
            World1Level5Star.SetActive(true);
        }
        else
        {
            World1Level5Star.SetActive(false);
        }

        if (Achievement.M1N6 == 1)
        {
            World1Level6Star.SetActive(true);
        }
        else
        {
            World1Level6Star.SetActive(false);
        }

        if (Achievement.M1N7 == 1)
        {
            World1Level7Star.SetActive(true);
        }
        else
        {
            World1Level7Star.SetActive(false);
        }

        if (Achievement.M1N8 == 1)
        {
            World1Level8Star.SetActive(true);
        }
        else
        {
            World1Level8Star.SetActive(false);
        }

        // The ninth world-1 star follows the same rule through M1N9.
        if (Achievement.M1N9 == 1)
        {
            World1Level9Star.SetActive(true);
        }
        else
        {
            World1Level9Star.SetActive(false);
        }

        // World 2 stars use the M2 flags in the same way. Only two world-2 stars are wired here,
        // for M2N1 and M2N2.
        if (Achievement.M2N1 == 1)
        {
            World2Level1Star.SetActive(true);
        }
        else
        {
            World2Level1Star.SetActive(false);
        }

        if (Achievement.M2N2 == 1)
        {
            World2Level2Star.SetActive(true);
        }
        else
        {
            World2Level2Star.SetActive(false);
        }
    }
}
