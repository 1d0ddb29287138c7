/*
 * Builds the carSelection showroom. It makes five car objects, each with one body child, and a
 * Showroom object carrying the browsing, colouring and buying scripts. It then adds the
 * GUITextures and GUITexts those scripts are wired to. Tex caches by name within the scene, so the
 * texture a GUITexture starts with is the same object as the script field of that name.
 */
using UnityEngine;

/// <summary>The carSelection scene: the showroom where cars are browsed, coloured, bought and chosen.</summary>
public partial class Game
{
	/// <summary>
	/// CarNames and BodyNames pair by index: Audi gets Audi-body.
	/// </summary>
	static readonly string[] CarNames = { "Ferrari", "Porsche", "Audi", "BMW", "Benz" };
	static readonly string[] BodyNames = { "Ferrari_body001", "Porsche_body001", "Audi-body", "BMW_body001", "Benz_body001" };

	void CarSelection()
	{
		GameObject[] cars = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			cars[i] = new GameObject(CarNames[i]);
			GameObject body = new GameObject(BodyNames[i]);
			body.transform.parent = cars[i].transform;
			body.AddComponent<Renderer>();
			// The car goes to EngineLoop.MakePrefab only after its body child is attached.
			EngineLoop.MakePrefab(cars[i]);
		}

		GameObject showroom = Place("Showroom", new Vector3(0, 0, 0));
		showroom.AddComponent<CarShowCaseScript>().cars = cars;
		CarSelectionScript selection = showroom.AddComponent<CarSelectionScript>();
		selection.playButton = Tex("playButton");
		selection.buyButton = Tex("buyButton");
		carColorChanging colours = showroom.AddComponent<carColorChanging>();
		// These are four textures per make, e.g. ferrariTextures0 to ferrariTextures3.
		colours.ferrariTextures = Textures("ferrariTextures", 4);
		colours.porscheTextures = Textures("porscheTextures", 4);
		colours.audiTexture = Textures("audiTexture", 4);
		colours.bmwTexture = Textures("bmwTexture", 4);
		colours.benztexture = Textures("benztexture", 4);
		showroom.AddComponent<CarPropDisplayScript>();
		showroom.AddComponent<CarPropertiesShowing>();
		showroom.AddComponent<SwipingScript>();
		showroom.AddComponent<BackButtonScript>();
		GameObject carBase = Place("CarBase", new Vector3(0, -0.1f, 0));
		carBase.AddComponent<Collider2D>();
		carBase.AddComponent<EnableBoxCollider>();

		selection.carCostNo = ShowroomText("CarPriceno", 0.75f, 0.3f);
		selection.moneyText = ShowroomText("MoneyNoText", 0.2f, 0.78f);
		string[] props = { "speedText", "nitroustext", "handlingText", "AccelerationText" };
		// The property texts stack down from 0.6 in steps of 0.08, at 0.6, 0.52, 0.44 and 0.36,
		// and are tagged carProps.
		for (int i = 0; i < 4; i++) ShowroomText(props[i], 0.05f, 0.6f - 0.08f * i).gameObject.tag = "carProps";

		// Thumbnails car 01 to car 05 sit along the bottom at x 0.3 to 0.7.
		for (int i = 1; i <= 5; i++)
			Gui("car 0" + i, 0.1f * i + 0.2f, 0.1f, new Rect(-30, -20, 60, 40), "car 0" + i).gameObject.AddComponent<Animator>();

		foreach (string side in new[] { "leftArrowButtonoff", "rightArrowButtonoff" })
		{
			// side[0] picks the side: leftArrowButtonoff goes at 0.08 and the other at 0.92. Each
			// starts on the same texture it gets as upButton.
			ArrowButtonFuntionality arrow = Gui(side, side[0] == 'l' ? 0.08f : 0.92f, 0.5f, new Rect(-32, -32, 64, 64), side + " upButton")
				.gameObject.AddComponent<ArrowButtonFuntionality>();
			arrow.upButton = Tex(side + " upButton");
			arrow.downButton = Tex(side + " downButton");
		}

		for (int i = 1; i <= 4; i++)
		{
			// Swatches 1 to 4 stand at y 0.80, 0.66, 0.52 and 0.38 and start with the Ferrari
			// texture. Each gets an up and down texture for every make.
			ColorButtonFunctionality colour = Gui(i + "Color", 0.8f, 0.94f - 0.14f * i, new Rect(-20, -20, 40, 40), "ferrariColorTex" + i)
				.gameObject.AddComponent<ColorButtonFunctionality>();
			colour.ferrariColorTex = Tex("ferrariColorTex" + i); colour.ferrariColorDownTex = Tex("ferrariColorDownTex" + i);
			colour.porscheColorTex = Tex("porscheColorTex" + i); colour.porscheColorDownTex = Tex("porscheColorDownTex" + i);
			colour.audiColorTex = Tex("audiColorTex" + i); colour.audiColorDownTex = Tex("audiColorDownTex" + i);
			colour.bmwColorTex = Tex("bmwColorTex" + i); colour.bmwColorDownTex = Tex("bmwColorDownTex" + i);
			colour.benzColorTex = Tex("benzColorTex" + i); colour.benzColorDownTex = Tex("benzColorDownTex" + i);
		}

		// The play button, the buy button in its place, and the overlay over both that takes the clicks.
		Rect play = new Rect(-60, -25, 120, 50);
		// The three share one point and rect, and only the overlay gets a script, which is handed
		// the buy GUITexture.
		Gui("play-off", 0.85f, 0.15f, play, "playButtonUp");
		GUITexture buy = Gui("buyButton", 0.85f, 0.15f, play, "buyButton");
		PlayButtonFuntionality overlay = Gui("playButtonOverlay", 0.85f, 0.15f, play, "playButtonOverlay")
			.gameObject.AddComponent<PlayButtonFuntionality>();
		overlay.BuyButtonGUI = buy;
		overlay.playButtonDown = Tex("playButtonDown"); overlay.playButtonUp = Tex("playButtonUp");
		overlay.buyButton = Tex("buyButton"); overlay.buyButtonOn = Tex("buyButtonOn");
		overlay.boardBuyon = Tex("boardBuyon"); overlay.boardBuyOff = Tex("boardBuyOff");
		overlay.closeOn = Tex("closeOn"); overlay.closeOff = Tex("closeOff");
		// The buy board and its two buttons have no script of their own.
		Gui("bord", 0.5f, 0.5f, new Rect(-150, -100, 300, 200), "bord");
		Gui("buy 2 off", 0.45f, 0.4f, new Rect(-40, -20, 80, 40), "boardBuyOff");
		Gui("close off", 0.65f, 0.6f, new Rect(-20, -20, 40, 40), "closeOff");

		Gui("back-off", 0.1f, 0.9f, new Rect(-50, -20, 100, 40), "back upButton");
		// As with play, the back button is a plain texture under a same-sized overlay that carries
		// the script.
		ButtonFunctionality back = Gui("backButtonOverlay", 0.1f, 0.9f, new Rect(-50, -20, 100, 40), "backButtonOverlay")
			.gameObject.AddComponent<ButtonFunctionality>();
		back.upButton = Tex("back upButton");
		back.downButton = Tex("back downButton");

		// Gui zeroes the scale, so with an empty inset these two start with no size until
		// ResizingGUITextures acts.
		Gui("dollar", 0.1f, 0.78f, new Rect(), "dollar").gameObject.AddComponent<ResizingGUITextures>();
		Gui("showroomIcon", 1f, 0.72f, new Rect(), "showroomIcon").gameObject.AddComponent<ResizingGUITextures>();
	}

	/// <summary>
	/// Names run from field0 to field(count-1). Calling again in the same scene returns the same
	/// textures, and a count of 0 gives an empty array.
	/// </summary>
	Texture[] Textures(string field, int count)
	{
		Texture[] all = new Texture[count];
		for (int i = 0; i < count; i++) all[i] = Tex(field + i);
		return all;
	}

	GUIText ShowroomText(string name, float x, float y)
	{
		GUIText text = Text(name, x, y);
		// Every showroom text shares one Font placeholder named fontTff.
		text.gameObject.AddComponent<ResizingGUIText>().fontTff = Art<Font>("fontTff");
		return text;
	}
}
