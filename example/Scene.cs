/*
 * Lays out the scene the scripts expect: the objects, names, tags, prefabs and inspector links
 * they look up, with blank art and sounds, and positions and box sizes the game plays out on.
 */
using UnityEngine;

static class Scene
{
	/// <summary>
	/// One blank skin and one clip fill every skin and sound slot below. The skin makes each style
	/// the first time a script asks for it.
	/// </summary>
	static GUISkin skin = new GUISkin();
	static AudioClip clip = new AudioClip();

	/// <summary>
	/// The object is active and has no parent, so its local position is its world position.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, string tag)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	// A prefab asset: an inactive object, with a box when it has a size.
	static GameObject Prefab(string name, string tag, float width, float height)
	{
		GameObject g = new GameObject(name);
		// Inactive, so Find, the frame loop and physics skip it and its children, and AddComponent
		// does not Awake its scripts. Instantiate makes an active copy.
		g.SetActive(false);
		g.tag = tag;
		// A width of 0 leaves the prefab without a box, as for Background, Bulutlar5S and
		// bar_middle.
		if (width > 0f) Box(g, width, height);
		return g;
	}

	static void Box(GameObject g, float width, float height)
	{
		g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
	}

	/// <summary>
	/// Clones fall under the default gravity scale of 1, that is 9.81 units/s² downward, and carry
	/// a 1 by 0.6 box tagged Bulut.
	/// </summary>
	static GameObject Falling(string name)
	{
		GameObject g = Prefab(name, "Bulut", 1f, 0.6f);
		g.AddComponent<Rigidbody2D>();
		return g;
	}

	static GameObject Child(GameObject parent, string name, string tag)
	{
		GameObject g = new GameObject(name);
		g.tag = tag;
		// Setting the parent puts the child in the parent's child list. Instantiate then copies
		// it, and it is active only while the parent is.
		g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// Components added to active objects get Awake and OnEnable at once, before the links set
	/// further down are in place. Start waits for the first Engine.Frame, by which time every link
	/// is set.
	/// </summary>
	public static void Build()
	{
		GameObject merdivenPrefab = Prefab("merdiven", "Untagged", 1f, 0.2f);
		GameObject kirikPrefab = Prefab("kirik_merdiven", "Untagged", 1f, 0.2f);
		GameObject zemin = Prefab("Zemin", "Untagged", 10f, 1f);
		// Added to an inactive prefab, so Ground's Awake runs only in the copies Instantiate
		// makes.
		zemin.AddComponent<Ground>();
		GameObject background = Prefab("Background", "Untagged", 0f, 0f);
		GameObject menuBulut = Prefab("Bulutlar5S", "Untagged", 0f, 0f);
		GameObject gp = Prefab("gpButton", "Untagged", 1f, 1f);
		gp.AddComponent<onClickPlayStore>();
		GameObject app = Prefab("appButton", "Untagged", 1f, 1f);
		app.AddComponent<onClickAppStore>();
		GameObject am = Prefab("amButton", "Untagged", 1f, 1f);
		am.AddComponent<onClickAmazon>();
		GameObject[] store = { gp, app, am };
		GameObject lifeBar = Prefab("bar_middle", "Untagged", 0f, 0f);
		Child(lifeBar, "bar", "bar");
		Child(lifeBar, "kafatasi", "kafatasi");
		GameObject[] bulutlarTAP = new GameObject[3];
		for (int i = 0; i < 3; i++) bulutlarTAP[i] = Prefab("bulutKumesi" + (i + 1), "bulutTAP", 1.5f, 1f);
		// Two inactive bars share the skorCubugu tag. FindGameObjectsWithTag returns only active
		// objects, so until a copy is made it finds only the scene object made below.
		GameObject[] skorTAP = { Prefab("skorCubugu", "skorCubugu", 5.4f, 0.1f), Prefab("skorCubugu2", "skorCubugu", 5.4f, 0.1f) };

		// The MainCamera tag is what Camera.main looks up.
		GameObject cameraObject = Make("Main Camera", 0f, 0f, -10f, "MainCamera");
		Camera camera = cameraObject.AddComponent<Camera>();
		CameraShake shake = cameraObject.AddComponent<CameraShake>();
		Kamera kamera = cameraObject.AddComponent<Kamera>();

		GameObject player = Make("Player", 0f, -3.4f, -0.1f, "Untagged");
		adam adam = player.AddComponent<adam>();
		player.AddComponent<Animator>();
		// A gravity scale of 0 keeps the player still under the frame loop's physics.
		player.AddComponent<Rigidbody2D>().gravityScale = 0f;
		Box(player, 0.8f, 1f);
		player.AddComponent<AudioSource>();
		Child(player, "Graphics", "Untagged");

		Manager manager = Make("Manager", 0f, 0f, 0f, "Untagged").AddComponent<Manager>();
		manager.gameObject.AddComponent<AudioSource>();
		Merdiven merdiven = Make("Merdiven", 0f, 0f, 0f, "Untagged").AddComponent<Merdiven>();
		merdiven.gameObject.AddComponent<AudioSource>();
		SkorEkrani skorEkrani = Make("SkorEkrani", 0f, 0f, 0f, "Untagged").AddComponent<SkorEkrani>();
		skorEkrani.gameObject.AddComponent<AudioSource>();
		TAPTOSTART tapToStart = Make("TAPTOSTART", 0f, 0f, 0f, "Untagged").AddComponent<TAPTOSTART>();
		TAPSCORESAY tapScoreSay = Make("TAPSCORESAY", 0f, 0f, 0f, "Untagged").AddComponent<TAPSCORESAY>();
		HavaDurumu havaDurumu = Make("HavaDurumu", 0f, 0f, 0f, "Untagged").AddComponent<HavaDurumu>();
		GameObject yeniObject = Make("HavaDurumuYeni", -1.3f, 0f, 0f, "Untagged");
		HavaDurumuYeni havaDurumuYeni = yeniObject.AddComponent<HavaDurumuYeni>();
		Box(yeniObject, 4f, 0.5f);
		ShareScoreOnFacebook share = Make("ShareScoreOnFacebook", 0f, 0f, 0f, "Untagged").AddComponent<ShareScoreOnFacebook>();
		storeButtons storeButtons = Make("storeButtons", 0f, 0f, 0f, "Untagged").AddComponent<storeButtons>();
		GameObject music = Make("Music", 0f, 0f, 0f, "Untagged");
		backGroundSound bgSound = music.AddComponent<backGroundSound>();
		AudioSource musicSource = music.AddComponent<AudioSource>();
		musicSource.volume = 0.6f;
		Fading fading = Make("FadeInOut", 0f, 0f, 0f, "Untagged").AddComponent<Fading>();
		fading.fadeOutTexture = new Texture2D();
		GameObject basla = Make("Basla", 7.7f, -0.35f, -0.1f, "Untagged");
		Make("HavaTahminleri", 3.5f, 6f, 0f, "Untagged");
		// This 0.1 by 2 box overlaps the player's 0.8 by 1 box from the first frame. The x gap of
		// 0 is under (0.1 + 0.8) / 2 and the y gap of 0.2 is under (2 + 1) / 2, so
		// OnTriggerEnter2D reaches the player's scripts in the first frame.
		Box(Make("scoreCount", 0f, -3.2f, 0f, "Untagged"), 0.1f, 2f);
		// Has the same name as an inactive prefab above, so GameObject.Find("skorCubugu") returns
		// this scene object. It has no box.
		Make("skorCubugu", 0f, 0.4f, 0f, "skorCubugu");

		kamera.skin = skin;
		kamera.mainCam = camera;
		kamera.merd = merdiven;
		kamera.adamAnim = adam;
		shake.Player = adam;

		adam.skorUpDown = manager;
		adam.havaDurumu = havaDurumu;
		adam.skorcu = skorEkrani;
		adam.merd = merdiven;
		adam.dieSound = clip;
		adam.levelUPSound = clip;
		adam.kameraSalla = shake;

		manager.skin = skin;
		manager.merd = merdiven;
		manager.tapla = tapToStart;
		manager.tapScoreCubugu = tapScoreSay;
		manager.fade = fading;
		manager.lifeBar = lifeBar;
		manager.butonSesi = clip;
		manager.bgSound = bgSound;
		manager.bgObjects = zemin;
		manager.bgColor = background;
		manager.bgBulut = menuBulut;
		manager.store = store;
		// Only the first of the three bulutKumesi prefabs goes to Manager and SkorEkrani.
		// HavaDurumuYeni gets all three below.
		manager.bulutlarTAP = bulutlarTAP[0];

		merdiven.merdiven = merdivenPrefab;
		// The plain step prefab is both the single step link and the first of the two step types.
		merdiven.eklenecekBasamakTurleri = new GameObject[] { merdivenPrefab, kirikPrefab };
		merdiven.adaminDibi = adam;
		merdiven.havaDurumuTAP = havaDurumuYeni;
		merdiven.havaDurumu = havaDurumu;
		merdiven.skin = skin;
		merdiven.skin2 = new GUISkin();
		merdiven.baslaa = tapToStart;
		merdiven.manager = manager;
		merdiven.tapScoreCubukcusu = tapScoreSay;
		merdiven.ziplamaSes = clip;
		merdiven.barScaleDecrease = 0.003f;
		merdiven.barSkullScaleDecrease = 0.00507f;

		skorEkrani.bizimAdam = adam;
		skorEkrani.merd = merdiven;
		skorEkrani.skin = skin;
		skorEkrani.havaDurumu = havaDurumu;
		skorEkrani.fade = fading;
		skorEkrani.fb = share;
		skorEkrani.manager = manager;
		skorEkrani.store = store;
		skorEkrani.butonaTiklama = clip;
		skorEkrani.bulutlarTAP = bulutlarTAP[0];

		tapToStart.bizimAdam = adam;
		tapToStart.merd = merdiven;
		tapToStart.tapObject = basla;
		tapToStart.havaDurumu = havaDurumu;
		tapScoreSay.skorTAP = skorTAP;

		havaDurumu.Adam = adam;
		// Writes into arrays HavaDurumu must already hold, each with at least four slots, or this
		// throws. Each slot gets its own falling prefab.
		for (int i = 0; i < 4; i++)
		{
			havaDurumu.bulutlar[i] = Falling("bulut" + (i + 1));
			havaDurumu.uydular[i] = Falling("uydu" + (i + 1));
			havaDurumu.meteor[i] = Falling("meteor" + (i + 1));
		}
		havaDurumuYeni.bulutlarTAP = bulutlarTAP;

		share.skor = skorEkrani;
		share.onunSkoru = adam;
		storeButtons.skin = skin;
		bgSound.manager = manager;
	}
}
