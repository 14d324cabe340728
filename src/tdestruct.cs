using UnityEngine;

public class tdestruct : MonoBehaviour
{
    public int delay;
    public int delay2=100;

    // Use this for initialization
    void Start()
    {
        // Two timers run, from delay and delay2, and the shorter one removes the object.
        Destroy(gameObject, delay);      
            
    }


    public void Awake()
    {

        Destroy(gameObject, delay2);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
