// The start program: plays the host's part for the game's scripts. It builds each scene's objects in
// code (the part of Unity's scene files), loads MainMenuScene and runs the commands read from standard
// input, one a line, with a frame after each (see README).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each scene builder below runs inside Engine.Load after the old scene's objects are gone; Awake,
/// OnEnable and Start reach what it builds only after it returns, and only where the object and its
/// parents are active.
/// </summary>
public static class Program
{
	public static void Main()
	{
		// Invariant culture makes "wait 0.5", Convert.ChangeType arguments and the printed floats
		// use a dot as the decimal sign on any machine.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Set before any script touches PlayerPrefs, since the store reads the file once, on first
		// use, and writes it back on each change.
		PlayerPrefs.path = "PlayerPrefs.txt";
		Engine.scenes.Clear();
		// The list order is the build order: Application.LoadLevel(int) and loadedLevel index into
		// it, so MainMenuScene is 0 and GameOverScene 4.
		Engine.scenes.Add(("MainMenuScene", MainMenu));
		Engine.scenes.Add(("InGame_Adverts", InGameAdverts));
		Engine.scenes.Add(("LevelSelectionScene", LevelSelection));
		Engine.scenes.Add(("GamePlay", GamePlay));
		Engine.scenes.Add(("GameOverScene", GameOverScene));
		Engine.Load("MainMenuScene");
		// One frame before any input, so Update, due invokes and a scene change asked for in Start
		// have run before the first command.
		Engine.Frame();

		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			// Every command, even a failed one, is followed by one frame unless wait sets the
			// count.
			int frames = 1;
			try
			{
				switch (words[0])
				{
				case "click": Click(words); break;
				// The word must be a KeyCode name exactly; GetKeyDown sees the press during the
				// next frame only.
				case "key": Engine.Press(Enum.Parse<KeyCode>(words[1])); break;
				// With no active object tagged Player, a null reaches Touch and only its exception
				// message is printed.
				case "touch": Engine.Touch(GameObject.FindGameObjectWithTag("Player"), Active(words[1])); break;
				// Seconds become frames of Engine.step: wait 1 gives 50 frames, wait 0.5 gives 25,
				// and wait 0 or a negative time gives none.
				case "wait": frames = (int)Math.Round(double.Parse(words[1]) / Engine.step); break;
				case "show": Show(); break;
				case "quit": return;
				default: throw new ArgumentException("unknown command: " + line);
				}
			}
			catch (TargetInvocationException e)
			{
				// Invoke in Click wraps the script's own exception; printing the inner one shows
				// it with its stack.
				Console.Error.WriteLine(e.InnerException);
			}
			catch (Exception e)
			{
				// Missing words, bad numbers and unknown names print only the message, and the
				// loop goes on.
				Console.Error.WriteLine(e.Message);
			}
			for (int i = 0; i < frames && !Engine.quit; i++)
				Engine.Frame();
		}
	}

	/// <summary>
	/// Only active objects match, and the first created wins, so for names repeated across panels,
	/// as Ok, Next and Loading, the first active one is found.
	/// </summary>
	static GameObject Active(string name) => GameObject.Find(name) ?? throw new ArgumentException("no active object " + name);

	// A button's listener: a public method of a script on the object, with its argument.
	static void Click(string[] words)
	{
		// Scripts are tried in the order they were added; the first that itself declares a public
		// method of that name is called, so members inherited from MonoBehaviour cannot be
		// reached.
		foreach (var script in Active(words[1]).GetComponents<MonoBehaviour>())
		{
			var method = script.GetType().GetMethod(words[2], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly);
			if (method == null)
				continue;
			// Parameter i takes word 3 + i: a missing word throws IndexOutOfRangeException and
			// extra words are ignored.
			var args = method.GetParameters().Select((p, i) => Arg(p.ParameterType, words[3 + i])).ToArray();
			method.Invoke(method.IsStatic ? null : script, args);
			return;
		}
		throw new ArgumentException("no method " + words[2] + " on " + words[1]);
	}

	static object Arg(Type type, string word)
	{
		// A GameObject or Button argument is found by name, among active objects first and then
		// among all, so an inactive panel can still be passed; a Button argument is null when the
		// object has no Button.
		if (type == typeof(GameObject) || type == typeof(Button))
		{
			var go = GameObject.Find(word) ?? Engine.Objects.First(o => o.name == word);
			return type == typeof(Button) ? go.GetComponent<Button>() : go;
		}
		// Anything else is converted from the word, as "3" to an int or "true" to a bool.
		return Convert.ChangeType(word, type);
	}

	// The scene, each active object with what it shows, then the PlayerPrefs.
	static void Show()
	{
		Console.WriteLine("scene " + Engine.scene);
		// Objects come in creation order and Make builds parents first, so a child prints after
		// its parent, indented two spaces per ancestor.
		foreach (var go in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			string line = go.name;
			for (var t = go.transform.parent; t; t = t.parent)
				line = "  " + line;
			var text = go.GetComponent<Text>();
			var image = go.GetComponent<Image>();
			var button = go.GetComponent<Button>();
			var renderer = go.GetComponent<Renderer>();
			if (text)
				line += " text=\"" + text.text + "\"";
			if (image && image.sprite)
				line += " sprite=" + image.sprite.name;
			// Fill is printed only when it is not the full 1, as for the Bar of Loading at 0.
			if (image && image.fillAmount != 1)
				line += " fill=" + image.fillAmount;
			if (button)
				line += " interactable=" + button.interactable;
			// Vectors are compared by their two-decimal text, so a difference under 0.005 is not
			// printed; StartPoint shows at=(2.00, 0.00, 5.00).
			if (go.transform.localScale.ToString() != new Vector3(1, 1, 1).ToString())
				line += " scale=" + go.transform.localScale;
			if (go.transform.position.ToString() != new Vector3().ToString())
				line += " at=" + go.transform.position;
			if (renderer && !renderer.enabled)
				line += " hidden";
			Console.WriteLine(line);
		}
		// The file is printed as PlayerPrefs wrote it: keys sorted, one key=value a line, strings
		// in quotes.
		if (File.Exists(PlayerPrefs.path))
			foreach (var pref in File.ReadAllLines(PlayerPrefs.path))
				Console.WriteLine("pref " + pref);
	}

	/// <summary>
	/// The parent is set first so activeInHierarchy sees it; nothing wakes here, since Load wakes
	/// the scene after its builder returns and a later SetActive(true) wakes the rest.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.SetActive(active);
		return go;
	}

	// Gives each of the script's AudioClip fields a clip named after the field.
	static T Clips<T>(T script)
	{
		// Only fields typed AudioClip exactly are filled, so arrays such as levelSound are set by
		// hand; a played clip then prints as sound: with the field name.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
			field.SetValue(script, new AudioClip { name = field.Name });
		return script;
	}

	static void MainCamera()
	{
		// The MainCamera tag is what Camera.main looks for.
		var camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
	}

	static void Audio()
	{
		var go = Make("AudioManager");
		var manager = Clips(go.AddComponent<AudioManager>());
		manager.levelSound = Enumerable.Range(1, 15).Select(i => new AudioClip { name = "levelSound" + i }).ToArray();
		// Source 0 sits on the manager, source 1 on its child Music.
		manager.adSource = new[] { go.AddComponent<AudioSource>(), Make("Music", go).AddComponent<AudioSource>() };
	}

	static void MainMenu()
	{
		MainCamera();
		Audio();
		var ads = Make("Ads");
		ads.AddComponent<UserPreferences>();
		ads.AddComponent<AdsNetwork>();
		ads.AddComponent<AGameUtils>();
		ads.AddComponent<Constant>();

		var menu = Make("MainMenu");
		var scene = Clips(menu.AddComponent<MainMenuScene>());
		var manager = menu.AddComponent<mmManager>();
		scene.logoImage = Make("Logo", menu);
		scene.playBtn = Make("Play", menu);
		var pulse = scene.playBtn.AddComponent<loopScale>();
		pulse.speed = 4;
		pulse.scale = new Vector3(5, 5, 5);
		pulse.transisitionState = 0.2f;
		scene.moreAppBtn = Make("More", menu);
		Make("Rate", menu);
		Make("FreeCoins", menu);
		scene.exitDialogue = manager.exitPanel = Make("ExitPanel", menu, false);
		Make("Yes", scene.exitDialogue);
		Make("No", scene.exitDialogue);
		scene.loadingImage = Make("Loading", menu, false);
		manager.mainPanel = menu;
	}

	static void InGameAdverts()
	{
		MainCamera();
		var advert = Make("Advert").AddComponent<InGame_Advert>();
		advert.advertisementImage = Make("Advertisement", advert.gameObject, false);
	}

	static void LevelSelection()
	{
		MainCamera();
		Audio();
		var selection = Make("LevelSelection");
		var manager = selection.AddComponent<LevelManager>();
		var scene = Clips(selection.AddComponent<LevelSelectionScene>());
		manager.mainPanel = selection;
		// Index i holds level i + 1; the buttons are named 1 to 15 so a click command can pass
		// them by name.
		manager.level = new GameObject[15];
		manager.lockImg = new GameObject[15];
		manager.replaceImage = new GameObject[15];
		scene.img = new Image[15];
		for (int i = 0; i < 15; i++)
		{
			manager.level[i] = Make((i + 1).ToString(), selection);
			manager.level[i].AddComponent<Button>();
			manager.level[i].AddComponent<Image>();
			manager.lockImg[i] = Make("Lock", manager.level[i]);
		}
		for (int i = 0; i < 15; i++)
		{
			// The Selected images are children of LevelSelection itself, not of the level buttons.
			manager.replaceImage[i] = Make("Selected" + (i + 1), selection);
			scene.img[i] = manager.replaceImage[i].AddComponent<Image>();
		}
		manager._next = Make("Next", selection);
		scene.next = manager._next.AddComponent<Button>();
		manager.loading = scene.loadImage = Make("Loading", selection, false);
		var bar = Make("Bar", manager.loading).AddComponent<Image>();
		bar.fillAmount = 0;
		manager.loading.AddComponent<Loading>().bar = bar;
		scene.lockImage = Make("LockDialog", selection);
		scene.okBtn = Make("Ok", scene.lockImage);
	}

	static void GamePlay()
	{
		MainCamera();
		Audio();
		var levels = Make("Levels");
		// All 15 levels start inactive, each with its own Finish and Ring, so Find and the touch
		// command reach only those of a level that is shown.
		for (int i = 1; i <= 15; i++)
		{
			var level = Make("Level" + i, levels, false);
			var finish = Make("Finish", level);
			finish.tag = "level_completed";
			finish.AddComponent<Collider>();
			var ring = Make("Ring", level);
			ring.AddComponent<Collider>();
			ring.AddComponent<Renderer>();
			ring.AddComponent<AudioSource>();
			var pickup = Clips(ring.AddComponent<PickupItem>());
			pickup._particle = Make("Particle", ring);
		}

		var player = Make("Player");
		player.tag = "Player";
		player.AddComponent<Collider>();
		player.AddComponent<Invector.vCharacter>().currentHealth = 100;
		var objectives = player.AddComponent<Objectives>();
		Clips(player.AddComponent<AnimationPlay>());
		var start = Make("StartPoint");
		start.transform.position = new Vector3(2, 0, 5);
		start.transform.eulerAngles = new Vector3(0, 90, 0);
		objectives.player = player;
		// A single spawn transform: StartPoint at (2, 0, 5), turned 90 degrees about y.
		objectives.player_position = new[] { start.transform };

		var hud = Make("HUD");
		var controller = Clips(hud.AddComponent<GamePlayController>());
		var controller2 = hud.AddComponent<GameplayController2>();
		var timer = hud.AddComponent<TimerPerLevel>();
		timer.TimerMinutesText = Make("Timer", hud).AddComponent<Text>();
		controller.pauseGameDialogueBg = Make("PauseDialog", hud);
		controller.gameObjectiveDialog = Make("ObjectiveDialog", hud);
		objectives.objectiveText = Make("Objective", controller.gameObjectiveDialog).AddComponent<Text>();
		controller.okBtn = Make("Ok", controller.gameObjectiveDialog);
		controller.playContinueBtn = Make("Continue", controller.gameObjectiveDialog);
		controller.reload_image = Make("Reload", hud);
		controller2.levels = levels;
		controller2.time_counter = timer;
	}

	static void GameOverScene()
	{
		MainCamera();
		var go = Make("GameOver");
		var gameOver = Clips(go.AddComponent<GameOver>());
		// The four dialogs start hidden; LoadingImage alone starts shown.
		gameOver.rateUsDialog = Make("RateUsDialog", go, false);
		gameOver.timesUpDialog = Make("TimesUpDialog", go, false);
		gameOver.levelCompleteDialog = Make("LevelCompleteDialog", go, false);
		gameOver.NextButton = Make("Next", gameOver.levelCompleteDialog);
		gameOver.gameoverDialog = Make("GameOverDialog", go, false);
		gameOver.loadingImage = Make("LoadingImage", go);
	}
}
