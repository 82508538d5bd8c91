/*
 * Button handlers that load scenes by build index (0 for the menu, 1 for play or retry, 2 for
 * controls), quit the app, or open the Android share sheet. share builds a text/plain send intent
 * from the subject and body fields and starts it from Unity's current activity.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class buttonMenu : MonoBehaviour
{
    /// <summary>
    /// Passed as the share intent's subject and text extras.
    /// </summary>
    private string subject = "Piggy Piggy: The Cookie Islands";
    private string body = "https://play.google.com/store/apps/details?id=com.example.piggy";
    /// <summary>
    /// play and retry both load index 1, so a retry starts the game scene fresh, the same as a
    /// first play.
    /// </summary>
    public void play()
    {

        SceneManager.LoadScene(1);

    }

    public void retry()
    {

        SceneManager.LoadScene(1);

    }


    public void quit()
    {

        Application.Quit();

    }


    public void menu()
    {

        SceneManager.LoadScene(0);

    }

    public void control()
    {

        SceneManager.LoadScene(2);

    }

    public void share()
    {

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        // Intent setters return the intent itself, so the typed Call is used even though the
        // returned object is discarded.
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        // The intent must be started from a running Android activity, which Unity exposes as the
        // static currentActivity.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);

    }



}
