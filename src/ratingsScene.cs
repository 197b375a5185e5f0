/*
 * Runs a rate-the-game prompt. Awake skips to the main menu once a rating has been accepted;
 * otherwise it resets the time scale and finds the shared Sounds object. Update raycasts each
 * mouse press against 2D colliders and handles three buttons by object name. Each button stores a
 * choice under gameRated, plays a touch sound and sends a tracking event when a
 * FlurryPersistantObject exists. ShowRateGameLink opens a store page URL chosen by the appstore
 * string.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class ratingsScene : MonoBehaviour
{

    public Sounds sounds;

    
    public void Awake()
    {
        // Only value 1 skips the prompt. Values 2 and 3, stored by the other buttons, let it show
        // again on a later load.
        if (PlayerPrefs.GetInt("gameRated") == 1)
        {
           
            SceneManager.LoadScene("acc_mainMenuScene");
        }
        
        // Invoke delays in Update run on scaled time, so a timeScale of zero left over from
        // earlier would stop them from firing.
        Time.timeScale = 1;
        // Throws if the scene has no object named Sounds.
        sounds = (Sounds)GameObject.Find("Sounds").GetComponent(typeof(Sounds));
    }

    public void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // Casts the camera ray against 2D colliders, so the buttons need Collider2D
            // components.
            RaycastHit2D hit = Physics2D.GetRayIntersection(ray, Mathf.Infinity);
            if (hit.collider != null)
            {
                if (hit.collider.transform.name == "OkIWill")
                {
                    sounds.PlayTouchSound();
                    ShowRateGameLink();
                    // The player stays in this scene after the link opens, and value 1 makes Awake
                    // skip the prompt next time.
                    PlayerPrefs.SetInt("gameRated", 1);
                    if (GameObject.Find("FlurryPersistantObject"))
                    {
                        GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "Ok I will Rate");
                    }
                }
                else
                {
                    if (hit.collider.transform.name == "MayBeLater")
                    {
                        sounds.PlayTouchSound();
                        PlayerPrefs.SetInt("gameRated", 2);
                        // Gives the touch sound 0.75 seconds of scaled time before the scene
                        // changes.
                        Invoke("GoToMainMenu", 0.75f);
                        if (GameObject.Find("FlurryPersistantObject"))
                        {
                            GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "MayBeLater");
                        }
                    }
                    else
                    {
                        if (hit.collider.transform.name == "NoNever")
                        {
                            sounds.PlayTouchSound();
                            PlayerPrefs.SetInt("gameRated", 3);
                            Invoke("GoToMainMenu", 0.75f);
                            if (GameObject.Find("FlurryPersistantObject"))
                            {
                                GameObject.Find("FlurryPersistantObject").BroadcastMessage("TrackEvent", "NoNever");
                            }
                        }
                    }
                }
            }
        }
        // Escape, which is also the Android back button, leaves without storing a choice.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("acc_mainMenuScene");
        }
    }

    public void GoToMainMenu()
    {
        SceneManager.LoadScene("acc_mainMenuScene");
    }

    /// <summary>
    /// Reads store-specific links from PlayerPrefs, so those keys must already be set. An appstore
    /// value outside the seven names opens nothing.
    /// </summary>
    public void ShowRateGameLink()
    {
        Debug.Log("Ok I Will Late");
        if (PlayerPrefs.GetString("appstore") == "google")
        {
            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_googlePlay"));
        }
        else
        {
            if (PlayerPrefs.GetString("appstore") == "amazon")
            {
                Application.OpenURL(PlayerPrefs.GetString("rateGameLink_amazon"));
            }
            else
            {
                if (PlayerPrefs.GetString("appstore") == "ios")
                {
                    Application.OpenURL(PlayerPrefs.GetString("rateGameLink_ios"));
                }
                else
                {
                    if (PlayerPrefs.GetString("appstore") == "slideme")
                    {
                        Application.OpenURL(PlayerPrefs.GetString("rateGameLink_slideme"));
                    }
                    else
                    {
                        if (PlayerPrefs.GetString("appstore") == "opera")
                        {
                            Application.OpenURL(PlayerPrefs.GetString("rateGameLink_opera"));
                        }
                        else
                        {
                            if (PlayerPrefs.GetString("appstore") == "samsung")
                            {
                                Application.OpenURL(PlayerPrefs.GetString("rateGameLink_samsung"));
                            }
                            else
                            {
                                if (PlayerPrefs.GetString("appstore") == "mobango")
                                {
                                    Application.OpenURL(PlayerPrefs.GetString("rateGameLink_mobango"));
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
