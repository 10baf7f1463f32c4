/*
 * Drives the end-of-level screen. It reads the saved "GameOver" string to choose which result
 * dialog and sound to show, and it updates level unlocking and the rate-prompt counter in
 * PlayerPrefs. On entry it requests a non-rewarded ad and destroys the object tagged Player. Each
 * button handler plays a click, then loads a scene, opens the rating link, closes the rate dialog
 * or forwards to the AGameUtils store links.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOver : MonoBehaviour {

    public GameObject rateUsDialog, timesUpDialog, levelCompleteDialog, gameoverDialog, NextButton,loadingImage;
    public AudioClip clickSound, levelCompleteSound, timesUpSound, levelFailSound;
    private GameObject player;
    private AudioSource audiosource;
	// Use this for initialization
	void Start ()
    {
        AdsNetwork.ShowNonIncentiveAd("unity");
        loadingImage.SetActive(false);
        audiosource = Camera.main.GetComponent<AudioSource>();
        GameStatus();
        player = GameObject.FindGameObjectWithTag("Player");
        Destroy(player);
    }
	
    private void GameStatus(){
        Debug.Log(PlayerPrefs.GetString("GameOver"));
        // The checks run in order, so a value containing "LevelComplete" wins even if it also
        // contains another marker; a value that matches none shows no dialog.
        if (PlayerPrefs.GetString("GameOver").Contains("LevelComplete"))
        {
            // Unlocks a level only when the finished level is the newest unlocked one. For
            // example, LevelID 3 with UnlockedLevel 3 raises it to 4, while replaying level 2
            // leaves it at 4.
            if (PlayerPrefs.GetInt("LevelID") == PlayerPrefs.GetInt("UnlockedLevel"))
            {
                PlayerPrefs.SetInt("UnlockedLevel", PlayerPrefs.GetInt("UnlockedLevel") + 1);
            }
            levelCompleteDialog.SetActive(true);
            Debug.Log(PlayerPrefs.GetString("GameOver"));
            if(PlayerPrefs.GetInt("LevelID")==15)
            {
                NextButton.SetActive(false);
            }
            // Both branches add one, since a missing key reads as 0. While RateUs is 0, CallRateUs
            // resets the counter to 0 each time it shows the dialog, so every completion goes from
            // 0 to 1 and prompts again. Once RateUs is 1, the counter climbs to 2, 3 and so on and
            // never prompts.
            if(PlayerPrefs.GetInt("CallRU")==0)
            {
                PlayerPrefs.SetInt("CallRU", 1);
            }
            else
            {
                PlayerPrefs.SetInt("CallRU", PlayerPrefs.GetInt("CallRU") + 1);
            }
            if (PlayerPrefs.GetInt("CallRU") == 1)
            {
                CallRateUs();
            }
            audiosource.PlayOneShot(levelCompleteSound);
        }
        else if(PlayerPrefs.GetString("GameOver").Contains("Time'sUp"))
        {
			timesUpDialog.SetActive(true);
			audiosource.PlayOneShot(timesUpSound);
        }
        else if(PlayerPrefs.GetString("GameOver").Contains("GameFail"))
        {
            gameoverDialog.SetActive(true);
            audiosource.PlayOneShot(levelFailSound);
        }
    }

    public void OnMainMenueBtnClick()
    {
        audiosource.PlayOneShot(clickSound);
        AdsNetwork.ShowNonIncentiveAd("unity");
        SceneManager.LoadScene("MainMenuScene");
    }

    public void OnRestartBtnClick()
    {
        audiosource.PlayOneShot(clickSound);
        loadingImage.SetActive(true);
        AdsNetwork.ShowNonIncentiveAd("startapp");
        // Loads the scene that comes one before this one in build order, rather than reloading the
        // current scene.
        Application.LoadLevel(Application.loadedLevel - 1);
    }

    public void OnNextBtnClick()
    {
        audiosource.PlayOneShot(clickSound);
        PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("LevelID") + 1);
        Application.LoadLevel("LevelSelectionScene");
    }

    public void OnFeedback()
    {
        audiosource.PlayOneShot(clickSound);
        rateUsDialog.SetActive(false);
    }

    public void OnReview()
    {
        audiosource.PlayOneShot(clickSound);
        // Setting RateUs to 1 stops CallRateUs from opening the dialog again; the other two close
        // buttons leave it at 0.
        PlayerPrefs.SetInt("RateUs", 1);
        rateUsDialog.SetActive(false);
        Application.OpenURL(UserPreferences.rateUsLink);
    }

    public void OnCross()
    {
        audiosource.PlayOneShot(clickSound);
        rateUsDialog.SetActive(false);
    }
    
    private void CallRateUs()
    {
        if (PlayerPrefs.GetInt("RateUs") == 0)
        {
            rateUsDialog.SetActive(true);
            PlayerPrefs.SetInt("CallRU", 0);
        }
    }

	public void app_1_btn ()
	{
		AGameUtils.app_1 ();
	}

	public void app_2_btn ()
	{
		AGameUtils.app_2 ();
	}

	public void app_3_btn ()
	{
		AGameUtils.app_3 ();
	}

	public void app_4_btn ()
	{
		AGameUtils.app_4 ();
	}
}
