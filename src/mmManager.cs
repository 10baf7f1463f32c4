/*
 * Main-menu controller. Escape opens the exit panel once and shows an ad. _OnButtonPress
 * dispatches on the pressed object's name to start play, open store links, quit or close the
 * panel.
 */
using UnityEngine;

public class mmManager : MonoBehaviour {
	public enum developer{
		Galvodex,
		Torteren,
		Privelin
	}
	public GameObject exitPanel;
    //Panels
    public GameObject mainPanel;

	/// <summary>
	/// Stops Escape from reopening the panel; only the No button clears it.
	/// </summary>
	private bool isExitPanelshown;

	void Start () {
        Time.timeScale = 1;

    }
	
	void Update () {
        

            if(Input.GetKeyDown(KeyCode.Escape) && isExitPanelshown==false )
            {
                isExitPanelshown = true;
                exitPanel.SetActive(true);
                AdsNetwork.ShowNonIncentiveAd("unity");

            }
    }

	void ReverseAnimateObject(GameObject obj){	
		Animation animation = obj.GetComponent<Animation> ();
		string animationName = string.Empty;
		
		// The last state enumerated wins, so each animated object should carry a single clip.
		foreach (AnimationState state in animation) {
			animationName = state.name;
		}
		
		// A negative speed, with time set to the clip's length, plays the clip backwards from its
		// end.
		animation [animationName].speed = -1;
		animation [animationName].time = animation [animationName].length;
		animation.Play (animationName);
	}

	void FarwordAnimateObject(GameObject obj){	
		obj.SetActive (true);
		Animation animation = obj.GetComponent<Animation> ();
		string animationName = string.Empty;
		
		foreach (AnimationState state in animation) {
			animationName = state.name;
		}
		
		animation [animationName].speed = 1;
		animation.Play (animationName);
	}

    public void _OnButtonPress(GameObject obj)
    {

		switch (obj.name) {
		case "Play":
			AudioManager._Instance.buttonSound ();
			// Loading starts 0.1 seconds later through Invoke, which needs the method name
			// loadNextLevel to match exactly.
			Invoke ("loadNextLevel", 0.1f);
			break;
		case "More":
			AudioManager._Instance.buttonSound ();
			// These open the static links that UserPreferences fills in its Awake.
			Application.OpenURL (UserPreferences.moreAppsLink);
			break;
		case "Rate":
			AudioManager._Instance.buttonSound ();
			Application.OpenURL (UserPreferences.rateUsLink);
			break;		
		case "Yes":
			Application.Quit ();
			AudioManager._Instance.buttonSound ();
			break;
		case "No":
			AudioManager._Instance.buttonSound ();
			isExitPanelshown = false;
			exitPanel.SetActive (false);
			break;
		case "FreeCoins":
			AudioManager._Instance.buttonSound ();
			break;
		}
			
	}
	void loadNextLevel(){
        AdsNetwork.ShowNonIncentiveAd("admob");
	    Application.LoadLevel("InGame_Adverts");
    }
}
