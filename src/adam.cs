/*
 * Player-side controller that owns the run's static state (Score, tapScore, Level, gameOver and
 * many flags), which Merdiven, Manager, SkorEkrani and other scripts read and write. Each frame
 * Update consumes the oyunaBasla reset request and, at set levels, raises the rates in Merdiven's
 * static bar fields through once-only flag pairs. OnTriggerEnter2D drives play: entering a broken
 * rung runs the death sequence for tap or swipe mode, and entering score colliders counts points
 * and raises the level. Death chains timed coroutines: gravity flips back after 0.2 s, the score
 * screen drops after 0.92 s, and the rungs are destroyed 0.07 s after that.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class adam : MonoBehaviour {

	/// <summary>
	/// Swipe-mode point count; every tenth point raises Level while levelUpBool holds, so Score 10
	/// gives Level 2.
	/// </summary>
	public static int Score;
	public Manager skorUpDown;
	public HavaDurumu havaDurumu;
	public HSBColor hsbcolor;

	/// <summary>
	/// Tap-mode point count; every twentieth score stick raises Level, so tapScore 40 gives Level
	/// 3.
	/// </summary>
	public static int tapScore;
	public static bool gameOver;

	/// <summary>
	/// Reset request set outside this class; Update handles it on the next frame and clears it, so
	/// each request resets the run once.
	/// </summary>
	public static bool oyunaBasla;

	// level up için kullanılan kısım

	public static int Level;
	/// <summary>
	/// Gates every level-up; Update clears it at swipe Level 8 and tap Level 15, after which Level
	/// stays put until the next reset sets it true again.
	/// </summary>
	private bool levelUpBool = true;

	/// <summary>
	/// Level banner state: Down is set on each level-up and Up two seconds later by
	/// levelUpTextWait; None is set on reset.
	/// </summary>
	public enum levelUpText{None,Down,Up,Wait}
	public static levelUpText levelUp;

	// level up için kullanılan kısım

	public SkorEkrani skorcu;

	public Merdiven merd;
	/// <summary>
	/// While false, the next trigger of any kind runs the climb-start setup and then sets it back
	/// to true.
	/// </summary>
	public static bool ilkDokunus;
	public ReklamInterstitial intReklam;

	public AudioClip dieSound;
	public AudioClip levelUPSound;

	// skor barının hızı

	public static bool barYarimHiz;
	/// <summary>
	/// Together with barYarimHiz this picks the bar-shrink step used on tap level-ups; Update keeps
	/// at most one of them true (quarter from tap Level 5, half from Level 11).
	/// </summary>
	public static bool barCeyrekHiz;

	// skor barının hızı

	// kamera sallama

	public CameraShake kameraSalla;

	// kamera sallama

	public static bool tapScoreStart;

	/// <summary>
	/// Stops the zeminAnim loop; set only by the swipe-mode death branch.
	/// </summary>
	public static bool zeminDurdur;

	/// <summary>
	/// Odd-numbered flags request a bar-growth step and even-numbered ones start true as once-only
	/// latches; the oyunaBasla reset sets the latches back to true.
	/// </summary>
	public static bool barYukselmeArtirma;
	public static bool barYukselmeArtirma2 = true;
	public static bool barYukselmeArtirma3;
	public static bool barYukselmeArtirma4 = true;
	public static bool barYukselmeArtirma5;
	public static bool barYukselmeArtirma6 = true;
	public static bool barYukselmeArtirma7;
	public static bool barYukselmeArtirma8 = true;
	public static bool barYukselmeArtirma9;
	public static bool barYukselmeArtirma10 = true;
	// Use this for initialization
	void Start () {
		// Static fields keep their values across scene loads, so Start clears them again each time
		// this object starts.
		Score = 0;
		tapScore = 0;
		Level = 1;
		gameOver = false;
		ilkDokunus = true;

		levelUp = levelUpText.None;
	}

	// Update is called once per frame
	void Update () {

		if(oyunaBasla)
		{
			gameOver = false;
			
			Manager.musicStart = true;
			
			barCeyrekHiz = false;
			barYarimHiz = false;
			
			
			Score = 0;

			// Restore Merdiven's bar values; each skull-bar value is the main value times 1.69,
			// e.g. 0.003 × 1.69 = 0.00507 and 0.05 × 1.69 = 0.0845, and every later increment
			// keeps that ratio.
			merd.barScale = 1;
			merd.barScaleDecrease = 0.003f;

			merd.barSkullScale = 0.6f;
			merd.barSkullScaleDecrease = 0.00507f;

			Merdiven.barScalePlus = 0.05f;
			Merdiven.barSkullScalePlus = 0.0845f;
			barYukselmeArtirma2 = barYukselmeArtirma4 = barYukselmeArtirma6 = barYukselmeArtirma8 = barYukselmeArtirma10 = true;
			
			Level = 1;
			tapScore = 0;
			
			
			levelUpBool = true;
			
			levelUp = levelUpText.None;
			oyunaBasla = false;
		}
		
		
		// In swipe mode reaching Level 8 stops all further level-ups.
		if(Merdiven.swipeButton && Level == 8)
		{
			levelUpBool = false;
		}
		
		
		// skor barının hızları
		
		
		if(Merdiven.tapButton && Level == 5)
		{
			// Tap Level 5 selects the quarter-speed shrink step.
			barCeyrekHiz = true;
		}
		
		// Tap Level 11 swaps quarter for half speed, so the two flags are never true together, and
		// requests the first bar-growth step.
		if(Merdiven.tapButton && Level == 11)
		{
			barCeyrekHiz = false;
			barYarimHiz = true;
			barYukselmeArtirma = true;
		}


		if(Merdiven.tapButton && Level == 15)
		{
			barYukselmeArtirma3 = true;
			levelUpBool = false;
		}

		if(Merdiven.tapButton && Level == 18)
		{
			barYukselmeArtirma5 = true;
		}
		if(Merdiven.tapButton && Level == 22)
		{
			barYukselmeArtirma7 = true;
		}
		if(Merdiven.tapButton && Level == 26)
		{
			barYukselmeArtirma9 = true;
		}

		
		// The Level checks above stay true every frame spent at that level, so the even-numbered
		// latch is what keeps each step to a single application; e.g. at Level 11 barScalePlus
		// goes from 0.05 to 0.057 and barSkullScalePlus from 0.0845 to 0.09633.
		if(barYukselmeArtirma)
		{
			if(barYukselmeArtirma2)
			{
				Merdiven.barScalePlus += 0.007f;
				Merdiven.barSkullScalePlus += 0.01183f;
				barYukselmeArtirma2 = false;
			}
			barYukselmeArtirma = false;
		}

		if(barYukselmeArtirma3)
		{
			if(barYukselmeArtirma4)
			{
				Merdiven.barScalePlus += 0.008f;
				Merdiven.barSkullScalePlus += 0.01352f;
				barYukselmeArtirma4 = false;
			}
			barYukselmeArtirma3 = false;
		}

		if(barYukselmeArtirma5)
		{
			if(barYukselmeArtirma6)
			{
				Merdiven.barScalePlus += 0.008f;
				Merdiven.barSkullScalePlus += 0.01352f;
				barYukselmeArtirma6 = false;
			}
			barYukselmeArtirma5 = false;
		}

		if(barYukselmeArtirma7)
		{
			if(barYukselmeArtirma8)
			{
				Merdiven.barScalePlus += 0.005f;
				Merdiven.barSkullScalePlus += 0.00845f;
				barYukselmeArtirma8 = false;
			}
			barYukselmeArtirma7 = false;
		}

		if(barYukselmeArtirma9)
		{
			if(barYukselmeArtirma10)
			{
				Merdiven.barScalePlus += 0.005f;
				Merdiven.barSkullScalePlus += 0.00845f;
				barYukselmeArtirma10 = false;
			}
			barYukselmeArtirma9 = false;
		}
		
		// skor barının hızları
	}
	
	/// <summary>
	/// Which case runs is decided by the entered object's name; Instantiate appends "(Clone)", so
	/// the checks match spawned prefab copies and renaming a prefab changes what is detected.
	/// </summary>
	void OnTriggerEnter2D( Collider2D basamak)
	{

		//kırık merdiven
		// oyun bitince
		if(basamak.name == "kirik_merdiven(Clone)")
		{
			// Random.Range with int bounds excludes the upper bound, so this picks screen 1, 2 or
			// 3.
			SkorEkrani.gameOverEkrani = Random.Range(1,4);
			if(Merdiven.tapButton)
			{
				audio.PlayOneShot(dieSound);
				kameraSalla.OnEnable();
				CameraShake.shake = 0.3f;
				gameOver = true;
				Manager.mainMusicStop = true;
				Manager.musicStop = true;
				Manager.tapScoreBool = false;
				tapScoreStart = false;
				merd.merdiveniDurdur();
				Merdiven.hareketeBasla = false;
				Merdiven.swipeBool = false;
				Merdiven.firstTouch = false;
				HavaDurumu.bulutOlusturmaBool = false;
				// Gravity is set to -3 now and back to 3 after 0.2 s, so the player first rises
				// briefly and then falls.
				StartCoroutine("setGravity");
				Rigidbody2D rigbody = GetComponent<Rigidbody2D>();
				rigbody.gravityScale = -3f;
				GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
				GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");
				GameObject[] skorCubuklari = GameObject.FindGameObjectsWithTag("skorCubugu");

				foreach(GameObject skorC in skorCubuklari)
				{
					Destroy(skorC);
				}
				// Turning off the rung colliders lets the falling player drop through without
				// firing further triggers.
				foreach(GameObject bas in sagBasamaklar)
				{
					bas.GetComponent<BoxCollider2D>().enabled = false;
				}
				foreach(GameObject bas in solBasamaklar)
				{
					bas.GetComponent<BoxCollider2D>().enabled = false;
				}

				Animator anim =(Animator) GameObject.Find("Player").GetComponent("Animator");
				anim.SetBool("isDead",true);
				Animator animasyon = GetComponent<Animator>();
				animasyon.speed = 2;

				// The score screen waits 0.92 s so the death fall can be seen first.
				StartCoroutine(beklemeSuresiSkor());
				Manager.skorUp = true;
				Manager.menu3 = Manager.cSkor.Up;
				Manager.barPositionUPBool = true;
			}
			// Swipe mode repeats the tap sequence but also stops the ground coroutine through
			// zeminDurdur, and leaves score sticks, the player's isDead flag, Manager.tapScoreBool
			// and barPositionUPBool untouched.
			if(Merdiven.swipeButton)
			{
				audio.PlayOneShot(dieSound);
				kameraSalla.OnEnable();
				CameraShake.shake = 0.3f;
				zeminDurdur = true;
				gameOver = true;
				Manager.mainMusicStop = true;
				Manager.musicStop = true;
				merd.merdiveniDurdur();
				Merdiven.hareketeBasla = false;
				Merdiven.swipeBool = false;
				Merdiven.firstTouch = false;
				HavaDurumu.bulutOlusturmaBool = false;
				StartCoroutine("setGravity");
				Rigidbody2D rigbody = GetComponent<Rigidbody2D>();
				rigbody.gravityScale = -3f;
				GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
				GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");
				
				foreach(GameObject bas in sagBasamaklar)
				{
					bas.GetComponent<BoxCollider2D>().enabled = false;
				}
				foreach(GameObject bas in solBasamaklar)
				{
					bas.GetComponent<BoxCollider2D>().enabled = false;
				}
				
				Animator animasyon = GetComponent<Animator>();
				animasyon.speed = 2;
				StartCoroutine(beklemeSuresiSkor());
				Manager.skorUp = true;
				Manager.menu3 = Manager.cSkor.Up;
			}

		}
		//kırık merdiven
		
		// merdiveni tekrar eskiye getir
		
		if(!ilkDokunus)
		{
			// initial pozisyon
			
			Animator anim = (Animator)GetComponent("Animator");
			// Snaps the climber to local y = -3 and starts the climb animation; because this block
			// comes after the broken-rung check, it also runs on that trigger when ilkDokunus is
			// false.
			anim.SetBool("tirmanmayaBasla",true);
			transform.localPosition = new Vector3(transform.localPosition.x,-3f,transform.localPosition.z);
			
			
			// initial pozisyon

			if(Merdiven.swipeButton)
			{
				// Only swipe mode slides the ground away under the climber.
				StartCoroutine(zeminAnim());
			}
			
			HavaDurumu.bulutOlusturmaBool = true;
			ilkDokunus = true;
		}
		// merdiveni tekrar eskiye getir

		// swipe'ta skor arttırma
		
		
		if(Merdiven.swipeButton && basamak.name == "scoreCount" && gameOver != true)
		{
			
			// Example: the tenth scoreCount entered gives Score 10, Level 2, one level-up sound
			// and merdivenHizi raised by one.
			Score++;
			if(levelUpBool && Score % 10 == 0)
			{
				Level+=1;
				audio.PlayOneShot(levelUPSound);
				
				Merdiven.levelDownBool = true;
				levelUp = levelUpText.Down;

				StartCoroutine("levelUpTextWait");
				// Ladder speed rises only in swipe mode; tap mode instead speeds up the bar shrink
				// below.
				Merdiven.merdivenHizi++;
						
			}
		}
		// swipe'ta skor arttırma
		
		// tap'ta skor arttırma
		
		if( (basamak.name == "skorCubugu(Clone)" || basamak.name == "skorCubugu2(Clone)") && gameOver != true && tapScoreStart)
		{
			
			tapScore++;
			// Score sticks count only after tapScoreStart is set elsewhere and before gameOver.
			if(levelUpBool && tapScore % 20 == 0)
			{
				Level+=1;
				audio.PlayOneShot(levelUPSound);
				
				Merdiven.levelDownBool = true;
				levelUp = levelUpText.Down;
				
				StartCoroutine("levelUpTextWait");
				// Neither flag and quarter speed both add 0.00025 per level, half speed adds
				// 0.0005; e.g. at half speed barScaleDecrease goes from 0.003 to 0.0035.
				if(!barCeyrekHiz && !barYarimHiz)
				{
					merd.barScaleDecrease += 0.00025f;
					merd.barSkullScaleDecrease += 0.0004225f;
				}
				else if(barCeyrekHiz && !barYarimHiz)
				{
					merd.barScaleDecrease += 0.00025f;
					merd.barSkullScaleDecrease += 0.0004225f;
				}
				else if(!barCeyrekHiz && barYarimHiz)
				{
					merd.barScaleDecrease += 0.0005f;
					merd.barSkullScaleDecrease += 0.000845f;
				}
			}
			
			
			
			
		}
		// tap'ta skor arttırma
		
		
		
	}
	
	/// <summary>
	/// Each frame moves the ground toward local y = -15 at merdivenHizi/2 units per second and ends
	/// at -15 or once zeminDurdur is set; it expects an object named Zemin(Clone) in the scene.
	/// </summary>
	IEnumerator zeminAnim()
	{
		GameObject zemin = GameObject.Find("Zemin(Clone)");
		while(true)
		{
			zemin.transform.localPosition = Vector3.MoveTowards(zemin.transform.localPosition,new Vector3(zemin.transform.localPosition.x,-15,zemin.transform.localPosition.z),(Merdiven.merdivenHizi/2)*Time.deltaTime);
			if(zemin.transform.localPosition.y <= -15 || zeminDurdur)
			{
				yield break;
			}
			yield return null;
		}
	}
	/// <summary>
	/// Moves the ground by a single frame's step toward y = -15 and returns, so callers must start
	/// it again for each step.
	/// </summary>
	public IEnumerator zeminAnimTAP()
	{
		GameObject zemin = GameObject.Find("Zemin(Clone)");
			zemin.transform.localPosition = Vector3.MoveTowards(zemin.transform.localPosition,new Vector3(zemin.transform.localPosition.x,-15,zemin.transform.localPosition.z),(Merdiven.merdivenHizi/2)*Time.deltaTime);
				yield break;
	}
	
	
	
	/// <summary>
	/// Public death entry for callers outside the trigger, running the same steps as the tap branch
	/// except the random screen choice and the faster animator.
	/// </summary>
	public void gravityThings()
	{
		gameOver = true;
		kameraSalla.OnEnable();
		CameraShake.shake = 0.3f;
		tapScoreStart = false;
		Manager.mainMusicStop = true;
		
		Manager.musicStop = true;
		
		audio.PlayOneShot(dieSound);
		Manager.tapScoreBool = false;
		merd.merdiveniDurdur();
		Merdiven.hareketeBasla = false;
		Merdiven.swipeBool = false;
		Merdiven.firstTouch = false;
		HavaDurumu.bulutOlusturmaBool = false;
		StartCoroutine("setGravity");
		Rigidbody2D rigbody = GetComponent<Rigidbody2D>();
		rigbody.gravityScale = -3f;
		GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
		GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");
		
		
		GameObject[] skorCubuklari = GameObject.FindGameObjectsWithTag("skorCubugu");
		
		foreach(GameObject skorC in skorCubuklari)
		{
			Destroy(skorC);
		}
		
		foreach(GameObject bas in sagBasamaklar)
		{
			bas.GetComponent<BoxCollider2D>().enabled = false;
		}
		foreach(GameObject bas in solBasamaklar)
		{
			bas.GetComponent<BoxCollider2D>().enabled = false;
		}

		Animator anim =(Animator) GameObject.Find("Player").GetComponent("Animator");
		anim.SetBool("isDead",true);
		Debug.Log(anim.GetBool("isDead"));

		StartCoroutine(beklemeSuresiSkor());
		Manager.skorUp = true;
		Manager.menu3 = Manager.cSkor.Up;
		Manager.barPositionUPBool = true;
	}
	
	/// <summary>
	/// Undoes the upward -3 gravity set at death after 0.2 s so the player falls.
	/// </summary>
	IEnumerator setGravity()
	{
		yield return new WaitForSeconds(0.2f);
		Rigidbody2D body = GetComponent<Rigidbody2D>();
		body.gravityScale = 3;
	}
	
	public IEnumerator beklemeSuresiSkor()
	{
		yield return new WaitForSeconds(0.92f);
		// Setting the score screen state and tween flag makes SkorEkrani slide the screen down.
		SkorEkrani.oyunBitti = SkorEkrani.skorT.Down;
		SkorEkrani.tweenDown = true;
		StartCoroutine("basamaklariSil");
	}
	
	IEnumerator basamaklariSil()
	{
		// The extra 0.07 s wait puts rung removal just after the score screen starts, about 0.99 s
		// after death.
		yield return new WaitForSeconds(0.07f);
		GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
		GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");
		foreach(GameObject bas in sagBasamaklar)
		{
			Destroy(bas);
		}
		foreach(GameObject bas in solBasamaklar)
		{
			Destroy(bas);
		}
	}
		
	IEnumerator levelUpTextWait()
	{
		// The level banner stays in the Down state for two seconds before Up is set.
		yield return new WaitForSeconds(2f);
		Merdiven.levelUpBool = true;
		levelUp = levelUpText.Up;
	}
}
