/*
 * Shows a promotion image when the scene starts; one button opens a store page and then loads
 * level selection, the other only loads level selection.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class InGame_Advert : MonoBehaviour {
    public GameObject advertisementImage;


	void Start () {
        advertisementImage.SetActive(true);
	}
	
    public void advertisement_PlayNow()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.promoted.game");
        Application.LoadLevel("LevelSelectionScene"); 
    }

    public void advertisement_TryLater()
    {
        Application.LoadLevel("LevelSelectionScene");
    }
}
