/*
 * Each frame counts Timer down and spawns a wave through Generate when it runs out; an inactive
 * player freezes time and shows the game-over object.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class Manager : ManagerFunction
{

   private ManagerFunction Functions = new ManagerFunction();
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {


        Timer -= Time.deltaTime;

        if(player.activeSelf == false)
        {
            // A timeScale of zero also makes deltaTime zero, so Timer stops and no further waves
            // spawn until time resumes.
            Time.timeScale = 0;
            gameOver.SetActive(true);
        }

        if (Timer <= 0)
        {
            Generate(2.5f);
        }


    }




}
