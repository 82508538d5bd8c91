/*
 * Counts a point each time tickon is found inactive, reactivating it so each deactivation scores
 * once. Fixed scores raise timeScale. Each frame the best score is stored in PlayerPrefs and shown
 * in a UI Text. OnGUI draws the current score with a style that Start sets up.
 */
using UnityEngine;
using UnityEngine.UI;

public class scoreSystem : MonoBehaviour
{

    int score;
    int highScore;
    GUIStyle scoreStyle = new GUIStyle();
    public Text Highscore;

    public GameObject tickon;

    // Start is called before the first frame update
    void Start()
    {

        scoreStyle.fontStyle = FontStyle.BoldAndItalic;
        scoreStyle.fontSize = 100;
        scoreStyle.normal.textColor = Color.white;

    }

    // Update is called once per frame
    void Update()
    {

        if (tickon.activeSelf == false)
        {

            score++;

            tickon.SetActive(true);

            // Thresholds fire once each, since score only passes each value one time.
            if (score == 10)
            {

                Time.timeScale = 1.5f;

            }
            else if (score == 20)
            {

                // Integer division: 20 / 7 is 2, so the scale becomes 2.
                Time.timeScale = score / 7;

            }

            else if (score == 30)
            {

                // 30 / 5 is 6, so the game runs at six times normal speed.
                Time.timeScale = score / 5;

            }

        }

        // The best score is kept as a float, and the field's value serves as the default when
        // nothing is stored yet, 0 at the start.
        if (score > PlayerPrefs.GetFloat("highscore", highScore))
        {

            highScore = score;
            PlayerPrefs.SetFloat("highscore", highScore);

        }

        PlayerPrefs.Save();

        Highscore.text = "HighScore: " + PlayerPrefs.GetFloat("highscore", highScore);

    }

    void OnGUI()
    {

        // The label box spans 1/5.34 of the screen width and a third of its height, anchored at
        // the top-left corner.
        GUI.Label(new Rect(0, 0, Screen.width / 5.34f, Screen.height / 3), "Score: " + score, scoreStyle);
        GUI.skin.textField.fontSize = Screen.width / 10;

    }

}
