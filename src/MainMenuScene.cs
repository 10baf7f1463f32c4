using UnityEngine;
using UnityEngine.UI;
public class MainMenuScene : MonoBehaviour {
	public GameObject moreAppBtn;
	public GameObject playBtn;
    public GameObject exitDialogue;
	public GameObject loadingImage;
	public GameObject logoImage;
	public AudioClip clickSound;

	private AudioSource audiosource;
	// Use this for initialization
	void Start () {
        // Both the loading image and the exit dialogue start hidden whatever state they were saved
        // in.
        loadingImage.SetActive(false);
        exitDialogue.SetActive(false);
        audiosource = Camera.main.GetComponent<AudioSource>();
        // Keeps the screen awake for the rest of the session, not only in this menu.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Resets the time scale in case a previous scene paused the game.
        Time.timeScale = 1;

    }

	// Update is called once per frame
	void Update () {
		// Back on Android maps to Escape; pressing it again while the dialogue is open only keeps
		// it shown.
		if (Input.GetKeyDown (KeyCode.Escape)) {
            exitDialogue.SetActive (true);
		}
	}

	/// <summary>
	/// Ons the click on Yes Button.
	/// </summary>
	public void YesButtonOnClick (){
		audiosource.PlayOneShot (clickSound);
		Application.Quit ();
	}

	/// <summary>
	/// Ons the click on No Button.
	/// </summary>
	public void NoButtonOnClick (){
		audiosource.PlayOneShot (clickSound);
        exitDialogue.SetActive(false);
	}

	/// <summary>
	/// Ons the click on play button.
	/// </summary>
	public void playPressed(){
		
		audiosource.PlayOneShot (clickSound);
		// The menu buttons are hidden before the scene load so they cannot be pressed twice.
		logoImage.SetActive (false);
		moreAppBtn.SetActive (false);
		playBtn.SetActive (false);
        Application.LoadLevel("InGame_Adverts");

	}

	/// <summary>
	/// Ons the click on more apps button.
	/// </summary>
	public void moreAppsPressed(){
		audiosource.PlayOneShot (clickSound);
        AGameUtils.moreAppsLink();
	}

	/// <summary>
	/// Ons the click on  rate.
	/// </summary>
	public void RateUsPressed(){
		audiosource.PlayOneShot (clickSound);
	}

	/// <summary>
	/// App _1_btn.
	/// </summary>
	public void app_1_btn(){
		AGameUtils.app_1();
    }
	
	/// <summary>
	/// App _2_btn.
	/// </summary>
	public void app_2_btn(){
		AGameUtils.app_2();
    }

	/// <summary>
	/// App _3_btn.
	/// </summary>
	public void app_3_btn(){
		AGameUtils.app_3();
    }

	/// <summary>
	/// App _4_btn.
	/// </summary>
	public void app_4_btn(){
		AGameUtils.app_4();
    }

    public void privacy_policy_Open() {
        AGameUtils.privacy_policy();
    }

    public void facebook_Link_Open() {
        AGameUtils.facebook_open();
    }
}
