using UnityEngine;

public class Randomise : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Outside the band from -3 to 5 the object drifts back toward it at 1 unit per scaled
        // second. Inside the band it does not move.
        if(transform.position.y <= -3)
        {

            transform.position += Vector3.up * Time.deltaTime;

        }

        else if(transform.position.y >= 5)
        {

            transform.position += Vector3.down * Time.deltaTime;

        }


    }
}
