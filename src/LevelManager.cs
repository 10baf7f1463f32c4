/*
 * Drives a level-selection screen from two stored values. Awake seeds UnlockedLevel and LevelID at
 * 1 when they are absent. Start reveals every unlocked level and preselects the highest one.
 * OnClickLevel moves the highlight and stores the chosen level as LevelID. NextButton only
 * activates the loading object; the chosen level is passed on through LevelID.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    public GameObject mainPanel;
    public GameObject loading;

    ////level image
    public GameObject[] level;
    public GameObject[] lockImg;
    public GameObject[] replaceImage;

    //// next button
    public GameObject _next;

    /// <summary>
    /// Highest unlocked level, counted from 1; a level val is selectable only when val &lt;=
    /// unLockCount.
    /// </summary>
    int unLockCount;
    int levelCount;

	public GameObject[] levelObj;//level top banner image

	void Awake(){
        if (!PlayerPrefs.HasKey ("UnlockedLevel")) {
			PlayerPrefs.SetInt ("UnlockedLevel", 1);
		}
        if (!PlayerPrefs.HasKey("LevelID"))
        {
            PlayerPrefs.SetInt("LevelID", 1);
        }

		unLockCount = 0;
	}	
	
	void Start () {
        Time.timeScale = 1;
        unLockCount = PlayerPrefs.GetInt ("UnlockedLevel",1);
		loading.SetActive (false);

		// Index i stands for level i+1, so lockImg and replaceImage need at least unLockCount
		// entries.
		for (int i = 0; i <unLockCount ; i++) {
			lockImg[i].SetActive(false);
			replaceImage[i].SetActive(false);
		}
        OnClickLevel(unLockCount);

        _next.SetActive(true);
	} 
	
	 void Update () {

	}

	void LevelDisable(){

		for (int i = 0; i < 4; i++) {
			levelObj[i].SetActive(false);
		}
    }


    /// <summary>
    /// Ons click level.
    /// </summary>
    /// <param name="val">Value.</param>
    public void OnClickLevel(int val)
    {
        for (int i = 0; i < level.Length; i++)
        {
            replaceImage[i].SetActive(false);
        }
		// Example: with unLockCount 3 and val 5, every highlight stays off and Next is disabled.
		if (val <= unLockCount) {	
		AudioManager._Instance.buttonSound1();
		PlayerPrefs.SetInt("LevelID",val); // level number replace
		replaceImage[val-1].SetActive(true);
        _next.GetComponent<Button>().interactable= true;
        }else{
        _next.GetComponent<Button>().interactable= false;
		}
    }
	public void NextButton(){
		AudioManager._Instance.buttonSound();

        loading.SetActive(true);
	}

    public void BackButton()
    {
        AudioManager._Instance.buttonSound();
        Application.LoadLevel("MainMenuScene");
    }
	void loadScene(){

	}
}
