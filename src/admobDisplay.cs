using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Holds an ad object assigned in the Inspector; no logic runs here.
/// </summary>
public class admobDisplay : MonoBehaviour
{
    public GameObject ad;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        

    }
}
