/*
 * Handles the player's flight, restarting from a pause, and collisions. Each non-cancelled touch
 * lifts the player, while a constant drop pulls it down every frame. A drag while time is frozen
 * sets timeScale back to 1. Hitting a "cane" object turns off the camera, vibrates and snorts.
 * Hitting a "cookie" object destroys it, clears tickOff and plays a crunch.
 */
using UnityEngine;

public class PiggyMoveMent : MonoBehaviour
{
    public GameObject MainCam;
    public GameObject cookie;
    public GameObject tickOff;
    public AudioSource crunch;
    public AudioSource snort;

    // Start is called before the first frame update
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

        // Each touch adds 20 units/s, so one finger nets 20 - 8 = 12 units/s upward and two
        // fingers net 32.
        for (int i = 0; i < Input.touchCount; i++)
        {

            if (Input.GetTouch(i).phase != TouchPhase.Canceled)
            {

                transform.position += Vector3.up * (Time.deltaTime * 20);

            }
        }

        transform.position += Vector3.down * (Time.deltaTime * 8);

        // While paused, deltaTime is zero, so the movement above does nothing; only a Moved touch
        // restarts time at a scale of 1.
        if (Time.timeScale == 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {
                if (Input.GetTouch(i).phase == TouchPhase.Moved)
                {

                    Time.timeScale = 1;

                }
            }
        }


    }

    void OnCollisionEnter(Collision col)
    {

        if(col.gameObject.tag == "cane")
        {

            MainCam.SetActive(false);
            Handheld.Vibrate();
            snort.Play();

        }


        if (col.gameObject.tag == "cookie")
        {

            Destroy(col.gameObject);
            // Deactivating tickOff is the point signal that scoreSystem counts, when its tickon
            // refers to the same object.
            tickOff.SetActive(false);
            crunch.Play();

        }

    }
}
