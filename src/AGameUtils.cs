using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Static link helpers for store, publisher, privacy and social pages; each opens its URL through
/// Application.OpenURL, which hands it to the platform and returns without any result.
/// </summary>
public class AGameUtils : MonoBehaviour
{
	public static string PACKAGE_NAME = "com.simulator.us.army.training.school.game";
	public static string MORE_APPS_URL = "market://search?q=pub:Example+Games+Studio";
	public static string app_1_URL = "https://play.google.com/store/apps/details?id=com.example.game1"; //url for game 1 in android Store
	public static string app_2_URL = "https://play.google.com/store/apps/details?id=com.example.game2"; //url for game 2 in android Store
	public static string app_3_URL = "https://play.google.com/store/apps/details?id=com.example.game3"; //url for game 3 in android Store  
	public static string app_4_URL = "https://play.google.com/store/apps/details?id=com.example.game4"; //url for game 4 in android Store
	public static string advertisement_URL = "https://play.google.com/store/apps/details?id=com.example.game5";
	public static string privacy_policy_URL = "https://privacy.example/Privacy-Policy/"; //url for privacy policy
	public static string facebook_URL = "https://web.facebook.com/example-games-studio/"; //url for Facebook
	
	// rate us button link
	public static void rateUsLink ()
	{
		// The store page is built from PACKAGE_NAME, so changing that field changes which listing
		// the rate button opens; "&hl=en" asks for the English page.
		string url = "https://play.google.com/store/apps/details?id=" + PACKAGE_NAME+ "&hl=en";
		Application.OpenURL(url);
	}

	// more games link
	public static void moreAppsLink ()
	{
		Application.OpenURL (MORE_APPS_URL);
	}

	// app one link
	public static void app_1 ()
	{
		Application.OpenURL (app_1_URL);
	}

	// app two link
	public static void app_2 ()
	{
		Application.OpenURL (app_2_URL);
	}

	// app three link
	public static void app_3 ()
	{
		Application.OpenURL (app_3_URL);
	}

	// app four link
	public static void app_4 ()
	{
		Application.OpenURL (app_4_URL);
	}

	/// <summary>
	/// Opens advertisement_URL, which is a separate store listing from the four app_N links.
	/// </summary>
	public static void advertisement_URL_Open ()
	{
		Application.OpenURL (advertisement_URL);
	}

	public static void privacy_policy ()
	{
		Application.OpenURL (privacy_policy_URL);
	}

	public static void facebook_open ()
	{
		Application.OpenURL (facebook_URL);
	}
}
