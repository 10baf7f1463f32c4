/*
 * Drives the game through scripted console commands, one test per job, and checks what it prints.
 * Most tests hand a script to Play, which runs the program in a fresh folder with its own
 * PlayerPrefs.txt. They then pick lines with Lines, Events (by prefix, such as "ad: ") and Shows
 * (one string array per "show" dump: scene line first, then active objects and prefs).
 * ToSelection, ToStage and Finish are prepended to reach a screen first. One test runs
 * Program.Main in-process instead, swapping console streams and the current directory and
 * restoring them afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;
using static StartProgram;

// One test a job of the plan, played through the start program.
public class JobTests
{
	[Fact]
	public void StartSetsThePublisherAndStartsEveryNetwork()
	{
		// The folder starts empty, so the dump holds the prefs the program writes on start, and
		// the two ad lines are the start-up ones.
		string output = Play("wait 1\nshow\n");
		Assert.Equal(new[] { "ad: admob banner loaded", "ad: startapp splash" }, Events(output, "ad"));
		var menu = Shows(output)[0];
		Assert.Equal("scene MainMenuScene", menu[0]);
		Assert.Contains("pref UserPref=\"DORMENO\"", menu);
		Assert.Contains("pref RateUs=\"no\"", menu);
		Assert.DoesNotContain("ExitPanel", menu);
	}

	[Fact]
	public void EscapeOpensTheExitPanelWithOneAdNoClosesItYesQuits()
	{
		// Escape is pressed twice but only one unity video line is expected, so a second Escape on
		// an open panel shows no further ad.
		string output = Play("key Escape\nkey Escape\nshow\nclick MainMenu _OnButtonPress No\nshow\nclick MainMenu _OnButtonPress Yes\nshow\n");
		Assert.Single(Events(output, "ad"), "ad: unity video");
		var shows = Shows(output);
		// Three show commands give only two dumps: after Yes the program prints quit, and the last
		// show yields no dump.
		Assert.Equal(2, shows.Count);
		Assert.Contains("ExitPanel", shows[0]);
		Assert.DoesNotContain("ExitPanel", shows[1]);
		Assert.Contains("quit", Lines(output));
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		// Eleven clicks (nine MainMenu buttons, then two Ads links) must produce eleven URLs in
		// exactly the click order listed below.
		string output = Play(string.Concat(new[] { "_OnButtonPress More", "_OnButtonPress Rate", "moreAppsPressed", "app_1_btn", "app_2_btn",
			"app_3_btn", "app_4_btn", "privacy_policy_Open", "facebook_Link_Open" }.Select(c => "click MainMenu " + c + "\n"))
			+ "click Ads rateUsLink\nclick Ads advertisement_URL_Open\n");
		// Substring(5) strips "url: ". Entries from AGameUtils follow whatever those constants
		// hold; the Rate address is built from PACKAGE_NAME plus "&hl=en".
		Assert.Equal(new[] {
			"https://play.google.com/store/apps/developer?id=Example+Studio+Two",
			"https://play.google.com/store/apps/details?id=com.example.studiotwo.game",
			AGameUtils.MORE_APPS_URL, AGameUtils.app_1_URL, AGameUtils.app_2_URL, AGameUtils.app_3_URL, AGameUtils.app_4_URL,
			AGameUtils.privacy_policy_URL, AGameUtils.facebook_URL,
			"https://play.google.com/store/apps/details?id=" + AGameUtils.PACKAGE_NAME + "&hl=en", AGameUtils.advertisement_URL,
		}, Events(output, "url").Select(l => l.Substring(5)));
	}

	[Fact]
	public void PlayShowsAnAdmobAdThenTheAdvertAndMenuPlayLoadsItToo()
	{
		// Time advances 0.06 s before the dump and 0.1 s after it; the interstitial must come only
		// after the dump's scene line, then the advert scene.
		string output = Play("click MainMenu _OnButtonPress Play\nwait 0.06\nshow\nwait 0.1\n");
		int shown = output.IndexOf("scene MainMenuScene");
		Assert.DoesNotContain("ad: admob interstitial", output.Substring(0, shown));
		Assert.Equal(new[] { "ad: admob interstitial", "scene: InGame_Adverts" }, Lines(output.Substring(shown)).Where(l => Regex.IsMatch(l, "^(ad|scene): ")));

		output = Play("click MainMenu playPressed\n");
		// Everything past the first three printed lines must be a click sound and then the advert
		// scene, so the menu's playPressed loads it at once, with no ad between.
		Assert.Equal(new[] { "sound: clickSound", "scene: InGame_Adverts" }, Lines(output).Skip(3));
	}

	[Fact]
	public void InGameAdvertOpensThePromotedPageAndGoesOnToStageSelection()
	{
		string output = Play("click MainMenu playPressed\nclick Advert advertisement_PlayNow\n");
		// TakeLast(2) checks only the final url and scene lines, so earlier ones don't matter;
		// PlayNow must open the promoted page before selection loads.
		Assert.Equal(new[] { "url: https://play.google.com/store/apps/details?id=com.example.promoted.game", "scene: LevelSelectionScene" },
			Lines(output).Where(l => Regex.IsMatch(l, "^(url|scene): ")).TakeLast(2));
		Assert.Equal("scene: LevelSelectionScene", Events(Play("click MainMenu playPressed\nclick Advert advertisement_TryLater\n"), "scene").Last());
	}

	[Fact]
	public void LevelManagerUnlocksTheFirstStageAndRefusesALockedOne()
	{
		// Only stage 1 is open in a fresh folder, so clicking stage 2 tests a refused choice.
		string output = Play(ToSelection + "show\nclick LevelSelection OnClickLevel 2\nshow\nclick LevelSelection BackButton\n");
		var shows = Shows(output);
		Assert.Contains("pref UnlockedLevel=1", shows[0]);
		Assert.Contains("pref LevelID=1", shows[0]);
		// One Lock line per locked stage: 14 here with one stage open, and 13 and 12 elsewhere
		// with two or three open.
		Assert.Equal(14, shows[0].Count(l => l == "Lock"));
		Assert.Contains("Selected1", shows[0]);
		Assert.Contains("Next interactable=True", shows[0]);
		// The refused click disables Next and leaves LevelID at 1.
		Assert.Contains("Next interactable=False", shows[1]);
		Assert.Contains("pref LevelID=1", shows[1]);
		Assert.Equal("scene: MainMenuScene", Events(output, "scene").Last());
	}

	[Fact]
	public void LevelSelectionSceneStartsAChosenUnlockedStage()
	{
		// The seeded file opens stage 2. The second dump is taken after SelectLevel 1 and before
		// okBtnOnClick, and OnSelect must then load GamePlay.
		string output = Play(ToSelection + "show\nclick LevelSelection SelectLevel 1\nshow\nclick LevelSelection okBtnOnClick\nclick LevelSelection OnSelect\n",
			Folder("UnlockedLevel=2"));
		var shows = Shows(output);
		Assert.Contains("2 sprite=2_2 interactable=True", shows[0]);
		Assert.Contains("pref LevelID=1", shows[1]);
		Assert.Equal(new[] { "Selected1" }, shows[1].Where(l => l.StartsWith("Selected")));
		Assert.DoesNotContain("LockDialog", shows[1]);
		Assert.Equal("scene: GamePlay", Events(output, "scene").Last());

		Assert.Equal("scene: MainMenuScene", Events(Play(ToSelection + "click LevelSelection OnBack\n"), "scene").Last());
	}

	[Fact]
	public void LoadingShowsAChartboostAdFillsTheBarAndOpensGamePlayAtSixtyPercent()
	{
		// Dumps come 0, 2 and 4.9 s after NextButton, expecting fills 0.1, 0.3 and 0.5. GamePlay
		// is expected after 5.0 s, so the switch falls between 4.9 and 5.0 s.
		string output = Play(ToSelection + "click LevelSelection NextButton\nshow\nwait 2\nshow\nwait 2.9\nshow\nwait 0.1\n");
		Assert.Equal("ad: chartboost interstitial", Events(output, "ad").Last());
		var shows = Shows(output);
		Assert.Contains("Bar fill=0.1", shows[0]);
		Assert.Contains("Bar fill=0.3", shows[1]);
		Assert.Contains("Bar fill=0.5", shows[2]);
		Assert.Equal("scene: GamePlay", Events(output, "scene").Last());
	}

	[Fact]
	public void StageStartEnablesTheChosenStage()
	{
		// With three stages open, stage 2 is clicked and started; the dump 0.1 s later must show
		// only the Level2 object, its sound, position, objective and countdown.
		string output = Play(ToSelection + "click LevelSelection OnClickLevel 2\nclick LevelSelection OnSelect\nwait 0.1\nshow\n", Folder("UnlockedLevel=3"));
		Assert.Equal("sound: levelSound2", Events(output, "sound").Last());
		var stage = Shows(output)[0];
		Assert.Equal(new[] { "Level2" }, stage.Where(l => Regex.IsMatch(l, @"^Level\d")));
		Assert.Contains("Player at=(2.00, 0.00, 5.00)", stage);
		Assert.Contains("Objective text=\"Complete all challenging hurdles. Earn your way to being a special force solider.\"", stage);
		Assert.Contains("Timer text=\"03:19\"", stage);
		Assert.Contains("ObjectiveDialog", stage);
		Assert.DoesNotContain("Ok", stage);
	}

	[Fact]
	public void HudButtonsPauseHelpRestartAndLeave()
	{
		// The four dumps follow pause, then resume and help, then hiding help with Ok, then help
		// and continue. Restart and main menu come last.
		string output = Play(ToStage + "click HUD puaseBtnOnClick\nshow\nclick HUD resumeBtnOnClick\nclick HUD helpBtnOnClick\nshow\n"
			+ "click HUD OkBtnOnClickToHideHelpDialgue\nshow\nclick HUD helpBtnOnClick\nclick HUD playBtnContinueOnCliCk\nshow\n"
			+ "click HUD restartBtnOnClick\nwait 0.1\nclick HUD mainMenuBtnOnClick\n");
		var shows = Shows(output);
		Assert.Contains("PauseDialog", shows[0]);
		Assert.DoesNotContain("PauseDialog", shows[1]);
		Assert.Contains("Ok", shows[1]);
		Assert.DoesNotContain("Continue", shows[1]);
		Assert.DoesNotContain("ObjectiveDialog", shows[2]);
		Assert.DoesNotContain("ObjectiveDialog", shows[3]);
		// Start at the restart's interstitial and drop sound lines: restart shows a startapp ad
		// then reloads GamePlay, and leaving shows a unity video before the menu.
		var end = Lines(output).SkipWhile(l => l != "ad: startapp interstitial").Where(l => !l.StartsWith("sound: ")).ToArray();
		Assert.Equal(new[] { "ad: startapp interstitial", "scene: GamePlay", "ad: unity video", "scene: MainMenuScene" }, end.Take(4));
	}

	[Fact]
	public void TouchingTheFinishShowsLevelCompleteAfterOneAndAHalfSeconds()
	{
		// At 1.4 s the stage is still shown and at 1.6 s the result scene is, so the switch lies
		// between them.
		string output = Play(ToStage + "touch Finish\nwait 1.4\nshow\nwait 0.2\nshow\n");
		Assert.Contains("sound: LevelCompleteSound", Lines(output));
		var shows = Shows(output);
		Assert.Equal("scene GamePlay", shows[0][0]);
		Assert.Equal("scene GameOverScene", shows[1][0]);
		Assert.Contains("LevelCompleteDialog", shows[1]);
	}

	[Fact]
	public void FailAndTimeUpGiveTheirDialogs()
	{
		// A fail shows its dialog between 1.9 and 2.1 s and stores GameFail in the GameOver pref.
		string output = Play(ToStage + "click Player OnLevelFail\nwait 1.9\nshow\nwait 0.2\nshow\n");
		var shows = Shows(output);
		Assert.Equal("scene GamePlay", shows[0][0]);
		Assert.Contains("GameOverDialog", shows[1]);
		Assert.Contains("pref GameOver=\"GameFail\"", shows[1]);

		// Counting ToStage's 0.1 s, the dumps come 129.5 and 129.7 s after OnSelect: the timer
		// already reads 00:00 while GamePlay is still shown, then the times-up dialog appears.
		output = Play(ToStage + "wait 129.4\nshow\nwait 0.2\nshow\n");
		shows = Shows(output);
		Assert.Equal("scene GamePlay", shows[0][0]);
		Assert.Contains("Timer text=\"00:00\"", shows[0]);
		Assert.Contains("TimesUpDialog", shows[1]);
		Assert.Contains("sound: timesUpSound", Lines(output));
	}

	[Fact]
	public void TouchingARingHidesItAndRemovesItHalfASecondLater()
	{
		// The ring and its particle are visible together right after the touch; after 0.5 s both
		// must be gone.
		string output = Play(ToStage + "touch Ring\nshow\nwait 0.5\nshow\n");
		Assert.Contains("sound: _audioClip", Lines(output));
		var shows = Shows(output);
		Assert.Contains("Ring hidden", shows[0]);
		Assert.Contains("Particle", shows[0]);
		Assert.DoesNotContain("Ring hidden", shows[1]);
		Assert.DoesNotContain("Particle", shows[1]);
	}

	[Fact]
	public void AnimationEventsSoundsMusicPulseAndConstantHelpers()
	{
		// Ads helpers ShowHideObject and LoadSceneName are called directly, and Player animation
		// events play their sounds. stopBgMusic removes the Music object; PlayBgMusic restores it.
		string output = Play("wait 0.5\nclick Ads ShowHideObject Loading true\nshow\nclick Ads LoadSceneName LevelSelectionScene\n"
			+ "click LevelSelection OnSelect\nwait 0.1\nclick Player OnJumpOver\nclick Player OnLongJump\nclick AudioManager stopBgMusic\nshow\n"
			+ "click AudioManager PlayBgMusic\nclick AudioManager levelFailSound\nshow\n");
		var shows = Shows(output);
		Assert.Contains(shows[0], l => l.StartsWith("Play scale=("));
		Assert.Contains("Loading", shows[0]);
		Assert.Contains("scene: LevelSelectionScene", Lines(output));
		Assert.Equal(new[] { "sound: jumpOver", "sound: longJump", "sound: LevelFialSound" }, Events(output, "sound").TakeLast(3));
		Assert.DoesNotContain("Music", shows[1]);
		Assert.Contains("Music", shows[2]);
	}

	[Fact]
	public void ResultScreenUnlocksAsksForARatingAndGoesOn()
	{
		// Three runs through a stage: OnReview, then restart; main menu and back to selection; and
		// a Next from the result screen.
		string output = Play(ToStage + Finish + "show\nclick GameOver OnReview\nshow\nclick GameOver OnRestartBtnClick\nwait 0.1\n" + Finish
			+ "click GameOver OnMainMenueBtnClick\n" + ToSelection + "click LevelSelection OnSelect\nwait 0.1\n" + Finish + "click GameOver OnNextBtnClick\n");
		var shows = Shows(output);
		Assert.Contains("pref UnlockedLevel=2", shows[0]);
		Assert.Contains("RateUsDialog", shows[0]);
		Assert.Contains("Next", shows[0]);
		Assert.DoesNotContain("RateUsDialog", shows[1]);
		Assert.Contains("pref RateUs=1", shows[1]);
		Assert.Contains("url: https://play.google.com/store/apps/details?id=com.example.studiotwo.game", Lines(output));
		// Skip(3) leaves out scenes printed before the first stage; the rest traces the script,
		// with OnNextBtnClick returning to stage selection.
		Assert.Equal(new[] { "GamePlay", "GameOverScene", "GamePlay", "GameOverScene", "MainMenuScene", "InGame_Adverts", "LevelSelectionScene",
			"GamePlay", "GameOverScene", "LevelSelectionScene" }, Events(output, "scene").Skip(3).Select(l => l.Substring(7)));
	}

	[Fact]
	public void AdsShowBannersAndRewardAFinishedVideo()
	{
		int rewards = 0;
		// Counts each reward raised through the static IncentiveAdReward event; it is removed in
		// finally so the handler doesn't linger into other tests.
		AdsNetwork.AdReward reward = () => rewards++;
		var output = new StringWriter();
		string folder = Folder(), before = Directory.GetCurrentDirectory();
		var (stdin, stdout) = (Console.In, Console.Out);
		AdsNetwork.IncentiveAdReward += reward;
		try
		{
			// The script and output go through Console.In and Console.Out, and the current
			// directory is a fresh folder for prefs. The finally restores all three even if Main
			// throws.
			Directory.SetCurrentDirectory(folder);
			Console.SetIn(new StringReader("click Ads ShowNonIncentiveAd admob\nclick Ads ShowAdmobBanner\nclick Ads HideAdmobBanner\n"
				+ "click Ads ShowIncentiveAd unity\nclick Ads ShowIncentiveAd chartboost\n"));
			Console.SetOut(output);
			Program.Main();
		}
		finally
		{
			AdsNetwork.IncentiveAdReward -= reward;
			Console.SetIn(stdin);
			Console.SetOut(stdout);
			Directory.SetCurrentDirectory(before);
		}
		// Skip(2) drops the two start-up ads; both rewarded videos must raise a reward.
		Assert.Equal(new[] { "ad: admob interstitial", "ad: admob banner shown", "ad: admob banner hidden", "ad: unity rewardedVideo", "ad: chartboost rewardedVideo" },
			Events(output.ToString(), "ad").Skip(2));
		Assert.Equal(2, rewards);
	}

	[Fact]
	public void ProgressAndSettingsSurviveARestart()
	{
		string folder = Folder();
		// Reusing one folder across two runs checks that progress and the rating are written to
		// PlayerPrefs.txt and read back on the next start.
		Play(ToStage + Finish + "click GameOver OnReview\n", folder);
		var selection = Shows(Play(ToSelection + "show\n", folder))[0];
		Assert.Contains("pref UnlockedLevel=2", selection);
		Assert.Contains("pref RateUs=1", selection);
		Assert.Contains("2 sprite=2_2 interactable=True", selection);
		Assert.Equal(13, selection.Count(l => l == "Lock"));
	}
}
