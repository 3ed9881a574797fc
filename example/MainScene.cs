// The main scene, built in code as the scene file would hold it: the objects, the real scripts on
// them and their inspector fields filled. Blank objects stand in for art.
using Facebook;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.ThirdPerson;

/// <summary>
/// Build makes every object of the scene and fills each script's fields with other objects made
/// here, so it runs once, before the first frame calls the scripts.
/// </summary>
public static class MainScene
{
	/// <summary>
	/// Each of these 22 names becomes an active child of AllCharacters with a Collider, in this
	/// order.
	/// </summary>
	static readonly string[] characters = { "Aj", "Boxer", "Claire", "Carl", "Granny", "Lovely Girl", "Hero", "Milton", "Sophia", "Justin", "Tuffer", "Khali", "Mia", "Attraction", "Soldier", "Space Man", "Lucky", "Kachujin", "Michael", "Zoe", "Knight", "Lola" };

	public static void Build()
	{
		// Prefabs take no part until instantiated.
		GameObject prefabs = Make("Prefabs", null, false);

		GameObject player = Make("Player", null, true);
		player.tag = "Player";
		// The Collider lets this object be passed as a trigger argument: Program.Argument hands
		// over other.GetComponent<Collider>(), which would be null without it.
		player.AddComponent<Collider>();
		// The dino starts as an inactive child of the player, so moving the player's transform
		// moves it by the same offset.
		player.AddComponent<PlayerScript>().dino = Make("Dino", player, false);
		// Added disabled: Frames.Run gives Start and Update only to enabled behaviours, so this
		// control stays idle until something sets enabled to true.
		player.AddComponent<ThirdPersonUserControl>().enabled = false;
		player.AddComponent<ThirdPersonCharacter>();

		GameObject mainCamera = Make("MainCamera", null, true);
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<CameraFollowScript>().playerTransform = player.transform;
		UIScript ui = mainCamera.AddComponent<UIScript>();

		GameObject menuCanvas = Make("MenuCanvas", null, true);
		// Of the three canvases only UICanvas starts hidden; the menu and score canvases start
		// shown.
		GameObject uiCanvas = Make("UICanvas", null, false);
		GameObject scoreCanvas = Make("ScoreCanvas", null, true);
		GameObject xPower = Make("X Power", uiCanvas, false);
		ui.score = Label("Score", uiCanvas);
		ui.m1 = Label("Mission1", menuCanvas);
		ui.m2 = Label("Mission2", menuCanvas);
		ui.m3 = Label("Mission3", menuCanvas);
		ui.m4 = Label("Mission4", scoreCanvas);
		ui.m5 = Label("Mission5", scoreCanvas);
		ui.m6 = Label("Mission6", scoreCanvas);
		ui.l1 = Label("Level1", menuCanvas);
		ui.l2 = Label("Level2", scoreCanvas);
		ui.t1 = Make("Tick1", menuCanvas, false).AddComponent<Image>();
		ui.t2 = Make("Tick2", menuCanvas, false).AddComponent<Image>();
		ui.t3 = Make("Tick3", menuCanvas, false).AddComponent<Image>();
		ui.t4 = Make("Tick4", scoreCanvas, false).AddComponent<Image>();
		ui.t5 = Make("Tick5", scoreCanvas, false).AddComponent<Image>();
		ui.t6 = Make("Tick6", scoreCanvas, false).AddComponent<Image>();
		ui.scoreCanvas = scoreCanvas;
		ui.magnetCountText = Label("MagnetCount", uiCanvas);
		ui.missileCountText = Label("MissileCount", uiCanvas);
		ui.milkCountText = Label("MilkCount", uiCanvas);
		ui.xCountText = Label("XCount", uiCanvas);

		SpawnScript spawner = Make("Spawner", null, true).AddComponent<SpawnScript>();
		spawner.transform.position = new Vector3(0f, 0f, 45f);
		spawner.roadObjectSize = 45;
		// The road pieces are inactive objects at the scene root, two each for desert, water and
		// city.
		spawner.desert = new GameObject[] { Make("Desert0", null, false), Make("Desert1", null, false) };
		spawner.water = new GameObject[] { Make("Water0", null, false), Make("Water1", null, false) };
		spawner.city = new GameObject[] { Make("City0", null, false), Make("City1", null, false) };
		// oldObj is set to the very object in city[0], not to a new one.
		spawner.oldObj = spawner.city[0];
		spawner.powers = new GameObject[] { Make("MagnetPower", prefabs, true), Make("MissilePower", prefabs, true), Make("MilkPower", prefabs, true), Make("XPower", prefabs, true), Make("TesseractPower", prefabs, true) };
		// Five obstacle sets, Obstacles0 to Obstacles4, each with an active Hurdle child that
		// carries a Collider.
		spawner.preSpawns = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			spawner.preSpawns[i] = Make("Obstacles" + i, prefabs, true);
			Make("Hurdle", spawner.preSpawns[i], true).AddComponent<Collider>();
		}

		MainMenuScript menu = Make("MainMenu", null, true).AddComponent<MainMenuScript>();
		menu.mainCamera = mainCamera;
		menu.menuCanvas = menuCanvas;
		menu.uiCanvas = uiCanvas;
		menu.character = player;
		menu.house = Make("House", null, true);
		menu.footpath = Make("Footpath", null, true);
		menu.boxColider = Make("BoxCollider", null, false);
		menu.themeSound = Make("ThemeSound", null, true).AddComponent<AudioSource>();
		// The theme sound is added at volume 0, so it starts muted.
		menu.themeSound.volume = 0f;
		// The menu gets the spawner's GameObject, not the SpawnScript component.
		menu.spawner = spawner.gameObject;
		menu.scoreCanvas = scoreCanvas;
		menu.highScore = Label("HighScore", menuCanvas);
		menu.xText = Label("XText", xPower);

		Make("GameControl", null, true).AddComponent<GameControl>();
		// AddComponent returns the script, whose gameObject is Traffic itself, so the Collider
		// lands on that same object; FastTraffic works the same way.
		Make("Traffic", null, true).AddComponent<TrafficScript>().gameObject.AddComponent<Collider>();
		Make("FastTraffic", null, true).AddComponent<FastTrafficScript>().gameObject.AddComponent<Collider>();
		Make("Destroyer", null, true).AddComponent<DestroyerScript>();
		Make("Explosion", null, true).AddComponent<DestroyAfter1Sec>();
		Make("ResetPosition", null, true).AddComponent<ResetPositionScript>();
		Make("Stairs", null, true).AddComponent<StairsScript>();
		Make("Magnet", null, true).AddComponent<MagnetScript>().playerTransform = player.transform;
		GameObject coin = Make("Coin", null, true);
		coin.tag = "Coin";
		coin.AddComponent<Collider>();
		// Heaven is an active child of an active Sky object, which gets no component of its own.
		HeavenScript heaven = Make("Heaven", Make("Sky", null, true), true).AddComponent<HeavenScript>();
		heaven.mainLight = Make("MainLight", null, true);
		heaven.pointLight = Make("PointLight", null, true);
		Make("Pause", null, true).AddComponent<PauseScript>();
		Make("Facebook", null, true).AddComponent<IOSFacebookLoader>();

		StoreScript store = Make("Store", null, true).AddComponent<StoreScript>();
		store.characterTransform = Make("CharacterTransform", null, true).transform;
		store.selectedCharacter = Make("SelectedCharacter", store.characterTransform.gameObject, true);
		store.buyButton = Make("BuyButton", null, true);
		Make("CoinImage", store.buyButton, true);
		store.buyButtonGold = Make("BuyButtonGold", null, false);
		store.characterCanvas = Make("CharacterCanvas", null, true);
		store.allCharacters = Make("AllCharacters", null, true);
		foreach (string character in characters)
			Make(character, store.allCharacters, true).AddComponent<Collider>();
		store.coinStoreCanvas = Make("CoinStoreCanvas", null, true);
		store.itemStoreCanvas = Make("ItemStoreCanvas", null, true);
		// This field takes the Canvas component, so the upgrade bars below are parented to its
		// gameObject.
		store.upgradePowerCanvas = Make("UpgradePowerCanvas", null, true).AddComponent<Canvas>();
		store.dialogueCanvas = Make("DialogueCanvas", null, false);
		store.magnetUpgrade = Upgrade("MagnetUpgrade", store.upgradePowerCanvas.gameObject);
		store.milkUpgrade = Upgrade("MilkUpgrade", store.upgradePowerCanvas.gameObject);
		store.missileUpgrade = Upgrade("MissileUpgrade", store.upgradePowerCanvas.gameObject);
		store.xUpgrade = Upgrade("XUpgrade", store.upgradePowerCanvas.gameObject);
		store.buyButtonText = Label("BuyButtonText", store.buyButton);
		// This label is active itself but sits under the inactive BuyButtonGold, so it stays
		// hidden until that parent is shown.
		store.buyButtonTextGold = Label("BuyButtonTextGold", store.buyButtonGold);
		store.nameText = Label("NameText", store.characterCanvas);
		store.speciality = Label("Speciality", store.characterCanvas);
		store.coins = Label("Coins", store.gameObject);
		store.tessaract = Label("Tessaract", store.gameObject);
		store.magnetCountText = Label("StoreMagnetCount", store.itemStoreCanvas);
		store.missileCountText = Label("StoreMissileCount", store.itemStoreCanvas);
		store.milkCountText = Label("StoreMilkCount", store.itemStoreCanvas);
		store.xCountText = Label("StoreXCount", store.itemStoreCanvas);
		store.coinsTenTPrice = Label("CoinsTenTPrice", store.coinStoreCanvas);
		store.coinsFiftyTPrice = Label("CoinsFiftyTPrice", store.coinStoreCanvas);
		store.coinsFiveLPrice = Label("CoinsFiveLPrice", store.coinStoreCanvas);
		store.Tesseract110Price = Label("Tesseract110Price", store.coinStoreCanvas);
		store.Tesseract300Price = Label("Tesseract300Price", store.coinStoreCanvas);
		store.Tesseract1000Price = Label("Tesseract1000Price", store.coinStoreCanvas);
		store.starterText = Label("StarterText", store.itemStoreCanvas);
		store.jumboText = Label("JumboText", store.itemStoreCanvas);
		store.characterPriceText = Label("CharacterPriceText", store.characterCanvas);
	}

	/// <summary>
	/// The object is switched active or inactive before it is parented; a null parent leaves it at
	/// the scene root.
	/// </summary>
	static GameObject Make(string name, GameObject parent, bool active)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.SetActive(active);
		if (parent != null)
			gameObject.transform.parent = parent.transform;
		return gameObject;
	}

	/// <summary>
	/// Every label object starts active; whether it shows depends on its parents.
	/// </summary>
	static Text Label(string name, GameObject parent)
	{
		return Make(name, parent, true).AddComponent<Text>();
	}

	/// <summary>
	/// An upgrade bar with its five level markers, "1" to "5".
	/// </summary>
	static Image Upgrade(string name, GameObject parent)
	{
		// For MagnetUpgrade this makes a bar with children named "1" to "5"; the Image goes on the
		// bar and the markers get no component.
		GameObject bar = Make(name, parent, true);
		for (int level = 1; level <= 5; level++)
			Make(level.ToString(), bar, true);
		return bar.AddComponent<Image>();
	}
}
