/*
 * Handles the in-level interface: pausing, resuming, the objective help dialog, and leaving or
 * restarting the level. Pausing sets Time.timeScale to 0, and closing a dialog through its resume,
 * continue or OK button sets it back to 1. Restart and main menu first destroy the Player object
 * and request a non-rewarded ad, then load the next scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GamePlayController : MonoBehaviour {

    public GameObject pauseGameDialogueBg, gameObjectiveDialog, okBtn, playContinueBtn, reload_image;
    private GameObject player;
    public AudioClip clickSound;
    private AudioSource audiosource;
    // Use this for initialization
    void Start () {
        audiosource = Camera.main.GetComponent<AudioSource>();
        // The objective dialog starts open with OK hidden, so the player leaves it through the
        // continue button; game time is not paused at this point.
        gameObjectiveDialog.SetActive(true);
        okBtn.SetActive(false);
        player = GameObject.FindGameObjectWithTag("Player");
        reload_image.SetActive(false);
        pauseGameDialogueBg.SetActive(false);
    }

    public void puaseBtnOnClick()
    {
        audiosource.PlayOneShot(clickSound);
        pauseGameDialogueBg.SetActive(true);
        Time.timeScale = 0;
    }

    public void resumeBtnOnClick()
    {
        audiosource.PlayOneShot(clickSound);
        pauseGameDialogueBg.SetActive(false);
        Time.timeScale = 1;
    }

    public void restartBtnOnClick()
    {
        audiosource.PlayOneShot(clickSound);
        reload_image.SetActive(true);
        pauseGameDialogueBg.SetActive(false);
        Destroy(player);
        AdsNetwork.ShowNonIncentiveAd("startapp");
        // Time.timeScale is not reset here, so restarting from the pause dialog carries a scale of
        // 0 into the reloaded scene unless that scene's code sets it again, as
        // GameplayController2.Start does.
        Application.LoadLevel(Application.loadedLevel);
    }

    public void mainMenuBtnOnClick()
    {
        audiosource.PlayOneShot(clickSound);
        Destroy(player);
        AdsNetwork.ShowNonIncentiveAd("unity");
        Application.LoadLevel("MainMenuScene");
    }

    public void helpBtnOnClick()
    {
        audiosource.PlayOneShot(clickSound);
        gameObjectiveDialog.SetActive(true);
        okBtn.SetActive(true);
        playContinueBtn.SetActive(false);
        Time.timeScale = 0;
    }

    public void playBtnContinueOnCliCk()
    {
        audiosource.PlayOneShot(clickSound);
        Time.timeScale = 1;
        gameObjectiveDialog.SetActive(false);
    }
    public void OkBtnOnClickToHideHelpDialgue()
    {
        audiosource.PlayOneShot(clickSound);
        okBtn.SetActive(false);
        gameObjectiveDialog.SetActive(false);
        Time.timeScale = 1;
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
