using UnityEngine;

/// <summary>
/// Moves at 10 units per scaled second and is destroyed after 9 seconds, about 90 units.
/// </summary>
public class TeddyMover : MonoBehaviour
{

    float timer;

    // Start is called before the first frame update
    void Start()
    {
        timer = 9;
    }

    // Update is called once per frame
    void Update()
    {
        timer -= Time.deltaTime;
        transform.position += Vector3.left * Time.deltaTime * 10;

        if (timer <= 0)
        {

            Destroy(gameObject);

        }

    }
}
