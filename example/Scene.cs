/*
 * Builds the whole game scene in code, as Unity's scene loader would. Every root object, prefab
 * template and GUI screen is created inactive, given the components and field values its scripts
 * expect, and registered by name in a dictionary so that later builders can wire references to
 * earlier ones. Load fixes the order: prefabs first, under a holder that never becomes active,
 * then the stadium, keeper, camera, controller and screen manager roots, and last it activates
 * each root so its scripts wake. ScreenManagerRoot depends on everything built before it, and Item
 * places buttons on a shared grid through a counter that Load resets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's part of a scene load: builds the objects, prefabs and screens that the scripts look
/// up by name and tag, with the values the scene file would hold, then wakes them as Unity does.
/// Clips, textures, fonts and meshes are blank placeholders named as the scripts name them.
/// </summary>
public static class Scene
{
	/// <summary>
	/// Height of the pitch surface. The ground, posts, crossbar, net, scoring planes and keeper
	/// points are placed as offsets from it, so changing it moves them together; PenaltyPoint and
	/// ChallengeGenPoint use fixed heights and would not follow.
	/// </summary>
	const float Ground = -1.14f;
	/// <summary>
	/// Transform of the inactive Prefabs holder. Every Prefab() object, screens included, is
	/// parented here; Load sets it before BuildPrefabs runs.
	/// </summary>
	static Transform prefabs;
	/// <summary>
	/// Next free cell of Item's button grid. It counts every button built since Load reset it, so a
	/// button's cell depends on build order.
	/// </summary>
	static int slot;
	/// <summary>
	/// Registry of built objects. Prefabs and screens are keyed by plain name and roots under a
	/// "root:" prefix, so a root and a prefab may share a name. An object must be registered before
	/// anything looks it up, and a repeated name replaces the older entry.
	/// </summary>
	static readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();

	/// <summary>The screens of every screen manager: name, its manager script, then its items.
	/// An item is a button; "=Name" is a text, "#Name" an image; "+Script" adds a script to it.</summary>
	static readonly object[][] Screens =
	{
		new object[] { "LoadingScreen", typeof(LoadingScripts), "#Loading+FullScreenGui" },
		new object[] { "MainMenu", typeof(MainScreenGUIItemsManager), "Penalty", "Freekick", "Challenges", "AddCoins", "Achievement", "HighScore", "FBLConnect",
			"MusicOn", "MusicOff", "SFXON", "SFXOFF", "TimePowerButton", "ScorePowerButton", "MultiplierPowerButton", "=Coins+TotalGameCoins", "=Title+GUITextEditModeColor" },
		new object[] { "DailyBonousScreen", typeof(MainScreenGUIItemsManager), "CollectButton", "#Day0", "#Day1", "#Day2", "#Day3", "#Day4", "#Day5",
			"#Lock0", "#Lock1", "#Lock2", "#Lock3", "#Lock4", "+ShowDate" },
		new object[] { "PenaltySelection", typeof(MainScreenGUIItemsManager), "Play", "SellectionBack", "AddCoins", "=Coins+TotalGameCoins" },
		new object[] { "FreekickSelection", typeof(MainScreenGUIItemsManager), "Play", "SellectionBack", "AddCoins", "=Coins+TotalGameCoins" },
		new object[] { "PenaltyScreen", typeof(MainScreenGUIItemsManager), "Pause", "=Score+Scoring", "=Unlock+UNlockNumber",
			"#Ball0", "#Ball1", "#Ball2", "#Ball3", "#Ball4", "+BallManagement" },
		new object[] { "FreekickScreen", typeof(MainScreenGUIItemsManager), "Pause", "=Score+Scoring", "=Unlock+UNlockNumber",
			"#Ball0", "#Ball1", "#Ball2", "#Ball3", "#Ball4", "+BallManagement" },
		new object[] { "ChallengeScreen", typeof(MainScreenGUIItemsManager), "Pause", "=Score+Scoring", "=TimeLeft+Timeleft" },
		new object[] { "PauseScreen", typeof(MainScreenGUIItemsManager), "Resume", "MenuButton", "MusicOn", "MusicOff", "SFXON", "SFXOFF" },
		new object[] { "GameOverScreen", typeof(MainScreenGUIItemsManager), "Back", "Play", "MenuButton", "Share", "=GameOver Score", "=GameOver Attempt",
			"=GameOver combo", "=GameOver Coins", "=CoinText", "#DollerImage", "#Stats+PageAnimation", "+GameOverLeaderBoardScript" },
		new object[] { "CountDown3", typeof(Countdown3GUIItemsManager), "#Three" },
		new object[] { "CountDown2", typeof(Countdown2GUIItemsManager), "#Two" },
		new object[] { "CountDown1", typeof(Countdown1GUIItemsManager), "#One" },
		new object[] { "CountDownGO", typeof(CountdownGOGUIItemsManager), "#Go" },
		new object[] { "USAflagScreen", typeof(MainScreenGUIItemsManager), "#USAflag" },
		new object[] { "UKflagScreen", typeof(MainScreenGUIItemsManager), "#UKflag" },
		new object[] { "BrazilflagScreen", typeof(MainScreenGUIItemsManager), "#Brazilflag" },
		new object[] { "ArgentinaflagScreen", typeof(MainScreenGUIItemsManager), "#Argentinaflag" },
		new object[] { "FranceflagScreen", typeof(MainScreenGUIItemsManager), "#Franceflag" },
		new object[] { "GermanyflagScreen", typeof(MainScreenGUIItemsManager), "#Germanyflag" },
		new object[] { "SpainflagScreen", typeof(MainScreenGUIItemsManager), "#Spainflag" },
		new object[] { "ScrollingScreen", typeof(Scrolling), "USA", "UK", "Brazil", "Argentina", "France", "Germany", "Spain" },
		new object[] { "BuyPageScreen", typeof(MainScreenGUIItemsManager), "BuyCoins1$", "BuyCoins2$", "BuyCoins4$", "BuyCoins10$", "BuyCoins20$",
			"BuyCoinsRate", "BuyPageBack", "=RemoveAdsText" },
	};

	/// <summary>
	/// These popups get a PopUpItemManager. Together with ShortPopups they become the
	/// PopUPSubScreen manager's screens, in this order.
	/// </summary>
	static readonly string[] Popups = { "FirstWinPopUp", "INARowPopUp", "UnLockHrPopUp", "SuperpwerPopUp", "GameOverpwerPopUp", "GoalSpreePopUp",
		"Ontheline5PopUp", "HighScorer", "ExactFigure", "Brazil Unlock", "Argentina Unlock", "France Unlock", "Germany Unlock" };
	/// <summary>
	/// These popups get a StopPoPUPs with a one-second _fDelayTime instead.
	/// </summary>
	static readonly string[] ShortPopups = { "GoalPopUp", "MissedPopUp", "LastBallPopUP", "Last10Sec" };

	/// <summary>
	/// Each name becomes a blank AudioClip in SoundManager._clips, keeping this order.
	/// </summary>
	static readonly string[] Clips = { "Bgm_Menu01", "Bgm_Menu02", "Bgm_Menu03", "BGM_Crowd01", "BGM_Crowd02", "BGM_Crowd03", "BGM_Crowd04",
		"Sfx_MainButtonPunch", "Sfx_MainButtonPunch(Low Vol )", "Sfx_GameOver", "Sfx_GameStartChallenge", "Sfx_BallKick", "Sfx_Polehit",
		"Sfx_Goal02", "Sfx_Goal03-1", "Sfx_GoalMiss01", "Sfx_GoalMiss02", "Sfx_GoalMiss03" };

	/// <summary>Builds the scene and wakes it: Awake and OnEnable now, Start before the first frame.</summary>
	public static void Load()
	{
		// Starting from an empty registry and cell 0 makes a second Load produce the same keys and
		// button positions as the first.
		made.Clear();
		slot = 0;
		// Physics steps 60 times a second, the same rate at which Player runs frames.
		Time.fixedDeltaTime = 1f / 60f;
		// The holder is never added to roots below, so it stays inactive. In Unity terms, nothing
		// under it is active in the hierarchy, so no script on a template wakes from this Load.
		GameObject holder = Root("Prefabs");
		prefabs = holder.transform;
		// Prefabs come first because later builders read made["Football"], made["PopUPSubScreen"],
		// made["SubScreenManager"] and the other templates.
		BuildPrefabs();
		var roots = new List<GameObject>();
		roots.Add(Services());
		// Keeper hangs its wave and dive points on the stadium transform, so World must be built
		// before it.
		GameObject world = World();
		roots.Add(world);
		roots.Add(Keeper(world.transform));
		roots.Add(MainCamera());
		roots.Add(Controller());
		// ScreenManagerRoot comes after the other wired roots because it reaches them through
		// FindRoot and fills their cross references.
		roots.Add(ScreenManagerRoot());
		roots.Add(TapToGo(Root("TapToGo")));
		// Every root was built inactive, so nothing woke while references were filled. Activating
		// in list order wakes Services (sound, platform, current screen) before the rest.
		foreach (GameObject root in roots)
			root.SetActive(true);
	}

	/// <summary>
	/// Creates a top-level object inactive, tags it when a tag is given, and registers it as
	/// "root:NAME"; FindRoot is the only reader of that key form.
	/// </summary>
	static GameObject Root(string name, string tag = null)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		if (tag != null)
			go.tag = tag;
		made["root:" + name] = go;
		return go;
	}

	static GameObject Child(string name, Transform parent, Vector3 localPosition, string tag = null)
	{
		var go = new GameObject(name);
		// The parent is set before localPosition so that the position is taken relative to the
		// parent.
		go.transform.parent = parent;
		go.transform.localPosition = localPosition;
		if (tag != null)
			go.tag = tag;
		return go;
	}

	static GameObject Prefab(string name)
	{
		// Each template sits at the holder's origin under its plain name; ScreenPrefab relies on
		// this to reuse a screen built earlier.
		var go = Child(name, prefabs, Vector3.zero);
		made[name] = go;
		return go;
	}

	static BoxCollider Box(GameObject go, Vector3 size, bool trigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return box;
	}

	static Texture2D Tex(string name)
	{
		// A 1 by 1 placeholder that carries only a name.
		return new Texture2D(1, 1) { name = name };
	}

	static Texture2D[] Texs(string name, int count)
	{
		// Names run from NAME0 to NAME(count-1): Texs("Ball", 4) gives Ball0, Ball1, Ball2 and
		// Ball3.
		var list = new Texture2D[count];
		for (int i = 0; i < count; i++)
			list[i] = Tex(name + i);
		return list;
	}

	static Mesh MeshOf(string name, Vector3 size)
	{
		// Bounds are centred on the origin with the given size; the glove meshes, for example, are
		// 0.6 by 1.2 by 0.4.
		return new Mesh { name = name, bounds = new Bounds(Vector3.zero, size) };
	}

	/// <summary>A particle effect prefab with the CFX helper that removes it when it has played.</summary>
	static GameObject Effect(string name)
	{
		GameObject go = Prefab(name);
		go.AddComponent<ParticleSystem>();
		go.AddComponent<CFX_AutoDestructShuriken>();
		return go;
	}

	/// <summary>A floating "+N" that TargetPoint draws over a hit.</summary>
	static GameObject Points(string name, float points)
	{
		GameObject go = Prefab(name);
		go.AddComponent<TargetPoint>().Point1 = points;
		return go;
	}

	static void BuildPrefabs()
	{
		// Effects are built before the Football so that its fields can be filled from made.
		Effect("Dust");
		Effect("Explosion").AddComponent<CFX_Demo_RandomDir>();
		Effect("TargetHit");
		for (int i = 0; i < 3; i++)
			Effect("Breaking" + i).AddComponent<CFX_ShurikenThreadFix>();
		GameObject major = Prefab("MajorParticle");
		major.AddComponent<CFX_AutodestructWhenNoChildren>();
		// The Sparks child has its own ParticleSystem and auto-destruct helper, while its
		// MajorParticle parent carries CFX_AutodestructWhenNoChildren.
		Child("Sparks", major.transform, Vector3.zero).AddComponent<ParticleSystem>().gameObject.AddComponent<CFX_AutoDestructShuriken>();
		Prefab("BarMark");
		Points("Points5", 5);
		Points("Points10", 10);
		Points("Points25", 25);
		Points("PlusTime", 15);
		Points("PlusScore", 100);
		Points("Multiplier", 2);

		GameObject ball = Prefab("Football");
		// A 0.22 scale on a 0.5 local radius gives the ball a world radius of 0.11.
		ball.transform.localScale = new Vector3(0.22f, 0.22f, 0.22f);
		ball.AddComponent<SphereCollider>().radius = 0.5f;
		Rigidbody body = ball.AddComponent<Rigidbody>();
		body.mass = 1.2f;
		body.angularDrag = 0.5f;
		ball.AddComponent<TrailRenderer>();
		ball.AddComponent<MeshRenderer>().material = new Material { name = "Ball" };
		Football football = ball.AddComponent<Football>();
		football.dustPrefab = made["Dust"];
		football.ExplosionPrefab = made["Explosion"];
		football.MajorPaticleshow = major;
		football.targetHitPref = made["TargetHit"];
		// All three particle slots hold the same Explosion template.
		football.particlesPref = new[] { made["Explosion"], made["Explosion"], made["Explosion"] };
		football.breakingparicles = new[] { made["Breaking0"], made["Breaking1"], made["Breaking2"] };
		football.bartexturePref = made["BarMark"];
		football.target5 = made["Points5"];
		football.target10 = made["Points10"];
		football.target25 = made["Points25"];
		football.timePowerUP = made["PlusTime"];
		football.scorepowerUP = made["PlusScore"];
		football.multiplerUP = made["Multiplier"];
		FlickItemHandler flick = ball.AddComponent<FlickItemHandler>();
		flick.swingIndex = 2;

		GameObject targets = Prefab("TargetParent");
		targets.AddComponent<ZoomingObject>();
		string[] boards = { "target board5", "target board10", "target board25" };
		Vector3[] spots = { new Vector3(-2.2f, -0.4f, 0.2f), new Vector3(0f, -0.4f, 0.2f), new Vector3(2.2f, -0.4f, 0.2f) };
		// Three boards 2.2 apart along x, tagged Target, with solid 1.2 by 1.2 colliders, placed
		// as children of the zooming TargetParent.
		for (int i = 0; i < boards.Length; i++)
			Box(Child(boards[i], targets.transform, spots[i], "Target"), new Vector3(1.2f, 1.2f, 0.2f), false);
		string[] powerUps = { "TimePowerUp", "ScorePowerUp", "MultiplierPowerUp" };
		// Power-up templates stand at x = -1.2, 0 and 1.2 for i = 0, 1, 2; each is its own tagged
		// template, not a child of TargetParent.
		for (int i = 0; i < powerUps.Length; i++)
		{
			GameObject power = Prefab(powerUps[i]);
			power.tag = "Target";
			power.transform.localPosition = new Vector3(-1.2f + 1.2f * i, -0.6f, 0.3f);
			Box(power, new Vector3(0.8f, 0.8f, 0.2f), false);
			power.AddComponent<CFX2_AutoRotate>();
		}

		GameObject lockScreen = Prefab("LockScreen");
		// No screen is passed because these specs have a name and no +Script, so Item never needs
		// one; as an image and a text, they take no grid cell.
		Item(lockScreen.transform, "#LockImage", null);
		Item(lockScreen.transform, "=UnlockText", null);
		Prefab("TableView");

		GameObject popups = Prefab("PopUPSubScreen");
		var popupScreens = new List<GameObject>();
		foreach (string name in Popups)
			popupScreens.Add(PopupScreen(name, typeof(PopUpItemManager)));
		foreach (string name in ShortPopups)
			popupScreens.Add(PopupScreen(name, typeof(StopPoPUPs)));
		// The popup manager gets its screens in Popups-then-ShortPopups order and no
		// defaultScreen.
		popups.AddComponent<ScreenManager>()._screens = popupScreens.ToArray();
		// Each call registers its manager before building its screens, and the call order matters.
		// The flag and buy screens are MainScreenGUIItemsManager screens, whose setup in
		// ScreenPrefab reads made["SubScreenManager"] and made["FlagSubScreenManager"], so
		// SubScreenManager must come first.
		ScreenManagerPrefab("SubScreenManager", "ScrollingScreen");
		ScreenManagerPrefab("FlagSubScreenManager", "USAflagScreen", "UKflagScreen", "BrazilflagScreen", "ArgentinaflagScreen",
			"FranceflagScreen", "GermanyflagScreen", "SpainflagScreen");
		ScreenManagerPrefab("BuySubScreenmanager", "BuyPageScreen");
	}

	static GameObject PopupScreen(string name, Type manager)
	{
		GameObject screen = Prefab(name);
		// When the added script is not a StopPoPUPs, the cast gives null and the delay is left
		// unset.
		var stop = screen.AddComponent(manager) as StopPoPUPs;
		if (stop != null)
			stop._fDelayTime = 1f;
		// The image child is named NAMEImage, e.g. GoalPopUpImage, and its PopUps gets that
		// GUITexture plus four textures, GoalPopUp0 to GoalPopUp3.
		GameObject image = Item(screen.transform, "#" + name + "Image", null);
		PopUps popUps = image.AddComponent<PopUps>();
		popUps.popUps = image.guiTexture;
		popUps.image = Texs(name, 4);
		return screen;
	}

	static void ScreenManagerPrefab(string name, params string[] screens)
	{
		GameObject manager = Prefab(name);
		ScreenManager script = manager.AddComponent<ScreenManager>();
		script._screens = Array.ConvertAll(screens, s => ScreenPrefab(s));
		// The first listed screen becomes the default, e.g. USAflagScreen for the flag manager.
		script.defaultScreen = screens[0];
	}

	static GameObject ScreenPrefab(string name)
	{
		// Screens are built once and shared. ScrollingScreen, the flag screens and BuyPageScreen
		// are built for the sub-screen managers in BuildPrefabs, and the root ScreenManager later
		// gets those same objects here.
		if (made.ContainsKey(name))
			return made[name];
		// The name must be a row of Screens; its items start at index 2, after the name and the
		// manager type.
		object[] row = Array.Find(Screens, r => (string)r[0] == name);
		GameObject screen = Prefab(name);
		screen.AddComponent((Type)row[1]);
		for (int i = 2; i < row.Length; i++)
			Item(screen.transform, (string)row[i], screen);
		// Find gives null for items a screen lacks, so _GoLeaderBtn and _GoAchievements are set
		// only on MainMenu and _GoRemoveAds only on BuyPageScreen.
		var main = screen.GetComponent<MainScreenGUIItemsManager>();
		if (main != null)
		{
			main.subScreenManager = made["SubScreenManager"];
			main.subScreenManager2 = made["FlagSubScreenManager"];
			main._selectedTexture = Tex("PowerSelected");
			main._50coinsImage = Tex("Power50Coins");
			main._GoCoinPlus = Find(screen, "AddCoins");
			main._GoLeaderBtn = Find(screen, "HighScore");
			main._GoAchievements = Find(screen, "Achievement");
			main._GoRemoveAds = Find(screen, "RemoveAdsText");
		}
		// ShowDate sits on DailyBonousScreen itself, added by the bare "+ShowDate" spec. Its six
		// Day images are found as direct children and hidden, and its five Lock images fill
		// lockTexture.
		var date = screen.GetComponent<ShowDate>();
		if (date != null)
		{
			date._showday = new Transform[6];
			date.lockTexture = new GameObject[5];
			for (int i = 0; i < 6; i++)
			{
				date._showday[i] = screen.transform.Find("Day" + i);
				date._showday[i].gameObject.SetActive(false);
			}
			for (int i = 0; i < 5; i++)
				date.lockTexture[i] = Find(screen, "Lock" + i);
		}
		// Both searches pass true so that they also find components on inactive objects, which
		// every template is; they reach MainMenu's Title and GameOverScreen's Stats.
		foreach (GUITextEditModeColor title in screen.GetComponentsInChildren<GUITextEditModeColor>(true))
			title._TextColor = new Color(1f, 0.8f, 0f, 1f);
		foreach (PageAnimation page in screen.GetComponentsInChildren<PageAnimation>(true))
		{
			page.StartPosition = new Vector3(-0.5f, 0.5f, 0f);
			page.speedofAnimation = 0.05f;
			page.isStats = true;
		}
		var scrolling = screen.GetComponent<Scrolling>();
		// Only ScrollingScreen has Scrolling as its manager; TableView was built earlier in
		// BuildPrefabs.
		if (scrolling != null)
			scrolling._TableView = made["TableView"];
		return screen;
	}

	static GameObject Find(GameObject screen, string name)
	{
		// Transform.Find with a plain name looks only at direct children and yields null when the
		// screen has no such item.
		Transform child = screen.transform.Find(name);
		return child == null ? null : child.gameObject;
	}

	/// <summary>One item of a screen. Each button has its own cell of a grid at the top of the screen,
	/// so that no two overlap, whichever screens are up together.</summary>
	static GameObject Item(Transform parent, string spec, GameObject screen)
	{
		// The part before the first + names the item, and each later part is a script type name.
		// For example, "Play" is a button, "=Coins+TotalGameCoins" is a text named Coins with
		// TotalGameCoins added, and "+ShowDate" has an empty name, so ShowDate goes on the screen
		// itself.
		string[] parts = spec.Split('+');
		string name = parts[0];
		GameObject go;
		if (name == "")
			go = screen;
		else
		{
			char kind = name[0];
			if (kind == '=' || kind == '#')
				name = name.Substring(1);
			// Texts and images all sit at (0.5, 0.1) in screen fractions; only buttons take a grid
			// cell.
			var position = new Vector3(0.5f, 0.1f, 0f);
			if (kind != '=' && kind != '#')
			{
				int cell = slot++;
				// The grid has eight 120-pixel columns, with rows 32 pixels apart starting 16
				// below the top edge, stored as fractions of the 960 by 640 screen. Cell 9 is
				// column 1, row 1: x = 180/960 = 0.1875 and y = 592/640 = 0.925.
				position = new Vector3((cell % 8 * 120 + 60f) / Player.Width, (Player.Height - 16 - cell / 8 * 32f) / Player.Height, 0f);
			}
			go = Child(name, parent, position);
			if (kind == '=')
			{
				GUIText text = go.AddComponent<GUIText>();
				text.font = new Font { material = new Material() };
				go.AddComponent<GUIItem>();
			}
			else
			{
				GUITexture texture = go.AddComponent<GUITexture>();
				texture.texture = Tex(name);
				// A 112 by 28 inset centred on the position, which Player.Centre adds back to find
				// the middle, so cell 9 is tapped at pixel (180, 592). The 120 by 32 cells leave
				// gaps of 8 and 4 pixels between buttons.
				texture.pixelInset = new Rect(-56, -14, 112, 28);
				if (kind == '#')
					go.AddComponent<GUIItem>();
				else
					go.AddComponent<GUIItemButton>()._texNormalState = (Texture2D)texture.texture;
			}
		}
		for (int i = 1; i < parts.Length; i++)
			go.AddComponent(typeof(GameManager).Assembly.GetType(parts[i]));
		return go;
	}

	/// <summary>A full-screen "touch to go" picture that the first touch takes away.</summary>
	static GameObject TapToGo(GameObject go)
	{
		// The picture takes its object's name, so the TapToGo root and the TapPref template get
		// textures of those names.
		go.AddComponent<GUITexture>().texture = Tex(go.name);
		go.AddComponent<FullScreenGui>();
		go.AddComponent<touchtoGo>();
		return go;
	}

	static GameObject Services()
	{
		GameObject services = Root("Services");
		SoundManager sound = Child("SoundManager", services.transform, Vector3.zero).AddComponent<SoundManager>();
		// One blank AudioClip is made for each name in Clips, in the same order.
		sound._clips = Array.ConvertAll(Clips, name => new AudioClip { name = name });
		Child("ExternalInterfaceHandler", services.transform, Vector3.zero).AddComponent<ExternalInterfaceHandler>();
		Child("CurrentScreen", services.transform, Vector3.zero).AddComponent<CurrentScreen>();
		return services;
	}

	/// <summary>The pitch: ground, goal with posts, net and scoring planes, and the points the
	/// scripts place balls and the camera at. The goal line is z = 0, the ground y = -1.14.</summary>
	static GameObject World()
	{
		GameObject world = Root("Stadium");
		Transform w = world.transform;
		// The 1-unit-thick ground box is centred half a unit below Ground, so its top face lies
		// exactly at Ground.
		Box(Child("Ground", w, new Vector3(0, Ground - 0.5f, 0), "base"), new Vector3(200, 1, 200), false);
		Child("GoalPostMidPoint", w, new Vector3(0, Ground + 1.22f, 0));
		// The posts are 2.44 tall and stand up from Ground. Centres at x = ±3.71 with a width of
		// 0.1 put their inner faces at ±3.66, and the 0.1-thick crossbar rests on their tops,
		// spanning Ground + 2.44 to 2.54.
		Box(Child("Left Pole", w, new Vector3(-3.71f, Ground + 1.22f, 0), "Pole"), new Vector3(0.1f, 2.44f, 0.1f), false);
		Box(Child("Right Pole", w, new Vector3(3.71f, Ground + 1.22f, 0), "Pole"), new Vector3(0.1f, 2.44f, 0.1f), false);
		Box(Child("Crossbar", w, new Vector3(0, Ground + 2.49f, 0), "Pole"), new Vector3(7.52f, 0.1f, 0.1f), false);
		// TopPole is a trigger band just above the crossbar, not a solid bar.
		Box(Child("TopPole", w, new Vector3(0, Ground + 2.7f, 0.1f), "TopPole"), new Vector3(7.6f, 0.3f, 0.3f), true);
		// The net object holds an Animation, and its back wall is a solid collider 2 units behind
		// the line, tagged GoalPost.
		GameObject net = Child("Net", w, new Vector3(0, 0, 0), "footballNet");
		net.AddComponent<Animation>();
		Box(Child("Net Back", net.transform, new Vector3(0, Ground + 1.22f, 2f), "GoalPost"), new Vector3(7.4f, 2.44f, 0.1f), false);
		// Eight trigger strips, each 0.915 wide, fill the mouth between the inner post faces, 0.4
		// behind the line, tagged Plane30 to Plane100 from left to right. Strip i = 0 is centred
		// at -3.66 + 0.4575 = -3.2025 and i = 7 at 3.2025, so together they span 7.32.
		for (int i = 0; i < 8; i++)
		{
			string tag = "Plane" + (30 + 10 * i);
			Box(Child(tag, w, new Vector3(-3.66f + 0.915f * (i + 0.5f), Ground + 1.22f, 0.4f), tag), new Vector3(0.915f, 2.44f, 0.2f), true);
		}
		// A large trigger 3 units behind the line, 120 wide and reaching from y = -5 to 15.
		Box(Child("MissedPlane", w, new Vector3(0, 5, 3f), "MissedPlane"), new Vector3(120, 20, 0.2f), true);
		// The shadow starts 50 units to the side, just above the ground; the Football template is
		// pointed at it in ScreenManagerRoot.
		Child("football shadow", w, new Vector3(50, Ground + 0.01f, 0));
		// The penalty point is 11 units in front of the goal line, and ChallengeGenPoint is 22.
		Child("PenaltyPoint", w, new Vector3(0, -1.03f, -11f));
		Child("ChallengeGenPoint", w, new Vector3(0, -0.1f, -22f));
		GameObject sun = Child("Sun", w, new Vector3(30, 40, 60));
		sun.AddComponent<LensFlare>();
		sun.AddComponent<LenseflareScript>()._ResetTime = 1.5f;
		GameObject orbit = Child("Stadium Camera", w, new Vector3(10, 6, -12));
		orbit.AddComponent<CameraRotation>();
		// The stadium camera orbits the goal's midpoint.
		orbit.AddComponent<CFX_Demo_RotateCamera>().rotationCenter = w.Find("GoalPostMidPoint");
		return world;
	}

	static GameObject Keeper(Transform w)
	{
		// The keeper root stands half a unit in front of the goal line.
		GameObject keeper = Root("GoalkeeperAi", "goalkeeper");
		keeper.transform.position = new Vector3(0, Ground + 0.95f, -0.5f);
		keeper.AddComponent<Animation>();
		NewGoalkeeper ai = keeper.AddComponent<NewGoalkeeper>();
		ai.WavePoints = new Transform[3];
		// Wave and dive points are children of the stadium rather than the keeper, so they stay
		// put while the keeper moves: wave points at x = -1.5, 0 and 1.5, dive points at ±2.8, all
		// at the keeper's height.
		for (int i = 0; i < 3; i++)
			ai.WavePoints[i] = Child("WavePoint" + i, w, new Vector3(-1.5f + 1.5f * i, Ground + 0.95f, -0.5f)).transform;
		ai.firstMovePoint = new[] { Child("DiveLeft", w, new Vector3(-2.8f, Ground + 0.95f, -0.5f)), Child("DiveRight", w, new Vector3(2.8f, Ground + 0.95f, -0.5f)) };
		// There is one table per country, each with four easy, three medium and two hard values;
		// the values rise within each list and from USA to Spain.
		ai.usaGoalkeeper = new NewGoalkeeper.USA { easy = new[] { 0.02f, 0.03f, 0.04f, 0.05f }, medium = new[] { 0.05f, 0.06f, 0.07f }, hard = new[] { 0.08f, 0.1f } };
		ai.ukGoalkeeper = new NewGoalkeeper.Uk { easy = new[] { 0.03f, 0.04f, 0.05f, 0.06f }, medium = new[] { 0.06f, 0.07f, 0.08f }, hard = new[] { 0.1f, 0.12f } };
		ai.brazilGoalkeeper = new NewGoalkeeper.Brazil { easy = new[] { 0.04f, 0.05f, 0.06f, 0.07f }, medium = new[] { 0.07f, 0.08f, 0.09f }, hard = new[] { 0.12f, 0.14f } };
		ai.argentinaGlkpr = new NewGoalkeeper.Argentina { easy = new[] { 0.05f, 0.06f, 0.07f, 0.08f }, medium = new[] { 0.08f, 0.09f, 0.1f }, hard = new[] { 0.14f, 0.16f } };
		ai.franceGoalkeeper = new NewGoalkeeper.France { easy = new[] { 0.06f, 0.07f, 0.08f, 0.09f }, medium = new[] { 0.09f, 0.1f, 0.11f }, hard = new[] { 0.16f, 0.18f } };
		ai.germanyGaoalkeeper = new NewGoalkeeper.Germany { easy = new[] { 0.07f, 0.08f, 0.09f, 0.1f }, medium = new[] { 0.1f, 0.11f, 0.12f }, hard = new[] { 0.18f, 0.2f } };
		ai.spaingolkeeper = new NewGoalkeeper.Spain { easy = new[] { 0.08f, 0.09f, 0.1f, 0.11f }, medium = new[] { 0.11f, 0.12f, 0.13f }, hard = new[] { 0.2f, 0.22f } };
		foreach (string side in new[] { "left gloves", "right gloves" })
		{
			// The gloves hang 0.3 to either side of the keeper and share its tag; the first letter
			// of the name picks the side.
			GameObject glove = Child(side, keeper.transform, new Vector3(side[0] == 'l' ? -0.3f : 0.3f, 0.2f, 0), "goalkeeper");
			glove.AddComponent<SkinnedMeshRenderer>().material = new Material { name = side };
		}
		return keeper;
	}

	static GameObject MainCamera()
	{
		GameObject cam = Root("Main Camera", "MainCamera");
		// The camera sits 20 units in front of the goal line at y = 0.24, pitched down 4 degrees.
		cam.transform.position = new Vector3(0, 0.24f, -20f);
		cam.transform.eulerAngles = new Vector3(4f, 0, 0);
		cam.AddComponent<Camera>();
		cam.AddComponent<camera>();
		ResolutionHelper resolution = cam.AddComponent<ResolutionHelper>();
		FlickHandler flick = cam.AddComponent<FlickHandler>();
		flick.detectionRange = 80;
		flick._iComfortZone = 30;
		flick._eFlickType = eFLICK_TYPE.Throw;
		flick._resHelper = resolution;
		flick._bFlickEnable = true;
		// The slow-motion target is the goal's midpoint, at the same spot as GoalPostMidPoint.
		flick._targetAreaForSlowMotion = new Vector3(0, Ground + 1.22f, 0);
		flick._distForSlowMotion = 1.2f;
		flick._fSlowMotionPlayTime = 1f;
		GameObject tutorial = Child("Tutorial", cam.transform, Vector3.zero);
		// TutorialScript is handed the GUITexture on the same child, and FlickHandler gets the
		// child itself.
		tutorial.AddComponent<TutorialScript>().tex = tutorial.AddComponent<GUITexture>();
		flick.tutorial = tutorial;
		CameraScript follow = cam.AddComponent<CameraScript>();
		follow.netLength = 8;
		cam.AddComponent<SmoothFollow>();
		// PenaltyCamera is added disabled, so it gets no Update until something enables it.
		cam.AddComponent<PenaltyCamera>().enabled = false;
		cam.AddComponent<FpsCounter>();
		// As a child of the camera, GenerationPoint moves with it; ScreenManagerRoot gives it to
		// GameManager.
		Child("GenerationPoint", cam.transform, new Vector3(0, -1.2f, 9f));
		return cam;
	}

	static GameObject Controller()
	{
		GameObject controller = Root("GameController");
		// The popup manager template from BuildPrefabs is shared by CountDown, Achievements and
		// GameManager.
		GameObject popups = made["PopUPSubScreen"];
		controller.AddComponent<DataHandler>();
		controller.AddComponent<DallyBonus>();
		controller.AddComponent<GameEventManager>();
		controller.AddComponent<LevelManager>();
		controller.AddComponent<CountDown>()._PopUpSubScreenPrefab = popups;
		controller.AddComponent<Achievements>()._PopUpSubScreenPrefab = popups;
		controller.AddComponent<HideAds>();
		controller.AddComponent<AdsScripts>();
		controller.AddComponent<FPS>();
		PopUP popUp = controller.AddComponent<PopUP>();
		// The goal, missed and tap prefabs are all one TapPref template, built by TapToGo.
		popUp.goalpref = popUp.missedpref = popUp.tapprefab = TapToGo(Prefab("TapPref"));
		GameManager game = controller.AddComponent<GameManager>();
		game.ballsTexture = Texs("Ball", 4);
		game.glovestexture = Texs("Gloves", 7);
		game.leftglovesMesh = MeshOf("left gloves", new Vector3(0.6f, 1.2f, 0.4f));
		game.rightglovesMesh = MeshOf("right gloves", new Vector3(0.6f, 1.2f, 0.4f));
		game.FootballPrefabs[0] = made["Football"];
		game.targetChallenge = made["TargetParent"];
		game.timepwUPPref = made["TimePowerUp"];
		game.scorePwUPPref = made["ScorePowerUp"];
		game.multiplierPUPPref = made["MultiplierPowerUp"];
		game._PopUpSubScreenPrefab = popups;
		game.subScreenManager3 = made["BuySubScreenmanager"];
		game.scrollingSubScreen = made["SubScreenManager"];
		// All six lock images point at the single LockScreen template.
		game.LockImage = game.LockImagebzl = game.LockImageargtina = game.LockImagFrance = game.LockImageGermany = game.LockImagespain = made["LockScreen"];
		game.inAppValue = new[] { 500, 1200, 2500, 6000, 13000, 100 };
		// Deductions are set per country in the same order as the keeper tables, rising from 25 to
		// 1000.
		game.usaCoinsdeduction = 25;
		game.ukCoinsdeduction = 50;
		game.BrazlCoinsdeduction = 100;
		game.argtinaCoinsdeduction = 200;
		game.FrncCoinsdeduction = 400;
		game.germnyCoinsdeduction = 800;
		game.spainCoinsdeduction = 1000;
		game.selectedGame = new GameManager.SelectedGame();
		return controller;
	}

	/// <summary>Wires the references between the roots, which the scene file holds.</summary>
	static GameObject ScreenManagerRoot()
	{
		GameObject root = Root("ScreenManager");
		ScreenManager screens = root.AddComponent<ScreenManager>();
		var all = new List<GameObject>();
		// Builds or reuses every Screens row, so the root manager's screens follow the table's
		// order, including the sub-screens shared with the template managers.
		foreach (object[] row in Screens)
			all.Add(ScreenPrefab((string)row[0]));
		screens._screens = all.ToArray();
		// The loading screen is shown first and is told to hand over to MainMenu.
		screens.defaultScreen = "LoadingScreen";
		ScreenPrefab("LoadingScreen").GetComponent<LoadingScripts>()._defaultPage = "MainMenu";

		// Everything below reaches across roots, which is why Load calls this builder after the
		// others.
		Transform w = FindRoot("Stadium").transform;
		GameObject cam = FindRoot("Main Camera");
		GameObject keeper = FindRoot("GoalkeeperAi");
		GameObject controller = FindRoot("GameController");
		GameManager game = controller.GetComponent<GameManager>();
		game.MainCamera = cam;
		game.generationPoint = cam.transform.Find("GenerationPoint");
		game.goalPostMidPoint = w.Find("GoalPostMidPoint").gameObject;
		game.leftPoll = w.Find("Left Pole").gameObject;
		game.rightPoll = w.Find("Right Pole").gameObject;
		game.penaltyposition = w.Find("PenaltyPoint").gameObject;
		game.goalkeeperAI = keeper;
		game.challegGenPoint = w.Find("ChallengeGenPoint").gameObject;
		LevelManager level = controller.GetComponent<LevelManager>();
		level.goalPostMidPoint = game.goalPostMidPoint;
		level.challegGenPoint = game.challegGenPoint;
		// The follow camera aims at the goal midpoint and knows the net, while SmoothFollow trails
		// ChallengeGenPoint at 3 units back and 0.34 up.
		CameraScript follow = cam.GetComponent<CameraScript>();
		follow.target = w.Find("GoalPostMidPoint");
		follow.Net = w.Find("Net").gameObject;
		SmoothFollow smooth = cam.GetComponent<SmoothFollow>();
		smooth.target = game.challegGenPoint.transform;
		smooth.distance = 3f;
		smooth.height = 0.34f;
		cam.GetComponent<PenaltyCamera>().mainCamera = cam;
		// The Football template is wired here to a live stadium object and to the popup manager
		// template, because the stadium did not yet exist during BuildPrefabs.
		Football football = made["Football"].GetComponent<Football>();
		football.shadow = w.Find("football shadow").gameObject;
		football._PopUpSubScreenPrefab = made["PopUPSubScreen"];
		return root;
	}

	static GameObject FindRoot(string name)
	{
		// Only names registered through Root can be found; for any other name the dictionary
		// throws KeyNotFoundException.
		return made["root:" + name];
	}
}
