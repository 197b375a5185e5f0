/*
 * Counts launches in PlayerPrefs, grants 300 coins on the first launch, caps the frame rate at 60
 * and loads the main menu scene after 3 seconds.
 */
using UnityEngine;

[System.Serializable]
public class LogoScene : MonoBehaviour
{
	virtual public void Start()
    {
        // GetInt returns 0 for a missing key, so the first launch stores 1.
        PlayerPrefs.SetInt("firstTimePlayed", PlayerPrefs.GetInt("firstTimePlayed") + 1);
        
        //Add 300 coins when the game is played for the first time
        if(PlayerPrefs.GetInt("firstTimePlayed") == 1)
            PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + 300);

        Application.targetFrameRate = 60;
        Invoke("LoadMainMenu", 3); 
    }

    virtual public void LoadMainMenu()
    {
        Application.LoadLevel("acc_mainMenuScene");
    }
}
