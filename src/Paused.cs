/*
 * Two button handlers share one isPaused toggle. PAUSE switches timeScale between 0 and 1, and
 * RALENTI switches it between 0.5 and 1.
 */
using UnityEngine;

public class Paused : MonoBehaviour
{
    public bool isPaused = false;

    // Use this for initialization
    void Start()
    {
        isPaused = false;
    }

    // Update is called once per frame
    void Update()
    {    
    }

    public void PAUSE()
    {
        isPaused = !isPaused;

        if (isPaused)
        {
            Time.timeScale = 0;
        }

        else
        {
            Time.timeScale = 1;
        }
    }

    public void RALENTI()
    {
        // Because the flag is shared, pressing PAUSE and then RALENTI flips it back to false and
        // restores normal speed.
        isPaused = !isPaused;

        if (isPaused)
        {
            Time.timeScale = 0.5f;
        }

        else
        {
            Time.timeScale = 1;
        }
    }
    }
