/*
 * Counts down a per-level time limit chosen from LevelID and shows it as minutes and seconds. When
 * the time runs out, it records Time'sUp under the GameOver key and loads GameOverScene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerPerLevel : MonoBehaviour
{


    private float TimerForMinutes;
    private float TimerForSeconds;
    public float time;
    public Text TimerMinutesText;
    /// <summary>
    /// Static, and reset to 0 on each Start.
    /// </summary>
    public static float time_remaining;
    int LevelID;
    // Use this for initialization
    void Start()
    {
        LevelID = PlayerPrefs.GetInt("LevelID");

        time_remaining = 0f;

        // Limits rise with the level, from 130 seconds for level 1 to 600 seconds for level 15;
        // any other LevelID keeps the time set in the inspector.
        if (LevelID == 1)
        {
            time = 130;
        }
        if (LevelID == 2)
        {
            time = 200;
        }
        if (LevelID == 3)
        {
            time = 210;
        }
        if (LevelID == 4)
        {
            time = 250;
        }
        if (LevelID == 5)
        {
            time = 260;
        }
        if (LevelID == 6)
        {
            time = 300;
        }
        if (LevelID == 7)
        {
            time = 320;
        }
        if (LevelID == 8)
        {
            time = 350;
        }
        if (LevelID == 9)
        {
            time = 400;
        }
        if (LevelID == 10)
        {
            time = 450;
        }
        if (LevelID == 11)
        {
            time = 480;
        }
        if (LevelID == 12)
        {
            time = 500;
        }
        if (LevelID == 13)
        {
            time = 520;
        }
        if (LevelID == 14)
        {
            time = 550;
        }
        if (LevelID == 15)
        {
            time = 600;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (time > 0.4f)
        {
            time = time - Time.deltaTime;
            // Example: time 130 gives Floor(130/60) = 2 and Floor(130 % 60) = 10, shown as 02:10
            // because the format pads each part to two digits.
            TimerForMinutes = Mathf.Floor(time / 60);
            TimerForSeconds = Mathf.Floor(time % 60);
            TimerMinutesText.text = TimerForMinutes.ToString("00") + ":" + TimerForSeconds.ToString("00");



        }
        else if (time < 0.5)
        {
            // Once time is 0.4 or less this branch runs, and the time is no longer reduced.
            GameOver();
        }


    }

    public void GameOver()
    {
        PlayerPrefs.SetString("GameOver", "Time'sUp");
        Application.LoadLevel("GameOverScene");

    }


}
