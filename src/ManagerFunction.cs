/*
 * Holds the prefabs and spawn points for the scrolling obstacles and pickups, and builds one wave
 * per Generate call. Each spawner draws an int from Random.Range, whose upper bound is excluded,
 * and instantiates a prefab under one spawn transform. Most spawners share the selector field, but
 * each one overwrites it before reading it. A subclass's Update counts Timer down and calls
 * Generate, which sets Timer again.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class ManagerFunction : MonoBehaviour
{

    public GameObject topCane;
    public GameObject topLeg;
    public GameObject bottomCane;
    public GameObject bottomLeg;
    public GameObject teddy;
    public GameObject cookie;
    public GameObject player;
    public GameObject flyTeddy;
    public GameObject wiggle;
    public GameObject teddyDance;
    public GameObject gameOver;
    
    public Transform topInstantiator;
    public Transform BottomInstantiator;
    public Transform low;
    public Transform medium;
    public Transform high;
    public Transform upperTeddy;
    public Transform lowerTeddy;
    public Transform lowestTeddy;
    public Transform dancer;




    /// <summary>
    /// Shared scratch value: each spawner assigns it before testing, so no roll carries over from
    /// one spawner to the next.
    /// </summary>
    private int selector;

    /// <summary>
    /// Manager's Update counts this down each frame and calls Generate at zero. Before the first
    /// wave it starts from whatever value the scene gives it.
    /// </summary>
    public float Timer;


    /// <summary>
    /// Runs every spawner once in a fixed order and sets Timer last, so the next wave comes after
    /// time scaled seconds. For example, Generate(2.5f) gives a wave every 2.5 scaled seconds.
    /// </summary>
    protected void Generate(float time)
    {

        topCaneGenerator();
        bottomCaneGenerator();
        cookieGenerator();
        flyTeddyGenerator();
        dancingTeddy();
         Ads();
        Timer = time;

    }

    /// <summary>
    /// Random.Range on ints excludes the upper bound, so selector is 1 to 8 here. A cane comes on
    /// 1, 4, 5 or 8 and a leg on 2, 3, 6 or 7, an even split.
    /// </summary>
    protected void topCaneGenerator()
    {

        selector = Random.Range(1, 9);

        if(selector == 1)
        {
             // Passing a Transform as the second argument makes the copy a child of
             // topInstantiator, placed at that spawn point.
             Instantiate(topCane, topInstantiator);

        }
        else if (selector == 2)
        {
            Instantiate(topLeg, topInstantiator);
        }
        else if (selector == 3)
        {
            Instantiate(topLeg, topInstantiator);
        }
        else if (selector == 4)
        {
            Instantiate(topCane, topInstantiator);
          
        }
        else if (selector == 5)
        {
            Instantiate(topCane, topInstantiator);
           
        }
        else if (selector == 6)
        {
            Instantiate(topLeg, topInstantiator);
        }
        else if (selector == 7)
        {
            Instantiate(topLeg, topInstantiator);
        }
        else if (selector == 8)
        {
            Instantiate(topCane, topInstantiator);
          
        }




    }


    protected void bottomCaneGenerator()
    {

        // This local shadows the field and draws 1 to 3, so a cane, a leg and a teddy each come a
        // third of the time.
        int selector = Random.Range(1, 4);

        if (selector == 1)
        {
            Instantiate(bottomCane, BottomInstantiator);

        }
        else if (selector == 2)
        {
           Instantiate(bottomLeg, BottomInstantiator);
            
        }
       
        else if (selector == 3)
        {
           // This branch spawns a teddy in place of a cane or leg, so the bottom lane is never
           // left empty.
           teddyGenerator();
        }



    }

    protected void teddyGenerator()
    {

        Instantiate(teddy, BottomInstantiator);



    }

    protected void cookieGenerator()
    {
        // Draws 1 to 3 and places one cookie at the low, medium or high point, each with a
        // one-in-three chance, so every wave has a cookie.
        selector = Random.Range(1, 4);

        if (selector == 1)
        {
            Instantiate(cookie, low);
        }
        else if (selector == 2)
        {
            Instantiate(cookie, medium);
        }
        else if (selector == 3)
        {
            Instantiate(cookie, high);
        }
    }


    protected void flyTeddyGenerator()
    {

        // Every wave also spawns one flying teddy at one of three heights, chosen with equal odds.
        selector = Random.Range(1, 4);

        if (selector == 1)
        {
            Instantiate(flyTeddy, upperTeddy);
        }
        else if (selector == 2)
        {
            Instantiate(flyTeddy, lowerTeddy);
        }
        else if (selector == 3)
        {
            Instantiate(flyTeddy, lowestTeddy);
        }
    }


    protected void dancingTeddy()
    {
        // Draws 1 to 34 and spawns a dancer only on 7, a 1-in-34 chance per wave. At 2.5 s per
        // wave that averages one dancer every 85 scaled seconds.
        selector = Random.Range(1, 35);

        if(selector == 7)
        {
            Instantiate(teddyDance, dancer);
        }

    }


    protected void Ads()
    {
        
        // This is a fresh draw with the same 1-in-34 odds, so showing an ad does not depend on
        // whether a dancer spawned.
        selector = Random.Range(1, 35);

        if (selector == 15)
        {
            
            Advertisement.Show();
            
            // Only reached when the roll was 15, so the logged value is always 15.
            Debug.Log(selector);

        }

    }

}
