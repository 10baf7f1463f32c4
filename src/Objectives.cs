/*
 * Sets up a level from the stored LevelID. Start places the player at the first spawn point and
 * shows that level's objective text. A trigger tagged level_completed ends the level as complete,
 * and OnLevelFail ends it as failed. Either ending waits briefly, writes the outcome under the
 * GameOver key in PlayerPrefs and loads GameOverScene. Update keeps the character's health from
 * staying at or below zero.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Objectives : MonoBehaviour {

    public GameObject player;
    public Text objectiveText;
    public Transform[] player_position;

    private int levelno;    
    /// <summary>
    /// Static access to this component; Start sets it only while it is still null, so the first
    /// instance to start keeps it.
    /// </summary>
    public static Objectives _instance;
    public AudioSource audio_source;

    // Use this for initialization
    void Start () {

        if (_instance == null)
        {
            _instance = this;
        }
        levelno = PlayerPrefs.GetInt("LevelID");
        // Only element 0 of player_position is used, and both its position and its rotation are
        // copied to the player.
        player.transform.position= player_position[0].position;
        player.transform.eulerAngles = player_position[0].eulerAngles;
        Debug.Log("Player Health::" + player.GetComponent<Invector.vCharacter>().currentHealth);
        // Each level from 1 to 15 has its own text; any other LevelID leaves objectiveText as it
        // was set in the scene.
        if (PlayerPrefs.GetInt("LevelID") == 1)
        {
            objectiveText.text = "Complete your basic army training and then move to advance training course";
        }
        if (PlayerPrefs.GetInt("LevelID") == 2)
        {
            objectiveText.text = "Complete all challenging hurdles. Earn your way to being a special force solider.";
        }
        if (PlayerPrefs.GetInt("LevelID") == 3)
        {
            objectiveText.text = "Complete all boot camp solider training within time.";
        }
        if (PlayerPrefs.GetInt("LevelID") == 4)
        {
            objectiveText.text = "Fullfil all challenging obstacle course exercises using extreme height jumping skills";
        }
        if (PlayerPrefs.GetInt("LevelID") == 5)
        {
            objectiveText.text = "In Advance level complete all track and reach on time with running and action skills."; 
        }
        if (PlayerPrefs.GetInt("LevelID") == 6)
        {
            objectiveText.text = "Real military school obstacle course, carefull from pendulum obstacle";
        }
        if (PlayerPrefs.GetInt("LevelID") == 7)
        {
            objectiveText.text = "Test your physical fitness and mental disciplinary level by playing and completing all obstacles.";
        }
        
        if (PlayerPrefs.GetInt("LevelID") == 8)
        {
            objectiveText.text = "Finish all military school obstacle.  Avoid yourself from mud.";
        }
     
        if (PlayerPrefs.GetInt("LevelID") == 9)
        {
            objectiveText.text = "Clear all obstacles and complete your training by climbing and crouching.";
        }
         
        if (PlayerPrefs.GetInt("LevelID") == 10)
        {
            objectiveText.text = "Test your physical fitness level and completing all obstacles.";
        }
     
        if (PlayerPrefs.GetInt("LevelID") == 11)
        {
            objectiveText.text = "In Advance level finish all track and reach on time with running and action skills.";
        }
     
        if (PlayerPrefs.GetInt("LevelID") == 12)
        {
            objectiveText.text = "Finish all military school obstacle. Avoid yourself from get killed by obstacles.";
        }
     
        if (PlayerPrefs.GetInt("LevelID") == 13)
        {
            objectiveText.text = "Clear all obstacles and complete your training by climbing and crouching.";
        }
         
        if (PlayerPrefs.GetInt("LevelID") == 14)
        {
            objectiveText.text = "Complete all challenging hurdles. Earn your way to being a special force solider.";
        }
         
        if (PlayerPrefs.GetInt("LevelID") == 15)
        {
            objectiveText.text = "Fullfil all challenging obstacle course exercises using extreme height jumping skills";
        }
        
    }
    

    void OnTriggerEnter(Collider collider)
    {
        // Every trigger the object enters is checked, but only one tagged level_completed starts
        // the ending.
        if (collider.gameObject.tag == "level_completed")
        {
            Debug.Log("Level Complete is calling..");
            // The coroutine is started by name, so the string must match LevelComplete exactly;
            // the sound plays at once, before the 1.5 second wait ends.
            StartCoroutine("LevelComplete");
            AudioManager._Instance.levelCompleteSound();
        }
    }

    IEnumerator LevelComplete()
    {
        yield return new WaitForSeconds(1.5f);
        // The GameOver value records how the level ended: LevelComplete here, GameFail on failure
        // and Time'sUp from the level timer.
        PlayerPrefs.SetString("GameOver", "LevelComplete");
        Application.LoadLevel("GameOverScene");
    }

    IEnumerator GameFail()
    {
        yield return new WaitForSeconds(2f);
        PlayerPrefs.SetString("GameOver", "GameFail");
        Application.LoadLevel("GameOverScene");
    }

    public void OnLevelFail()
    {
        // The fail path waits 2 seconds, against 1.5 seconds on completion.
        StartCoroutine("GameFail");
    }
    // Update is called once per frame
	void Update () {
        // When health falls to 0 or below, it is raised by one each frame until it is above zero.
        if(player.GetComponent<Invector.vCharacter>().currentHealth <= 0)
        {
            Debug.Log("Health===");
            player.GetComponent<Invector.vCharacter>().currentHealth++;
        }
        Debug.Log("Player Health in Update::" + player.GetComponent<Invector.vCharacter>().currentHealth);
	}
}
