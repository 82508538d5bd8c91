using UnityEngine;

public class wiggler : MonoBehaviour
{

    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // The earliest scheduled call wins, so the object goes about 1.3 seconds after its first
        // Update.
        Destroy(gameObject, 1.3f);
        
    }
}
