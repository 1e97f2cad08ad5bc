/*
 * Runs the game-over panel. It keeps the swipe-mode and tap-mode best scores in PlayerPrefs, draws
 * the current and best score with immediate-mode GUI, and slides the panel on and off screen with
 * LeanTween. When the static oyunBitti is Down and tweenDown is true, OnGUI tweens the panel rects
 * onto the screen once. The Play and Back buttons set oyunBitti to Up and tweenUp, which slides
 * everything off; on completion clearOyunBittiFlag resets the state to None, so drawing stops.
 * Both buttons also start a delayed coroutine: beklemeSuresi restarts a round, and menuyeDonus
 * rebuilds the menu scene.
 */
using UnityEngine;
using System.Collections;

public class SkorEkrani : MonoBehaviour {

	/// <summary>
	/// All GUI rects use an 800x1280 design space, and GetResolutionMatrix scales that space to the
	/// real screen.
	/// </summary>
	private const float NATIVE_WIDTH = 800;
	private const float NATIVE_HEIGHT = 1280;
	private bool stopReklamAjansi;

	public enum skorT {None, Down, Up, Wait};
	public enum butonT {None, Down, Up, Wait};
	public enum fbuton {None, Down, Up, Wait};
	public enum tbuton {None, Down, Up, Wait};
	public enum sbButonT {None, Down, Up, Wait};
	public enum backButonu {None, Down, Up, Wait};

	public static bool char0Bool = true;
	public static bool char1Bool=false;
	public static bool char2Bool=false;
	public static bool unlockedBool = true;

	public static bool tweenUp= false;
	public static bool tweenDown = false;

	public static int gameOverEkrani = 1;

	public adam bizimAdam;
	public Merdiven merd;

	public GUISkin skin;
	public static TAPTOSTART basla;
	public HavaDurumu havaDurumu;
	public static int highscore;
	public static int tapHighScore;
	public Fading fade;
	public ShareScoreOnFacebook fb;

	/// <summary>
	/// Each rect starts below the 1280-high design area, so the panel is hidden. The Down tween
	/// moves the panel up to y 89, and the Up tween sends each rect back to these same starting
	/// coordinates.
	/// </summary>
	private LTRect oyunSonu = new LTRect(0f, 1309f, 800f, 1191f);
	private LTRect oyunSonuButonu = new LTRect(272f, 2309f, 277f, 175f);
	private LTRect faceButonu = new LTRect(240f, 2121f, 109f, 115f);
	private LTRect tiwitButonu = new LTRect(461f, 2121f, 109f, 115f);
	private LTRect oyunSonuButonu3 = new LTRect(571f, 2304, 199f, 175f);
	private LTRect oyunSonuButonu4 = new LTRect(50f, 2304, 199f, 175f);

	private int reklamCikartmaSayisi = 4;

	public Manager manager;
	public GameObject[] store;

	public static skorT oyunBitti;
	public static butonT oyunBittiButonu;
	public static fbuton oyunBittiFaceButonu;
	public static tbuton oyunBittiTiwitButonu;
	public static sbButonT oyunBittiButonu3;
	public static backButonu oyunBittiButonu4;

	public AudioClip butonaTiklama;
	public GameObject bulutlarTAP;

	/// <summary>
	/// Missing keys read as 0, so on a first run both bests start at 0. Setting oyunBitti to None
	/// keeps OnGUI from drawing the panel.
	/// </summary>
	void Start()
	{
		highscore  = PlayerPrefs.GetInt("Highscore");
		tapHighScore = PlayerPrefs.GetInt("TapHighScore");
		oyunBitti = skorT.None;
	}

	/// <summary>
	/// Runs every frame. A best is saved only while its mode flag is set and the game is over, and
	/// only when the new score is strictly greater, so an equal score leaves PlayerPrefs untouched.
	/// </summary>
	void Update()
	{
		if (Merdiven.swipeButton)
		{
			if (adam.gameOver)
			{
				if (adam.Score > highscore)
				{
					highscore = adam.Score;
					PlayerPrefs.SetInt("Highscore", highscore);
				}
			}
		}

		if (Merdiven.tapButton)
		{
			if (adam.gameOver)
			{
				if (adam.tapScore > tapHighScore)
				{
					tapHighScore = adam.tapScore;
					PlayerPrefs.SetInt("TapHighScore", tapHighScore);
				}
			}
		}

		// These flags are only set here, never reset, and all of them read the swipe best. For
		// example, a highscore of 45 sets char1Bool but not char2Bool.
		if (highscore >= 30)
		{
			char0Bool = true;
		}

		if (highscore >= 30)
		{
			char1Bool = true;
		}

		if (highscore >= 60)
		{
			char2Bool = true;
		}
	}



	public void OnGUI()
	{
		GUI.skin = skin;
		// On a 400x640 screen both ratios are 0.5, so the 800-wide panel exactly fills the width.
		GUI.matrix = GetResolutionMatrix();

		// ht is rebuilt on every OnGUI call. The easing is added only while the panel is active;
		// when oyunBitti is None, neither tween block below runs.
		Hashtable ht = new Hashtable();

		if(oyunBitti != skorT.None)
		{
			// gameOverEkrani picks one of three background styles, and any value outside 1 to 3
			// draws no background.
			if (gameOverEkrani == 1) 
			{
				GUI.Box(oyunSonu.rect, string.Empty, skin.GetStyle ("Game Over"));
			}

			if (gameOverEkrani == 2) 
			{
				GUI.Box (oyunSonu.rect, string.Empty, skin.GetStyle ("Game Over2"));
			}

			if (gameOverEkrani == 3) 
			{
				GUI.Box (oyunSonu.rect, string.Empty, skin.GetStyle ("Game Over3"));
			}

			if (Merdiven.swipeButton)
			{
				// Each number is drawn twice in the same rect: once in the default label style and
				// once in a named skin style.
				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 503f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + adam.Score.ToString());
				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 721f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + highscore.ToString());

				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 503f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + adam.Score.ToString(), skin.GetStyle("swipeSkorGolge"));
				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 721f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + highscore.ToString(), skin.GetStyle("swipeHighSkorGolge"));
			}

			if (Merdiven.tapButton)
			{
				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 503f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + adam.tapScore.ToString());
				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 721f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + tapHighScore.ToString());

				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 503f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + adam.tapScore.ToString(), skin.GetStyle("tapSkorGolge"));
				GUI.Label(new Rect(oyunSonu.x + 204f, oyunSonu.y + 721f, oyunSonu.width*0.5f, oyunSonu.height*0.4f), string.Empty + tapHighScore.ToString(), skin.GetStyle("tapHighSkorGolge"));
			}

			// The restart waits 0.5 s in beklemeSuresi, which matches the 0.5 s slide-off tween
			// started by setting Up and tweenUp.
			if(GUI.Button(oyunSonuButonu.rect, string.Empty, skin.GetStyle("Play")))
			{
				audio.PlayOneShot(butonaTiklama);

				GameObject.Find("FadeInOut").GetComponent<Fading>().BeginFade();
				oyunBitti = skorT.Up;
				tweenUp = true;
				StartCoroutine(beklemeSuresi());
			}


			// The plugin post runs first, then the feed dialog for the active mode is opened.
			if(GUI.Button(faceButonu.rect, string.Empty, skin.GetStyle("Facebook")))
			{
				RRSocialNetworkPluginKit.postToFacebookWall("I've just scored");
				if (Merdiven.swipeButton)
				{
					fb.ShareScoreOnFB();
				}
				if (Merdiven.tapButton)
				{
					fb.ShareScoreOnFB2();
				}
			}

			if(GUI.Button(tiwitButonu.rect, string.Empty, skin.GetStyle("Twitter")))
			{
				fb.Cagir();
			}

			if(GUI.Button(oyunSonuButonu3.rect, string.Empty, skin.GetStyle("SkorbordButonu")))
			{
				audio.PlayOneShot(butonaTiklama);
			}

			if(GUI.Button(oyunSonuButonu4.rect, string.Empty, skin.GetStyle("BackButonu")))
			{
				audio.PlayOneShot(butonaTiklama);
				tweenUp = true;
				GameObject.Find("FadeInOut").GetComponent<Fading>().BeginFade();
				oyunBitti = skorT.Up;
				// The coroutine is started by its name string, so renaming menuyeDonus would stop
				// this call from finding it.
				StartCoroutine("menuyeDonus");
			}
			ht.Add("ease", LeanTweenType.easeOutCubic);
		}

		// tweenDown is cleared immediately afterwards, so the moves are issued once even though
		// OnGUI runs several times per frame.
		if (oyunBitti == skorT.Down && tweenDown)
		{

			LeanTween.move(oyunSonu, new Vector3(0f, 89f, 0f),0.5f, ht);
			LeanTween.move(oyunSonuButonu, new Vector3(272f, 1095f, 0f),0.5f, ht);
			LeanTween.move(faceButonu, new Vector3(240f, 931f,0f), 0.5f, ht);
			LeanTween.move(tiwitButonu, new Vector3(461f, 931f,0f), 0.5f, ht);
			LeanTween.move(oyunSonuButonu3, new Vector3(571f, 1095f, 0f),0.5f, ht);
			LeanTween.move(oyunSonuButonu4, new Vector3(50f, 1095f, 0f),0.5f, ht);
			tweenDown = false;
		}

		if (oyunBitti == skorT.Up && tweenUp)
		{
			// The same ht goes to all six moves, so the completion callback is attached to each of
			// them; it calls clearOyunBittiFlag by name on this gameObject.
			ht.Add("onCompleteTarget", gameObject);
			ht.Add("onComplete", "clearOyunBittiFlag");

			LeanTween.move(oyunSonu, new Vector3(0f, 1309f, 0f),0.5f, ht);
			LeanTween.move(oyunSonuButonu, new Vector3(272f, 2309f, 0f),0.5f, ht);
			LeanTween.move(faceButonu, new Vector3(240f, 2121f,0f), 0.5f, ht);
			LeanTween.move(tiwitButonu, new Vector3(461f, 2121f,0f), 0.5f, ht);
			LeanTween.move(oyunSonuButonu3, new Vector3(571f, 2304f, 0f),0.5f, ht);
			LeanTween.move(oyunSonuButonu4, new Vector3(50f, 2304f, 0f),0.5f, ht);
			tweenUp = false;
		}

		// Reloading from PlayerPrefs on every call means the stored value overrides the in-memory
		// field.
		highscore = PlayerPrefs.GetInt("Highscore");
	}

	private void clearOyunBittiFlag()
	{
		oyunBitti = skorT.None;
	}

	/// <summary>
	/// After 0.5 s, restarts play. It sets music flags by Manager.soundONFFINT (2 clears
	/// mainMusicStop, 1 sets mainMusicStart) and resets the ladder. In tap mode it also enables
	/// bars and spawns a cloud group. It then fades the screen back in.
	/// </summary>
	IEnumerator beklemeSuresi() 
	{
		yield return new WaitForSeconds(.5f);

		adam.oyunaBasla = true;

		if (Manager.soundONFFINT == 2)
		{
			Manager.mainMusicStop = false;
		}

		if (Manager.soundONFFINT == 1)
		{
			Manager.mainMusicStart = true;
		}

		TAPTOSTART.tapBool = true;

		merd.oyunaYenidenBasla();

		if(Merdiven.tapButton)
		{
			Manager.barCreateBool = true;
			merd.oyunaBaslaTAP();

			GameObject bulutKumesi = (GameObject)Instantiate(bulutlarTAP, new Vector3(-2.15f, 2.69f, 0.01f), transform.rotation);

		}
		Manager.skorDown = true;
		Manager.menu3 = Manager.cSkor.Down;
		fade.ekraniAc();

	}

	/// <summary>
	/// After 0.3 s, rebuilds the menu. It reverses the sound and pitch ramps, repositions the
	/// ground, and spawns the menu cloud plus three store objects from store[0] to store[2], so
	/// store needs at least three entries. It then destroys all step, cloud and tap-cloud objects
	/// found by tag, and resets the Player before fading in.
	/// </summary>
	IEnumerator menuyeDonus()
	{
		yield return new WaitForSeconds(.3f);
		adam.zeminDurdur = false;

		if (Manager.soundONFFINT == 1)
		{
			Manager.mainMusicStart = true;
		}
		Manager.mainDecreaseSoundBool = false;
		Manager.decreaseSoundBool = false;

		Manager.mainIncreaseSoundBool = true;
		Manager.increaseSoundBool = true;

		Manager.mainDecreasePitch = true;
		Manager.pitchDecrease = true;

		Manager.mainIncreasePitch = false;
		Manager.pitchIncrease = false;

		StartCoroutine(manager.beklemeSuresi2());
		manager.controlBooleans ();

		// Requires an active object named exactly "Zemin(Clone)"; Find returns null otherwise, and
		// the next line would throw.
		GameObject zemin1 = GameObject.Find("Zemin(Clone)");
		zemin1.transform.localPosition = new Vector3 (-2.749331f, -6.716659f, 0f);

		GameObject baslangicBulut = (GameObject) Instantiate(manager.bgBulut, new Vector3(0.36f, 3.6f, 0), transform.rotation); 
		GameObject store1 = (GameObject) Instantiate(store[0], new Vector3(2.21f, 1.58f, -0.5f), transform.rotation); 
		GameObject store2 = (GameObject) Instantiate(store[1], new Vector3(2.21f, 0.49f, -0.5f), transform.rotation); 
		GameObject store3 = (GameObject) Instantiate(store[2], new Vector3(2.21f, -0.56f, -0.5f), transform.rotation); 

		Manager.menu = Manager.yaziT.None;
		adam.oyunaBasla = true;

		GameObject kucukAdam = GameObject.Find("Player");
		kucukAdam.transform.FindChild("Graphics");
		kucukAdam.transform.localEulerAngles = new Vector3(0f, 0f, 0f);

		GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
		GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");
		GameObject[] bulutlar = GameObject.FindGameObjectsWithTag("Bulut");
		GameObject[] bulutKaydir = GameObject.FindGameObjectsWithTag("bulutTAP");

		foreach(GameObject bas in sagBasamaklar)
		{
			Destroy(bas);
		}

		foreach(GameObject bas in solBasamaklar)
		{
			Destroy(bas);
		}

		foreach(GameObject bul in bulutlar)
		{
			Destroy(bul);
		}

		foreach(GameObject bulTap in bulutKaydir)
		{
			Destroy(bulTap);
		}

		GameObject player = GameObject.Find("Player");
		player.transform.localPosition = new Vector3(0f, -3.4f, -0.1f);
		// Zeroing gravity and velocity holds the player still at the menu start position.
		player.rigidbody2D.gravityScale = 0f;
		player.rigidbody2D.velocity = new Vector2(0f,0f);

		Animator animator = player.GetComponent<Animator>();
		animator.SetBool("isDead", false);
		animator.SetBool("tapVersion", false);
		animator.speed = 1f;

		animator.SetBool("tirmanmayaBasla", false);
		animator.SetBool("climbIdleBool", false);

		fade.ekraniAc();

	}



	/// <summary>
	/// The matrix has no translation or rotation. When the screen aspect differs from 800:1280 the
	/// two ratios differ, so the GUI stretches rather than letterboxing.
	/// </summary>
	private Matrix4x4 GetResolutionMatrix()
	{
		Vector3 position = Vector3.zero;
		Quaternion rotation = Quaternion.identity;

		var widthRatio = Screen.width / NATIVE_WIDTH;
		var heightRatio = Screen.height / NATIVE_HEIGHT;

		Vector3 scale = new Vector3(widthRatio, heightRatio, 1.0f);

		return Matrix4x4.TRS(position, rotation, scale);
	}


}
