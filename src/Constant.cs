/*
 * Gathers game-wide values as static fields so scenes and scripts can share them without holding a
 * reference to any object. These statics keep their values across scene loads, so flags and
 * counters set in one scene stay set until some code resets them. Two helpers are also offered:
 * one toggles a GameObject's active state with a log line, and the other loads a scene by name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Constant : MonoBehaviour
{

    public static string _Cash = "Cash";
    public static string _CurrentLevel = "currentLevel";
    public static string _LevelCompleted = "completed";
    public static string _Weapon0 = "Gun0";
    public static string _Weapon1 = "Gun1";
    public static string _Weapon2 = "Gun2";
    public static string _Weapon3 = "Gun3";
    public static string _Weapon4 = "Gun4";
    public static string _Weapon5 = "Gun5";
    public static string _Weapon6 = "Gun6";
    public static string _Weapon7 = "Gun7";
    public static string _Weapon8 = "Gun8";
    public static string _Weapon = "Gun";

    public static string _GameMusic = "Music";
    public static string _GameSound = "Sound";

    public static string _dName = string.Empty;
    public static int RateUsCount = 0;

    public static bool IsExitShow = false;
    public static int AdShown = 0;
    public static bool isBombDisplay = false;
    public static string _totalCash = "cash";

    public static string _devString = "_GT";
    public static bool _loadLevelSelection = false;
    /// <summary>
    /// Both pairs of counters start at zero and are plain shared statics with no bounds or
    /// consistency checks here.
    /// </summary>
    public static int _bottleTotal = 0, _bottleCount = 0;
    public static bool isObjectiveDisplay = false;
    public static bool isMoveToLevelSelection = false;
    public static int TotalEnemy = 0, killEnemy = 0;
    public static bool isLevelUp = false;
    public static int TotalBomb = 0, DifcuseBomb = 0;
    public static bool isTimeStart = false;

    public static bool isAdDisplayOnRestart = false;
    public static bool isAdDisplayOnMainMenu = false;
    public static int randomIncrement = 0;
    /// <summary>
    /// Has a fixed size of 10 slots that are all zero until filled, so indexing past 9 throws
    /// IndexOutOfRangeException.
    /// </summary>
    public static int[] randompos = new int[10];
    public static int moveToPosition = 0;
    public static int LevelNo = 0;
    /// <summary>
    /// This is a single shared list, so entries added in one scene remain until some code clears
    /// it.
    /// </summary>
    public static List<int> sortPos = new List<int>();
    public static bool _isCompanionActive = false;

    /// <summary>
    /// An index that is valid for all three arrays runs from 0 to 14, because timeArr holds 15
    /// entries and the other two hold 16.
    /// </summary>
    public static float[] timeArr = { 30, 40, 75, 120, 130, 150, 90, 150, 240, 240, 240, 300, 400, 400, 400 };
    public static int[] bulletArr = { 5, 7, 9, 11, 12, 15, 14, 17, 20, 18, 21, 18, 10, 10, 10, 10 };
    public static int[] bottleArr = { 3, 5, 6, 8, 9, 10, 10, 13, 14, 13, 15, 14, 10, 10, 10, 10 };

    public static bool gamepause = false;
    public static bool isLevelFail = false;
    public static bool isLevelComeplete = false;
    public static bool isAmmoOut = false;
    public static bool isLevelSelectionShown = false;
    public static bool isGameComplete = false;
    public static bool isGameOver = false, isTimeUp = false, isAmmoAddPanel = false;
    public static int _CNumber = 0;

    /// <summary>
    /// Store link strings are kept in pairs per platform; nothing in this class opens them.
    /// </summary>
    public static string GalvodexURLMoreApp_Android = "https://play.google.com/store/apps/developer?id=Example+Studio+One";
    public static string GalvodexURLRate_Android = "https://play.google.com/store/apps/details?id=com.example.studioone.shooter&hl=en";

    public static string GalvodexURLMoreApp_IOS = "https://itunes.apple.com/us/developer/example-developer-one/id1000000001";
    public static string GalvodexURLRate_IOS = "https://itunes.apple.com/us/app/example-shooter-game/id1000000002?mt=8";

    public static string TorterenURLMoreApp_Android = "https://play.google.com/store/apps/details?id=Example+Studio+Two";
    public static string TorterenURLRate_Android = "https://play.google.com/store/apps/details?id=com.example.studiotwo.commando";

    public static string TorterenURLMoreApp_IOS = string.Empty;
    public static string TorterenURLRate_IOS = string.Empty;

    public static string PrivelinURLMoreApp_Android = "https://play.google.com/store/apps/developer?id=Example+Studio+Three";
    public static string PrivelinURlRate_Android = "https://play.google.com/store/apps/details?id=&hl=en";

    public static string PrivelinURLMoreApp_IOS = string.Empty;
    public static string PrivelinURlRate_IOS = string.Empty;

    /// <summary>
    /// The object's name is logged before toggling, so a null obj fails at the log line before any
    /// SetActive call. The two branches together behave the same as obj.SetActive(val).
    /// </summary>
    public static void ShowHideObject(GameObject obj, bool val)
    {
        Debug.Log("Object: " + obj.name + " Valaue: " + val);
        if (val)
        {
            obj.SetActive(true);
        }
        else
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Loads the named scene in the default single mode, which unloads the current scene; the name
    /// must be in the build settings or loading fails.
    /// </summary>
    public static void LoadSceneName(string str)
    {
        UnityEngine.SceneManagement.SceneManager.LoadScene(str);
    }

    public static void FadeIn(float t)
    {
       
    }

    public static void FadeOut(float t)
    {
      
    }
}
