/*
 * Builds the menu scenes, each method run by Build when its level loads with a fresh art cache.
 * Within a scene, every Tex name gives one blank texture, so a GUITexture and the script field of
 * the same name share it. Each button is a GUITexture placed by Gui at a fraction of the screen,
 * and its script sits on a separate object that gets its textures by field name.
 */
using UnityEngine;

/// <summary>The menu scenes: splash, main menu, options, help, about, loading, map and race type.</summary>
public partial class Game
{
	/// <summary>
	/// The pixel inset is centred on the object's point, giving a 128 by 40 button. PlayButton at
	/// (0.15, 0.85) on an 800 by 480 screen spans 56 to 184 across and 388 to 428 up, and Find
	/// gives its centre as (120, 408).
	/// </summary>
	static readonly Rect Button = new Rect(-64, -20, 128, 40);

	/// <summary>
	/// This is Levels[0], so it is the scene the Game constructor loads first.
	/// </summary>
	void Logo()
	{
		DisplayingLogo logo = new GameObject("Logo").AddComponent<DisplayingLogo>();
		logo.alverenLogo = Tex("alverenLogo");
		logo.splashScreen = Tex("splashScreen");
	}

	void MainMenu()
	{
		// A column on the left, clear of the New Game and Exit buttons at the centre.
		Gui("PlayButton", 0.15f, 0.85f, Button, "playUpTex");
		// Rows step down 0.17 of the height, about 82 pixels at 480, which is more than the
		// 40-pixel button height, so the buttons do not overlap.
		Gui("OptionButton", 0.15f, 0.68f, Button, "optionUpTex");
		Gui("HelpButton", 0.15f, 0.51f, Button, "helpUpTex");
		Gui("ExitButton", 0.15f, 0.34f, Button, "exitUpTex");
		Gui("aboutButton", 0.15f, 0.17f, Button, "aboutUpTex");

		// One object carries all the menu scripts. Its up textures are the same instances the
		// GUITextures above start with.
		GameObject menu = new GameObject("Menu");
		NewMenuScript buttons = menu.AddComponent<NewMenuScript>();
		buttons.playUpTex = Tex("playUpTex"); buttons.playDownTex = Tex("playDownTex");
		buttons.optionUpTex = Tex("optionUpTex"); buttons.optionDownTex = Tex("optionDownTex");
		buttons.helpUpTex = Tex("helpUpTex"); buttons.helpDownTex = Tex("helpDownTex");
		buttons.exitUpTex = Tex("exitUpTex"); buttons.exitDownTex = Tex("exitDownTex");
		buttons.aboutUpTex = Tex("aboutUpTex"); buttons.aboutDownTex = Tex("aboutDownTex");
		MenuFunctionalityScript centre = menu.AddComponent<MenuFunctionalityScript>();
		centre.newGameImg = Tex("newGameImg");
		centre.exitGameImg = Tex("exitGameImg");
		centre.backGroundImg = Tex("backGroundImg");
		menu.AddComponent<BackButtonScript>();
		menu.AddComponent<SavingTheCarInfo>();
		menu.AddComponent<CarPropertiesScript>();

		// No other builder makes this sound object; each clip is named after the field it fills.
		SingletonSoundClassScript sound = new GameObject("SoundManager").AddComponent<SingletonSoundClassScript>();
		sound.menuSound = Clip("menuSound");
		sound.inGameSound = Clip("inGameSound");
		sound.carEngineSound = Clip("carEngineSound");
		sound.carNitrousSound = Clip("carNitrousSound");
		sound.carBrakeSound = Clip("carBrakeSound");
		sound.menuClickSound = Clip("menuClickSound");
	}

	/// <summary>
	/// Each toggle starts on one texture of its pair: tilt on, buttons off, sound on, music on.
	/// </summary>
	void Options()
	{
		Gui("tiltTexture", 0.3f, 0.7f, Button, "tilton");
		Gui("buttonTexture", 0.7f, 0.7f, Button, "buttonOff");
		Gui("soundTexture", 0.3f, 0.4f, Button, "soundOn");
		Gui("musicTexture", 0.7f, 0.4f, Button, "musicOn");
		Gui("backButton", 0.15f, 0.1f, Button, "backOff");
		OptionScreenScript options = new GameObject("Options").AddComponent<OptionScreenScript>();
		options.tilton = Tex("tilton"); options.tiltOff = Tex("tiltOff");
		options.buttonOn = Tex("buttonOn"); options.buttonOff = Tex("buttonOff");
		options.soundOn = Tex("soundOn"); options.soundOff = Tex("soundOff");
		options.musicOn = Tex("musicOn"); options.MusicOff = Tex("MusicOff");
		options.backOn = Tex("backOn"); options.backOff = Tex("backOff");
		options.tiltClicked = Tex("tiltClicked"); options.buttonClicked = Tex("buttonClicked");
		options.soundClicked = Tex("soundClicked"); options.musicClicked = Tex("musicClicked");
	}

	void Help()
	{
		Gui("backButton", 0.15f, 0.1f, Button, "backOff");
		// A 400 by 200 page centred on the screen.
		Gui("text", 0.5f, 0.5f, new Rect(-200, -100, 400, 200), "text");
		HelpScreenText help = new GameObject("Help").AddComponent<HelpScreenText>();
		help.backOff = Tex("backOff");
		help.backOn = Tex("backOn");
	}

	void About()
	{
		// This back button starts with backUp, the pair AboutScript gets, not backOff.
		Gui("backButton", 0.15f, 0.1f, Button, "backUp");
		AboutScript about = new GameObject("About").AddComponent<AboutScript>();
		about.backUp = Tex("backUp");
		about.backDown = Tex("backDown");
		// The text object has a TextMesh but no GUIText, so Show lists nothing for it.
		GameObject text = new GameObject("aboutText");
		text.AddComponent<TextMesh>();
		text.AddComponent<GUITextScaling>();
	}

	void Loading()
	{
		// The bar starts at startingPoint and moves a fifth of the way to endingPoint each step.
		Gui("bar", -0.5f, 0.2f, new Rect(0, -10, 800, 20), "bar");
		// The bar's point and startingPoint are both -0.5. Its 800-pixel inset starts at that
		// point, so on an 800-pixel screen it runs from -400 to 400 and only half shows.
		LoadingImGDisplayScript loading = new GameObject("Loading").AddComponent<LoadingImGDisplayScript>();
		loading.loadingImage = Tex("loadingImage");
		loading.startingPoint = -0.5f;
		loading.endingPoint = 0.75f;
		loading.timeCounter = 3;
		GameObject car = Place("loadingCar", new Vector3(0, 0, 0));
		car.AddComponent<Rigidbody>();
		car.AddComponent<NewCarMovement>();
	}

	void MapSelection()
	{
		Gui("Moscow", 0.25f, 0.65f, new Rect(-80, -60, 160, 120), "Moscow");
		// Moscow starts with its own texture; the other three start on their locked textures, and
		// the script holds each locked and unlocked pair.
		Gui("NewYork", 0.75f, 0.65f, new Rect(-80, -60, 160, 120), "newYorkLocked");
		Gui("London", 0.25f, 0.3f, new Rect(-80, -60, 160, 120), "londonLocked");
		Gui("Paris", 0.75f, 0.3f, new Rect(-80, -60, 160, 120), "parisLocked");
		Gui("backButton", 0.5f, 0.08f, Button, "backOff");
		GameObject maps = new GameObject("Maps");
		MapSelectionScript script = maps.AddComponent<MapSelectionScript>();
		script.backOn = Tex("backOn"); script.backOff = Tex("backOff");
		script.newYorkLocked = Tex("newYorkLocked"); script.newyorkUnlocked = Tex("newyorkUnlocked");
		script.londonLocked = Tex("londonLocked"); script.londonUnlocked = Tex("londonUnlocked");
		script.parisLocked = Tex("parisLocked"); script.parisUnlocked = Tex("parisUnlocked");
		maps.AddComponent<BackButtonScript>();
	}

	void RaceSelection()
	{
		Gui("normalGui", 0.2f, 0.5f, Button, "normalOff");
		Gui("timetrailGui", 0.5f, 0.5f, Button, "timeOff");
		Gui("survivorGui", 0.8f, 0.5f, Button, "survivalOff");
		Gui("eliminationGui", 0.35f, 0.3f, Button, "eliminationOff");
		Gui("qucikraceGui", 0.65f, 0.3f, Button, "quickraceOff");
		// backOFF differs in case from backOff, and Tex keys by exact name, so this is a separate
		// placeholder.
		Gui("backButton", 0.5f, 0.08f, Button, "backOFF");
		GameObject types = new GameObject("RaceTypes");
		RaceTypeSelection script = types.AddComponent<RaceTypeSelection>();
		script.normalon = Tex("normalon"); script.normalOff = Tex("normalOff");
		script.timeOn = Tex("timeOn"); script.timeOff = Tex("timeOff");
		script.eliminationOn = Tex("eliminationOn"); script.eliminationOff = Tex("eliminationOff");
		script.survivalOn = Tex("survivalOn"); script.survivalOff = Tex("survivalOff");
		script.quickRaceOn = Tex("quickRaceOn"); script.quickraceOff = Tex("quickraceOff");
		script.backOn = Tex("backOn"); script.backOFF = Tex("backOFF");
		types.AddComponent<BackButtonScript>();

		// The mode carousel along the top, sized by its scale.
		string[] modes = { "survivalGUI", "dragGUI", "normalGUI", "timeTrailGUI", "eliminationGUI" };
		GUITexture[] slots = new GUITexture[5];
		for (int i = 0; i < 5; i++)
		{
			// Slots sit at x 0.1, 0.3, 0.5, 0.7 and 0.9. At 800 by 480 the front slot is 160 by
			// 120 pixels and the others 144 by 96.
			slots[i] = Gui(modes[i], 0.1f + 0.2f * i, 0.82f, new Rect(), modes[i]);
			slots[i].transform.localScale = i == 2 ? new Vector3(0.2f, 0.25f, 1) : new Vector3(0.18f, 0.2f, 1);
		}
		ChangingGUITexture carousel = new GameObject("Carousel").AddComponent<ChangingGUITexture>();
		// Pointers are filled in slot order, so frontPointer is the larger middle slot.
		carousel.leftMostPointer = slots[0];
		carousel.leftPointer = slots[1];
		carousel.frontPointer = slots[2];
		carousel.rightPointer = slots[3];
		carousel.rightMostPointer = slots[4];
	}
}
