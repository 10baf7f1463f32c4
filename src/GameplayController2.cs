/*
 * Activates the level object that matches the saved 1-based LevelID and plays the matching level
 * sound.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameplayController2 : MonoBehaviour {

    private int levelno;
    public GameObject levels;
    public TimerPerLevel time_counter;

	// Use this for initialization
	void Start () {
        levelno = PlayerPrefs.GetInt("LevelID");
        // LevelID 3 activates child index 2; an unset LevelID reads as 0 and gives index -1, which
        // throws.
        levels.transform.GetChild(levelno - 1).gameObject.SetActive(true);
        Time.timeScale = 1;
        if (AudioManager._Instance.levelSound[levelno - 1])
            AudioManager._Instance.OnClipPlay(AudioManager._Instance.levelSound[levelno - 1]);
	}
	
    IEnumerator LevelComplete(float time)
    {
        yield return new WaitForSeconds(time);
        // GameOver.GameStatus reads this value to show the completion dialog.
        PlayerPrefs.SetString("GameOver", "LevelComplete");
        TimerPerLevel.time_remaining = time_counter.time;
        Application.LoadLevel("GameOverScene"); 
    }
}
