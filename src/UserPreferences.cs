/*
 * Picks one of three named profiles and stores its name in PlayerPrefs under UserPref. It then
 * copies that profile's Android ad IDs and store links into public static fields that other
 * scripts read. Awake fixes the profile to DORMENO, writes it, reads it back and passes it to
 * SetAdIds and SetStoreLinks. Awake also clears isNextButtonPress and seeds RateUs with no when
 * that key is absent.
 */
using UnityEngine;

public class UserPreferences : MonoBehaviour {

	/// <summary>
	/// Active values, filled by Awake from the chosen profile; because they are static, every
	/// script shares them and they keep their values across scene loads.
	/// </summary>
	public static string unityGameId = string.Empty;
    public static string admobBannerId = string.Empty;
    public static string admobInterstitialId = string.Empty;
    public static string chartboostAppId = string.Empty;
    public static string chartboostAppSignature = string.Empty;
    public static string moreAppsLink = string.Empty;
    public static string rateUsLink = string.Empty;
	public static string adcolonyAppId = string.Empty;
	public static string adcolonyZoneId = string.Empty;

	#region Game IDS

	/// <summary>
	/// Each profile keeps separate Android and iOS fields; the switch blocks below copy only the
	/// Android ones.
	/// </summary>
	string unityGameId_Android_SYTARA = "YOUR_UNITY_GAME_ID";
	string admobBannerId_Android_SYTARA = "YOUR_ADMOB_BANNER_ID";
	string admobInterstitialId_Android_SYTARA = "YOUR_ADMOB_INTERSTITIAL_ID";
	string chartboostAppId_Android_SYTARA = "YOUR_CHARTBOOST_APP_ID";
	string chartboostAppSignature_Android_SYTARA = "YOUR_CHARTBOOST_APP_SIGNATURE";

	string unityGameId_iOS_SYTARA = "YOUR_UNITY_GAME_ID";
	string admobBannerId_iOS_SYTARA = string.Empty;
	string admobInterstitialId_iOS_SYTARA = string.Empty;
	string chartboostAppId_iOS_SYTARA = string.Empty;
	string chartboostAppSignature_iOS_SYTARA = string.Empty;

	string moreAppsLink_Android_SYTARA = "https://play.google.com/store/apps/developer?id=Example+Studio+One";
	string rateUsLink_Android_SYTARA = "https://play.google.com/store/apps/details?id=com.example.studioone.game";
	
	string moreAppsLink_iOS_SYTARA = string.Empty;
	string rateUsLink_iOS_SYTARA = string.Empty;

//-------------------------------------------------------

	string unityGameId_Android_DORMENO = "YOUR_UNITY_GAME_ID";
	string admobBannerId_Android_DORMENO = "YOUR_ADMOB_BANNER_ID";
	string admobInterstitialId_Android_DORMENO = "YOUR_ADMOB_INTERSTITIAL_ID";
	string chartboostAppId_Android_DORMENO = "YOUR_CHARTBOOST_APP_ID";
	string chartboostAppSignature_Android_DORMENO = "YOUR_CHARTBOOST_APP_SIGNATURE";

	string unityGameId_iOS_DORMENO = string.Empty;
	string admobBannerId_iOS_DORMENO = string.Empty;
	string admobInterstitialId_iOS_DORMENO = string.Empty;
	string chartboostAppId_iOS_DORMENO = string.Empty;
	string chartboostAppSignature_iOS_DORMENO = string.Empty;

	string moreAppsLink_Android_DORMENO = "https://play.google.com/store/apps/developer?id=Example+Studio+Two";
	string rateUsLink_Android_DORMENO = "https://play.google.com/store/apps/details?id=com.example.studiotwo.game";

	string moreAppsLink_iOS_DORMENO = string.Empty;
	string rateUsLink_iOS_DORMENO = string.Empty;
//-------------------------------------------------------
	string unityGameId_Android_NORSAZA = "YOUR_UNITY_GAME_ID";
	string admobBannerId_Android_NORSAZA = "YOUR_ADMOB_BANNER_ID";
	string admobInterstitialId_Android_NORSAZA = "YOUR_ADMOB_INTERSTITIAL_ID";
	string chartboostAppId_Android_NORSAZA = "YOUR_CHARTBOOST_APP_ID";
	string chartboostAppSignature_Android_NORSAZA = "YOUR_CHARTBOOST_APP_SIGNATURE";
	
	string unityGameId_iOS_NORSAZA = string.Empty;
	string admobBannerId_iOS_NORSAZA = string.Empty;
	string admobInterstitialId_iOS_NORSAZA = string.Empty;
	string chartboostAppId_iOS_NORSAZA = string.Empty;
	string chartboostAppSignature_iOS_NORSAZA = string.Empty;

	string moreAppsLink_Android_NORSAZA = "https://play.google.com/store/apps/developer?id=Example+Studio+Three";
	string rateUsLink_Android_NORSAZA = "https://play.google.com/store/apps/details?id=com.example.studiothree.game";
	
	string moreAppsLink_iOS_NORSAZA = string.Empty;
	string rateUsLink_iOS_NORSAZA = string.Empty;

	#endregion

	public static bool isNextButtonPress;

	void Awake(){
		// The profile name must be stored before the two calls below, which read it back from
		// PlayerPrefs.
		SetUserPreferences("DORMENO");
		SetAdIds (GetUserPreferences ());
		SetStoreLinks (GetUserPreferences ());
		isNextButtonPress = false;
        // RateUs is written only when it is missing, so a stored answer survives later launches.
        if (!PlayerPrefs.HasKey ("RateUs")) {
			PlayerPrefs.SetString ("RateUs","no");
		}
	}

	/// <summary>
	/// Writes the profile name to PlayerPrefs; nothing here checks that it is one of the three
	/// names the switches handle.
	/// </summary>
	void SetUserPreferences(string _user){
		PlayerPrefs.SetString ("UserPref",_user);
	}

	string GetUserPreferences(){
		// Falls back to string.Empty when UserPref is absent, and that value matches no case in
		// the switches below.
		return PlayerPrefs.GetString ("UserPref", string.Empty);
	}

	void SetAdIds(string _userPref){
		// A name that matches no case leaves all five ad fields with their previous values.
		switch (_userPref){
		case "SYTARA":
			unityGameId = unityGameId_Android_SYTARA;
			admobBannerId = admobBannerId_Android_SYTARA;
			admobInterstitialId = admobInterstitialId_Android_SYTARA;
			chartboostAppId = chartboostAppId_Android_SYTARA;
			chartboostAppSignature = chartboostAppSignature_Android_SYTARA;
			break;
		case "DORMENO":
			// Example: with DORMENO stored, all five active ad fields take the DORMENO Android
			// values.
			unityGameId = unityGameId_Android_DORMENO;
			admobBannerId = admobBannerId_Android_DORMENO;
			admobInterstitialId = admobInterstitialId_Android_DORMENO;
			chartboostAppId = chartboostAppId_Android_DORMENO;
			chartboostAppSignature = chartboostAppSignature_Android_DORMENO;
			break;
		case "NORSAZA":
			unityGameId = unityGameId_Android_NORSAZA;
			admobBannerId = admobBannerId_Android_NORSAZA;
			admobInterstitialId = admobInterstitialId_Android_NORSAZA;
			chartboostAppId = chartboostAppId_Android_NORSAZA;
			chartboostAppSignature = chartboostAppSignature_Android_NORSAZA;
			break;
		}
	}

	void SetStoreLinks(string _userPref){
		// Works like SetAdIds: SYTARA, DORMENO or NORSAZA selects that profile's two links, and
		// mmManager opens the result for its More and Rate buttons.
		switch (_userPref){
		case "SYTARA":
			moreAppsLink = moreAppsLink_Android_SYTARA;
			rateUsLink = rateUsLink_Android_SYTARA;
			break;
		case "DORMENO":
			moreAppsLink = moreAppsLink_Android_DORMENO;
			rateUsLink = rateUsLink_Android_DORMENO;
			break;
		case "NORSAZA":
			moreAppsLink = moreAppsLink_Android_NORSAZA;
			rateUsLink = rateUsLink_Android_NORSAZA;
			break;
		}
	}


}
