/*
 * Activating this object loads the gameplay scene in the background while a bar fills by a tenth
 * each second. The scene is allowed to activate at 60 percent, and the bar keeps filling to 100.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Loading : MonoBehaviour{
	
	private string  sceneName= string.Empty;
	private AsyncOperation async = null; // When assigned, load is in progress.
	private float percent;
	public Image bar;

	private string str = string.Empty;
	
	void OnEnable () {
		sceneName = "GamePlay";
		StartCoroutine(LoadScene());
        AdsNetwork.ShowNonIncentiveAd("chartboost");
    }
	//Scene Load
	IEnumerator LoadScene(){
		if(sceneName == string.Empty) {
			yield break;
		}
		load ();
		async = Application.LoadLevelAsync (sceneName);			
		async.allowSceneActivation = false;
		yield return async;
				
	}

	void SwitchScene(){
		Debug.Log ("switching");
		if(async != null){
			async.allowSceneActivation = true;
		}
	}

	public void ActivateScene(){
		if(async != null){ 
			async.allowSceneActivation = true;
		}
	}

	void load(){

		InvokeRepeating ("ProgressBarCount", 0.0f, 1f);
	}

	void ProgressBarCount(){
		percent = percent + 10;
		
		// Counting from zero, percent reaches 60 on the sixth call, five seconds after the first
		// call, which runs at once.
		if(percent == 60){
			ActivateScene();
		}else if (percent == 100) {
			CancelInvoke ("ProgressBarCount");
		}
		bar.fillAmount = percent / 100f;
	}
}
