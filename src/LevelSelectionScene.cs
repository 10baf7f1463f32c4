using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionScene : MonoBehaviour {
	public GameObject loadImage;
	public GameObject lockImage;
	public GameObject okBtn;
	public Button next;
	public Image[] img;

	private AudioSource audioSource;
	public AudioClip clickSound;

	private int levelNumber;	

	// Use this for initialization
	void Start () {

		lockImage.SetActive( false );
		
		audioSource = Camera.main.GetComponent<AudioSource>();

		SetDefaultLevel ();
	}

	void SetDefaultLevel(){
			loadImage.SetActive (false);
			// GetInt returns 0 for a missing key, so a first run is treated as having stage 1
			// unlocked.
			if( PlayerPrefs.GetInt ("UnlockedLevel") == 0 ){
				PlayerPrefs.SetInt("UnlockedLevel",1);
			}
			for(int i=1;i<=PlayerPrefs.GetInt("UnlockedLevel");i++){
				// Level buttons must be scene objects named "1", "2" and so on, with the lock icon
				// as child 0.
				GameObject.Find(i+"").transform.GetChild(0).gameObject.SetActive(false);
			}
			PlayerPrefs.SetInt("LevelID", PlayerPrefs.GetInt("UnlockedLevel"));
			// The highlighted sprite for stage N loads from Resources at 2D/LevelSelection/N_2.
			GameObject.Find(PlayerPrefs.GetInt("UnlockedLevel")+"").GetComponent<Image>().sprite = Resources.Load<Sprite>("2D/LevelSelection/"+PlayerPrefs.GetInt("UnlockedLevel")+"_2");
	}

    /// <summary>
    /// Select the level.
    /// </summary>
    /// <param name="button">Button.</param>
    public void SelectLevel( Button button ){ 
		audioSource.PlayOneShot(clickSound);
        next.interactable = true;
		// Child 0 of the button is the lock icon that SetDefaultLevel hides; an active lock blocks selection.
		if (!GameObject.Find(button.name).transform.GetChild(0).gameObject.activeSelf) {	
			// Button names must parse as integers; int.Parse throws on any other name.
			PlayerPrefs.SetInt("LevelID", int.Parse(button.name)); // level number replace
			levelNumber = PlayerPrefs.GetInt("LevelID"); // level number replace
			// The img array is assumed to hold 15 entries, one per stage; all except the chosen
			// one are hidden.
			for(int i=1; i<=15; i++){
				if(i==int.Parse(button.name)){
					continue;
				}
                img[i-1].gameObject.SetActive(false);
			}
            img[levelNumber-1].gameObject.SetActive(true);
		} else {
            next.interactable = false;
		}
	}

	/// <summary>
	/// Ons the back.
	/// </summary>
	public void OnBack(){
		audioSource.PlayOneShot(clickSound);
		Application.LoadLevel("MainMenuScene");
	}

	/// <summary>
	/// Okk Button .
	/// </summary>
	public void okBtnOnClick(){
		audioSource.PlayOneShot (clickSound);
		lockImage.SetActive( false );
	}

	/// <summary>
	/// On select the level.
	/// </summary>
	public void OnSelect(){
		audioSource.PlayOneShot (clickSound);
		Application.LoadLevel("GamePlay");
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
}
