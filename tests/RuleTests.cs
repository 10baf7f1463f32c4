/*
 * Checks rules the job tests depend on, using the same harness: ad priority and RemoveAds,
 * refusing locked stages, when a clear unlocks and when Next appears, when the rate dialog shows,
 * and how the countdown pauses. Several tests seed PlayerPrefs.txt through Folder to start with
 * stages already open.
 */
using System.Linq;
using Xunit;
using static StartProgram;

// The rules that the jobs rest on.
public class RuleTests
{
	[Fact]
	public void EachPriorityShowsItsOwnNetworkFirstAndRemoveAdsShowsNone()
	{
		string[] priorities = { "unity", "admob", "startapp", "chartboost", "applovin" };
		// Skip(2) drops the start-up ads; each priority must lead with its own network's ad.
		string output = Play(string.Concat(priorities.Select(p => "click Ads ShowNonIncentiveAd " + p + "\n")));
		Assert.Equal(new[] { "ad: unity video", "ad: admob interstitial", "ad: startapp interstitial", "ad: chartboost interstitial", "ad: applovin interstitial" },
			Events(output, "ad").Skip(2));

		// With RemoveAds=1 seeded, no ad line is expected at all: none at start-up, none from
		// Escape, none from any priority.
		output = Play("key Escape\n" + string.Concat(priorities.Select(p => "click Ads ShowNonIncentiveAd " + p + "\n")), Folder("RemoveAds=1"));
		Assert.Empty(Events(output, "ad"));
	}

	[Fact]
	public void BothSelectionScriptsRefuseALockedStage()
	{
		// With three stages open, OnClickLevel and SelectLevel each get one locked and one open
		// stage; a refused click disables Next and leaves LevelID unchanged.
		string output = Play(ToSelection + "click LevelSelection OnClickLevel 4\nshow\nclick LevelSelection OnClickLevel 2\nshow\n"
			+ "click LevelSelection SelectLevel 4\nshow\nclick LevelSelection SelectLevel 3\nshow\n", Folder("UnlockedLevel=3"));
		var shows = Shows(output);
		Assert.Equal(12, shows[0].Count(l => l == "Lock"));
		Assert.Contains("Next interactable=False", shows[0]);
		Assert.Contains("pref LevelID=3", shows[0]);
		Assert.Contains("Next interactable=True", shows[1]);
		Assert.Contains("pref LevelID=2", shows[1]);
		Assert.Contains("Next interactable=False", shows[2]);
		Assert.Contains("pref LevelID=2", shows[2]);
		Assert.Contains("Next interactable=True", shows[3]);
		Assert.Equal(new[] { "Selected3" }, shows[3].Where(l => l.StartsWith("Selected")));
	}

	[Fact]
	public void ResultScreenUnlocksOnlyOnAFirstClearOfTheNewestStageAndStage15HasNoNext()
	{
		// Clearing stage 1 again with three stages open must leave UnlockedLevel at 3, yet Next
		// still shows.
		var result = Shows(Play(ToSelection + "click LevelSelection OnClickLevel 1\nclick LevelSelection OnSelect\nwait 0.1\n" + Finish + "show\n",
			Folder("UnlockedLevel=3")))[0];
		Assert.Contains("pref UnlockedLevel=3", result);
		Assert.Contains("Next", result);

		// With all fifteen open, ToStage's OnSelect plays stage 15, whose result has no Next.
		result = Shows(Play(ToStage + Finish + "show\n", Folder("UnlockedLevel=15")))[0];
		Assert.Contains("LevelCompleteDialog", result);
		Assert.DoesNotContain("Next", result);
	}

	[Fact]
	public void RateDialogComesWhileNotRatedAndNotAfterReview()
	{
		const string again = "click GameOver OnRestartBtnClick\nwait 0.1\n" + Finish;
		// Feedback and Cross hide the dialog and it returns on the next clear; after OnReview it
		// doesn't come back.
		string output = Play(ToStage + Finish + "show\nclick GameOver OnFeedback\nshow\n" + again + "show\nclick GameOver OnCross\nshow\n"
			+ again + "click GameOver OnReview\n" + again + "show\n");
		var shows = Shows(output);
		Assert.Contains("RateUsDialog", shows[0]);
		Assert.DoesNotContain("RateUsDialog", shows[1]);
		Assert.Contains("RateUsDialog", shows[2]);
		Assert.DoesNotContain("RateUsDialog", shows[3]);
		Assert.DoesNotContain("RateUsDialog", shows[4]);
		Assert.Contains("LevelCompleteDialog", shows[4]);
	}

	[Fact]
	public void CountdownShowsMinutesAndSecondsAndStopsWhilePausedOrInHelp()
	{
		// Stage 15 starts at 09:59. Two seconds paused and two in help leave it unchanged, and
		// each one-second wait while playing takes off one second: 09:58, 09:57, 09:56.
		var timers = Shows(Play(ToStage + "show\nclick HUD puaseBtnOnClick\nwait 2\nshow\nclick HUD resumeBtnOnClick\nwait 1\nshow\n"
			+ "click HUD helpBtnOnClick\nwait 2\nshow\nclick HUD playBtnContinueOnCliCk\nwait 1\nshow\nclick HUD helpBtnOnClick\n"
			+ "click HUD OkBtnOnClickToHideHelpDialgue\nwait 1\nshow\n", Folder("UnlockedLevel=15")))
			.Select(show => show.Single(l => l.StartsWith("Timer ")));
		Assert.Equal(new[] { "09:59", "09:59", "09:58", "09:58", "09:57", "09:56" }.Select(t => "Timer text=\"" + t + "\""), timers);
	}
}
