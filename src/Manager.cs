/*
 * Drives the main menu and the in-game score bar with Unity's immediate-mode GUI, laid out in an
 * 800×1280 design space that GetResolutionMatrix scales to the screen. Most on-screen groups have
 * a static state enum: OnGUI draws a group while its state is not None, and starts a LeanTween
 * slide once when a Down or Up flag is set. A named onComplete callback sets the state back to
 * None after a slide-out. Start builds the menu, and beklemeSuresi2 then slides the main buttons
 * in. The play buttons lead through yeriDegistirSuresi or yeriDegistirSuresi2 into swipe or tap
 * mode, and skoruIndir brings in the score bar, while Update animates the life bar with its own
 * flags.
 */
using UnityEngine;
using System.Collections;

///<summary>
///Bu scriptin görevi ana menüdeki yazılarındaki animasyonları yapmak ve oyunun resolutionu sağlamak
///</summary>

public class Manager : MonoBehaviour
{
		//bounds of the game
		private const float NATIVE_WIDTH = 800f;
		private const float NATIVE_HEIGHT = 1280f;

		public GUISkin	skin;
		public Merdiven merd;
		public TAPTOSTART tapla;
		public TAPSCORESAY tapScoreCubugu;
		public Fading	fade;

		//Boolean for first machine-nin tweenlenmesi
		public static bool	menuTweenDown;
		/// <summary>
		/// menuTweenDown and menuTweenUp are one-shot triggers: OnGUI starts the play-button tween
		/// when one is set together with the matching menu state, and clears it in the same pass so
		/// the tween is not restarted.
		/// </summary>
		public static bool	menuTweenUp;

		public static bool	skorDown;
		public static bool	skorUp;
		public static bool	skorNone;

		public static bool	tapScoreBool;

		public static int 	karakterNumarasi;

		public static bool charSelectUP;
		public static bool charSelectDOWN;

		//Machine
		public enum yaziT
		{
				/// <summary>
				/// None hides the element, Down slides it into view and Up slides it out; where the
				/// exit tween has an onComplete callback, that callback sets the state back to
				/// None.
				/// </summary>
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3
		}
		
		public enum playT
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3
		}

		public enum playT2
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3	
		}

		public enum mainPlayButton
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3
		}
		
		public enum cSkor
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3
		}

		public enum cSkor2
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3	
		}
	
		public enum mainMenuRank
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3
		}

		public enum mainMenuRate
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3
		}

	public enum soundON
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3	
		}

		public enum soundOFF
		{
				None = 0,
				Down = 1,
				Up = 2,
				Wait = 3	
		}
	//Machine

		public static yaziT	menu;
		public static playT menu1;
		public static playT2 menu2;
		/// <summary>
		/// Main button state; Start leaves it at None, so the three main buttons appear only after
		/// beklemeSuresi2 sets it to Down.
		/// </summary>
		public static mainPlayButton menu5;
		public static cSkor	menu3;
		public static cSkor2 menu4;
		public static mainMenuRank menu6;
		public static mainMenuRate menu7;
		public static soundON menu8;
		public static soundOFF menu9;

		//lifeBar
		public static bool barPositionUPBool;
		public static bool barPositionDOWNBool;
		public static bool barCreateBool;
		public GameObject lifeBar;

		public static bool mainPlayButtonBoolUP;
		public static bool mainPlayButtonBoolDOWN;

		//Sound
		public static bool	decreaseSoundBool;
		public static bool	increaseSoundBool;
		public static bool	mainDecreaseSoundBool;
		public static bool	mainIncreaseSoundBool;
		public AudioClip	butonSesi;
		public backGroundSound bgSound;
		//Sound


		//ON-OFF Button Animasyon
		public static bool soundONDown;
		public static bool soundONUP;
		public static bool soundOFFBool;
		public static bool soundOFFDown;
		public static bool soundOFFUP;
		//ON-OFF Button Animayon

		public static bool pitchDecrease;
		public static bool pitchIncrease;
		public static bool mainDecreasePitch;
		public static bool mainIncreasePitch;

		public static bool mainSoundOFF;
		public static bool mainSoundON;
		public static bool bgSoundOFF;
		public static bool bgSoundON;

		public GameObject bgObjects;
		public GameObject bgColor;
		public static bool mainMusicStart;
		public static bool mainMusicStop;
		public static bool musicStart;
		public static bool musicStop;
		public GameObject bgBulut;

		/// <summary>
		/// Tweenable rectangles in design space; each starts at or just beyond an edge (title above
		/// the top, buttons at y 1279 or 1287, score and sound toggle above y = 0) and is slid in
		/// and out with LeanTween.move.
		/// </summary>
		private LTRect	yazi = new LTRect( 168f, -603f, 487f, 601f );

		private LTRect	playB = new LTRect( 63f, 1287f, 277f, 175f );
		private LTRect	playB2 = new LTRect( 465f, 1287f, 277f, 175f );

		private LTRect	mainPlayButtonLT = new LTRect( 272f, 1279f , 277f, 175f );
		private LTRect	mainRateButtonLT = new LTRect( 571f, 1279f, 199f, 175f );
		private LTRect	mainRankButtonLT = new LTRect( 50f, 1279f , 199f, 175f );

		private LTRect	skorC = new LTRect( 356f, -206, 390f, 210 );
		private LTRect	skorC2 = new LTRect( 356f, -206, 390f, 210 );
		
		private LTRect	soundONLT = new LTRect (666f, -113f, 115f, 103f);
		private LTRect	soundOFFLT = new LTRect (666f, -113f, 115f, 103f);

		/// <summary>
		/// Current y of the life bar's middle piece; Update lowers it to about 5.3 after creation
		/// and raises it past 6.67, where the piece is destroyed.
		/// </summary>
		private float barYPosition = 6.48f;

		/// <summary>
		/// Persisted sound setting: 1 is on and draws the soundON style, 2 is off and draws
		/// soundOFF; it is saved under the soundInteger key.
		/// </summary>
		public static int soundONFFINT;
		public GameObject[] store;
		public GameObject bulutlarTAP;
		
		//NextButonBool
		private bool nextButonBool = true;
		private bool backButonBool = true;
		public static bool selectButonBool = true;

		/// <summary>
		/// Gate for the two play buttons: cleared when either is pressed so a second press is
		/// ignored, and set again by the main play button.
		/// </summary>
		public static bool butonActivities = true;

		public static bool soundONBool = true;

		void Start ()
		{
				//Sound Integer
				soundONFFINT = PlayerPrefs.GetInt("soundInteger");

				// PlayerPrefs.GetInt returns 0 for a key never saved, so a first run starts with
				// sound on; the 1 is not written back here.
				if(soundONFFINT == 0){
						
						soundONFFINT = 1;
					
				}
				
				
				bgSound.sesKontrol();//Arka plan müzigini baslattik




				//background object
				GameObject bgobj = (GameObject)Instantiate (bgObjects, new Vector3 (-2.749331f, -6.716659f, 0.00f), transform.rotation);

				//background cloud
	    	GameObject bgcloud = (GameObject)Instantiate (bgBulut, new Vector3 (0.36f, 3.6f, 0.00f), transform.rotation);

				//background color
				GameObject bgobj1 = (GameObject)Instantiate (bgColor, new Vector3 (-0.2f, -0.15f, 0.5f), transform.rotation);
				bgobj1.transform.localScale = new Vector3 (2f, 2f, 2f);

				// Indexes 0 to 2 of store must be assigned.
				GameObject gpButonuolustur = (GameObject)Instantiate (store [0], new Vector3 (2.21f, 1.58f, -0.50f), transform.rotation);

				GameObject appButonuolustur = (GameObject)Instantiate (store [1], new Vector3 (2.21f, 0.49f, -0.50f), transform.rotation);

				GameObject amButonuolustur = (GameObject)Instantiate (store [2], new Vector3 (2.21f, -0.56f, -0.50f), transform.rotation);

				// Static fields keep their values across scene loads, so the Merdiven mode flags
				// are cleared before the menu is shown.
				controlBooleans ();//main scene boolleri kontrol ediliyor
				karakterNumarasi = 0;//main menu default karakter numarası == 0

				Animator anim = (Animator)GameObject.Find ("Player").GetComponent ("Animator");
				anim.SetBool ("baslangic", false);//karakter animasyonu kapatıldı

					anim.SetInteger ("charNO", 0);
					backButonBool = false;
					menu5 = mainPlayButton.None;
					Merdiven.hareketeBasla = false;
					StartCoroutine (beklemeSuresi2());



				
		}

		void	Update ()
		{
				// Rising phase: each frame adds 0.2 and moves bar_middle(Clone) to that y at this
				// object's x. From 5.28, where the falling phase stops, seven frames reach 6.68.
				// That both clears the flag (≥ 6.6) and, being above 6.67, destroys the piece in
				// the same frame.
				if (barPositionUPBool == true) {
						GameObject can = GameObject.Find ("bar_middle(Clone)");
						barYPosition = barYPosition + 0.2f;
						can.transform.localPosition = new Vector3 (transform.localPosition.x, barYPosition, -0.25f);
				}
				if (barYPosition >= 6.6f) {
						barPositionUPBool = false;
				}
				// This runs every frame regardless of the flags, so it keeps destroying any
				// bar_middle(Clone) while barYPosition stays above 6.67.
				if (barYPosition > 6.67f) {
						GameObject can = GameObject.Find ("bar_middle(Clone)");
						Destroy (can);
				}


				// Creates the life bar once: scales and places the object tagged bar, moves the
				// object tagged kafatasi, then hands over to the falling phase; both tagged
				// objects must exist, since the results are used without a null check.
				if (barCreateBool == true) {
						GameObject barObjc = (GameObject)Instantiate (lifeBar, new Vector3 (transform.localPosition.x, 5.67f, -0.25f), transform.rotation);
						GameObject barObj = GameObject.FindGameObjectWithTag ("bar");
						barObj.transform.localScale = new Vector3 (1f, gameObject.transform.localScale.y, gameObject.transform.localScale.z);
						barObj.transform.localPosition = new Vector3 (-1.8f, transform.localPosition.y, 0.01f);
	
						GameObject baslangic = GameObject.FindGameObjectWithTag ("kafatasi");
						baslangic.transform.localPosition = new Vector3 (0.6f, 0f, -0.1f);
						barPositionDOWNBool = true;
						barCreateBool = false;
				}
		
				// Falling phase: from the initial 6.48, twelve steps of 0.1 give 5.28, at or below
				// 5.3, so the flag clears in the same Update that made the last move.
				if (barPositionDOWNBool == true) {
						GameObject can = GameObject.Find ("bar_middle(Clone)");
						barYPosition = barYPosition - 0.1f;
						can.transform.localPosition = new Vector3 (transform.localPosition.x, barYPosition, -0.25f);
				}
				if (barYPosition <= 5.3f) {
						barPositionDOWNBool = false;
				}

				
		}

		/// <summary>
		/// OnGUI runs several times per frame (layout, input and repaint events), which is why each
		/// tween starts behind a one-shot flag cleared right after LeanTween.move.
		/// </summary>
		void	OnGUI ()
		{
				//Setup Screen
				GUI.skin = skin;
				GUI.matrix = GetResolutionMatrix ();
				// A fresh table is built each call. The exit branches add onCompleteTarget and
				// onComplete so LeanTween calls the named method on this object when the slide
				// ends. Renaming those methods therefore breaks the reset to None.
				Hashtable args = new Hashtable ();
				args.Add ("ease", LeanTweenType.easeOutCirc);

				//oyun baslıgı
				GUI.Box (yazi.rect, string.Empty, skin.GetStyle ("Yazi"));

					if (menu5 != mainPlayButton.None) {
							if (GUI.Button (mainPlayButtonLT.rect, string.Empty, skin.GetStyle ("MainPlayButton"))) {
						
									// Swaps menus: menu Down with menuTweenDown slides the two
									// play buttons in, and menu5 Up slides the main buttons out
									// until mainPlayButtonFlag hides them.
									menuTweenDown = true;
									menu = yaziT.Down;
									mainPlayButtonBoolUP = true;
									menu5 = mainPlayButton.Up;
									butonActivities = true;
									
									audio.PlayOneShot (butonSesi);
							}
					
							// The rate button only plays the click sound.
							if (GUI.Button (mainRateButtonLT.rect, string.Empty, skin.GetStyle ("MainRateButton"))) {
						
									audio.PlayOneShot (butonSesi);

					
							}
				
							if (GUI.Button (mainRankButtonLT.rect, string.Empty, skin.GetStyle ("MainRankButton"))) {
						
							audio.PlayOneShot (butonSesi);
						
							// Both high scores are reported before the leaderboard UI opens; the
							// report callbacks ignore the success value.
							Social.ReportScore(SkorEkrani.highscore,"YOUR_LEADERBOARD_ID_1", ( bool success ) => {
							});

							Social.ReportScore(SkorEkrani.tapHighScore,"YOUR_LEADERBOARD_ID_2", ( bool success ) => {
							});
						
								Social.ShowLeaderboardUI();
					
					
							}


								// One button at soundONLT whose style follows soundONFFINT; a
								// press flips the value between 1 and 2, saves it and sets the
								// matching on/off flags.
								if (soundONFFINT == 1 && GUI.Button (soundONLT.rect, string.Empty, skin.GetStyle ("soundON"))) {
										audio.PlayOneShot (butonSesi);
										soundONFFINT = 2;
										PlayerPrefs.SetInt ("soundInteger", soundONFFINT);

										mainDecreaseSoundBool = false;
										decreaseSoundBool = false;
										mainSoundON = false;
										bgSoundON = false;
										mainSoundOFF = true;
										bgSoundOFF = true;
								}
			
								if (soundONFFINT == 2 && GUI.Button (soundONLT.rect, string.Empty, skin.GetStyle ("soundOFF"))) {
										audio.PlayOneShot (butonSesi);
										// Turning sound back on also calls bgSound.sesAC directly,
										// besides setting the ON flags.
										bgSound.sesAC ();		
										soundONFFINT = 1;
										PlayerPrefs.SetInt ("soundInteger", soundONFFINT);
					
										mainSoundOFF = false;
										bgSoundOFF = false;
										mainSoundON = true;
										bgSoundON = true;
						
								}
					}

				if (menu5 == mainPlayButton.Down && mainPlayButtonBoolDOWN == true) {

						// Main menu slide-in over 0.2 s: buttons rise from y 1279 to 1080 and the
						// title drops from -603 to -2.
						LeanTween.move (mainPlayButtonLT, new Vector3 (273f, 1080f, 0f), 0.2f, args);
						LeanTween.move (mainRateButtonLT, new Vector3 (571f, 1080f, 0f), 0.2f, args);
						LeanTween.move (mainRankButtonLT, new Vector3 (50f, 1080f, 0f), 0.2f, args);
						LeanTween.move (yazi, new Vector3 (168f, -2f, 0f), 0.2f, args);
						mainPlayButtonBoolDOWN = false;

				}
		
				if (menu5 == mainPlayButton.Up && mainPlayButtonBoolUP == true) {
			
						args.Add ("onCompleteTarget", gameObject);
						args.Add ("onComplete", "mainPlayButtonFlag");
						LeanTween.move (mainPlayButtonLT, new Vector3 (272f, 1279f, 0f), 0.2f, args);
						LeanTween.move (mainRateButtonLT, new Vector3 (571f, 1279f, 0f), 0.2f, args);
						LeanTween.move (mainRankButtonLT, new Vector3 (50f, 1279f, 0f), 0.2f, args);

						mainPlayButtonBoolUP = false;
				}

				if (menu != yaziT.None) {
						// GUI.Button is evaluated first, so the button stays drawn while
						// butonActivities is false; only the press is ignored.
						if (GUI.Button (playB.rect, string.Empty, skin.GetStyle ("Play")) && butonActivities == true) {
				
								audio.PlayOneShot (butonSesi);
								butonActivities = false;
								// Swipe mode start: fade, mark swipe mode, slide the title and
								// play buttons out, remove the store buttons and menu cloud, and
								// start yeriDegistirSuresi.
								GameObject.Find ("FadeInOut").GetComponent<Fading> ().BeginFade ();	
								menuTweenUp = true;
								Merdiven.swipeButton = true;
								menu = yaziT.Up;
				
				
								GameObject gpButton = GameObject.Find ("gpButton(Clone)");
								GameObject appButton = GameObject.Find ("appButton(Clone)");
								GameObject amButton = GameObject.Find ("amButton(Clone)");
								DestroyObject (gpButton);
								DestroyObject (appButton);
								DestroyObject (amButton);
				
								StartCoroutine (yeriDegistirSuresi ());
								GameObject bulut = GameObject.Find ("Bulutlar5S(Clone)");
								Destroy (bulut);
				
								//baslarken maindeki müzik kapansın artık
								mainIncreaseSoundBool = false;
								increaseSoundBool = false;
								mainDecreaseSoundBool = true;
								decreaseSoundBool = true;
				
								mainDecreasePitch = false;
								pitchDecrease = false;
								mainIncreasePitch = true;
								pitchIncrease = true;
				
				
						}

						if (GUI.Button (playB2.rect, string.Empty, skin.GetStyle ("Play2"))) {
								// Unlike the swipe branch, this sets neither menu nor menuTweenUp;
								// yeriDegistirSuresi2 sets both after 0.2 s, so the title and play
								// buttons slide out only then.
								if (butonActivities == true) {
										audio.PlayOneShot (butonSesi);
										GameObject.Find ("FadeInOut").GetComponent<Fading> ().BeginFade ();
								
										StartCoroutine (yeriDegistirSuresi2 ());
									

										GameObject bulut = GameObject.Find ("Bulutlar5S(Clone)");
										GameObject gpButton = GameObject.Find ("gpButton(Clone)");
										GameObject appButton = GameObject.Find ("appButton(Clone)");
										GameObject amButton = GameObject.Find ("amButton(Clone)");
										DestroyObject (gpButton);
										DestroyObject (appButton);
										DestroyObject (amButton);
										Destroy (bulut);
										butonActivities = false;
										//baslarken maindeki müzik kapansın artık
										mainIncreaseSoundBool = false;
										increaseSoundBool = false;
										mainDecreaseSoundBool = true;
										decreaseSoundBool = true;
				
										mainDecreasePitch = false;
										pitchDecrease = false;
										mainIncreasePitch = true;
										pitchIncrease = true;
								}
						}
				}
		
				if (menu == yaziT.Down && menuTweenDown == true) {


						LeanTween.move (playB, new Vector3 (63f, 1079f, 0f), 0.2f, args);
						LeanTween.move (playB2, new Vector3 (465f, 1079f, 0f), 0.2f, args);
			
						menuTweenDown = false;
				}
	
				if (menu == yaziT.Up && menuTweenUp == true) {

						// When this slide ends, clearOyunBittiFlag sets menu to None, which stops
						// drawing the play buttons.
						args.Add ("onCompleteTarget", gameObject);
						args.Add ("onComplete", "clearOyunBittiFlag");
						LeanTween.move (yazi, new Vector3 (168f, -603f, 0f), 0.2f, args);
						LeanTween.move (playB, new Vector3 (63f, 1287f, 0f), 0.2f, args);
						LeanTween.move (playB2, new Vector3 (465f, 1287f, 0f), 0.2f, args);

						menuTweenUp = false;
				}

			
		
				//Skoru Göster
				if (menu3 != cSkor.None) {

						//score
						if (Merdiven.swipeButton == true) {

								// Swipe mode wins if both mode flags are set; the two labels share
								// one rectangle and differ only by style.
								GUI.Label (skorC.rect, string.Empty + adam.Score.ToString (), skin.GetStyle ("Skor"));
								GUI.Label (skorC2.rect, string.Empty + adam.Score.ToString (), skin.GetStyle ("Skor2"));


						} else if (Merdiven.tapButton == true) {
								GUI.Label (skorC.rect, string.Empty + adam.tapScore.ToString (), skin.GetStyle ("Skor"));
								GUI.Label (skorC2.rect, string.Empty + adam.tapScore.ToString (), skin.GetStyle ("Skor2"));
								
						}


						if (soundONFFINT == 1 && GUI.Button (soundONLT.rect, string.Empty, skin.GetStyle ("soundON"))) {
								audio.PlayOneShot (butonSesi);
								soundONFFINT = 2;
								PlayerPrefs.SetInt ("soundInteger", soundONFFINT);
				
								mainDecreaseSoundBool = false;
								decreaseSoundBool = false;
								mainSoundON = false;
								bgSoundON = false;
								mainSoundOFF = true;
								bgSoundOFF = true;
						}
			
						if (soundONFFINT == 2 && GUI.Button (soundONLT.rect, string.Empty, skin.GetStyle ("soundOFF"))) {
								audio.PlayOneShot (butonSesi);
								bgSound.sesAC ();		
								soundONFFINT = 1;
								PlayerPrefs.SetInt ("soundInteger", soundONFFINT);
			
								mainSoundOFF = false;
								bgSoundOFF = false;
								mainSoundON = true;
								bgSoundON = true;
						}



//txt gui ortalanması burada...
						if (adam.Score == 10 || adam.tapScore == 10) {
								skin.GetStyle ("Skor").alignment = TextAnchor.UpperCenter;
								skin.GetStyle ("Skor2").alignment = TextAnchor.UpperCenter;

								Vector2 ko = skin.GetStyle ("Skor").contentOffset;
								Vector2 ko1 = skin.GetStyle ("Skor2").contentOffset;
								ko.x = -151f;
								ko1.x = -151f;

								skin.GetStyle ("Skor").contentOffset = ko;
								skin.GetStyle ("Skor2").contentOffset = ko1;
						}
				}
		
				//Skoru Tween
				if (menu3 == cSkor.Down && skorDown == true ){
						// Score bar slide-in: labels go from y -206 to 8 and the sound toggle from
						// -113 to 38, taking 0.23 s in tap mode and 0.18 s in swipe mode.
						if (Merdiven.tapButton == true) {

								LeanTween.move (skorC, new Vector3 (356f, 8f, 0f), 0.23f, args);
								LeanTween.move (skorC2, new Vector3 (356f, 8f, 0f), 0.23f, args);

								if (soundONFFINT == 1) {
										LeanTween.move (soundONLT, new Vector3 (666f, 38f, 0f), 0.23f, args);
								}
				
								if (soundONFFINT == 2) {
										LeanTween.move (soundONLT, new Vector3 (666f, 38f, 0f), 0.23f, args);
								}

						}

						if (Merdiven.swipeButton == true) {
								LeanTween.move (skorC, new Vector3 (356f, 8f, 0f), 0.18f, args);
								LeanTween.move (skorC2, new Vector3 (356f, 8f, 0f), 0.18f, args);

								if (soundONFFINT == 1) {
										LeanTween.move (soundONLT, new Vector3 (666f, 38f, 0f), 0.18f, args);
								}
				
								if (soundONFFINT == 2) {
										LeanTween.move (soundONLT, new Vector3 (666f, 38f, 0f), 0.18f, args);
								}

						}
			

						skorDown = false;
						
				}
		
				if (menu3 == cSkor.Up && skorUp == true) {

			
						// Slide-out in 0.12 s back to the start positions; skorFlag then sets
						// menu3 to None.
						args.Add ("onCompleteTarget", gameObject);
						args.Add ("onComplete", "skorFlag");
						LeanTween.move (skorC, new Vector3 (356f, -206f, 0f), 0.12f, args);
						LeanTween.move (skorC2, new Vector3 (356f, -206f, 0f), 0.12f, args);

						if (soundONFFINT == 1) {
								LeanTween.move (soundONLT, new Vector3 (666f, -113f, 0f), 0.12f, args);
						}
		
						if (soundONFFINT == 2) {
								LeanTween.move (soundONLT, new Vector3 (666f, -113f, 0f), 0.12f, args);
						}


						skorUp = false;

			
				}
		}

		public IEnumerator beklemeSuresi2 ()
		{
				yield return new WaitForSeconds (0.1f);
				mainPlayButtonBoolDOWN = true;
				menu5 = mainPlayButton.Down;
		}

		/// <summary>
		/// Runs 0.2 s after a mode-start coroutine has started it, so the score bar starts sliding
		/// in 0.4 s after the play press; in tap mode it also triggers the life bar through
		/// barCreateBool.
		/// </summary>
		IEnumerator skoruIndir ()
		{
				yield return new WaitForSeconds (.2f);
				skorDown = true;

				if (soundONFFINT == 1) {
						soundONFFINT = 1;
				}
		
				if (soundONFFINT == 2) {
						soundONFFINT = 2;
				}
			
				menu3 = cSkor.Down;
				
				if (Merdiven.tapButton == true) {
						barCreateBool = true;		
				}
				fade.ekraniAc ();


				
		}
		
		void	clearOyunBittiFlag ()
		{
				menu = yaziT.None;
		}

		void	mainPlayButtonFlag ()
		{
				menu5 = mainPlayButton.None;
		}

		void	skorFlag ()
		{
				menu3 = cSkor.None;
		}

		void	soundFlag ()
		{
				menu8 = soundON.None;
		}

		IEnumerator	yeriDegistirSuresi ()
		{
				// The wait equals the 0.2 s exit tween started on the press.
				yield return new WaitForSeconds (.2f);


				GameObject scoreLine = GameObject.Find ("scoreCount");
				// The scoreCount collider is enabled in swipe mode and disabled in tap mode.
				scoreLine.collider2D.enabled = true;
				Animator anim = (Animator)GameObject.Find ("Player").GetComponent ("Animator");
				GameObject adamim = GameObject.Find ("Player");
				adamim.transform.localPosition = new Vector3 (-2.2f, -3.4f, -0.1f);
			
				anim.SetBool ("climbIdleBool", true);
			tapla.yeriDegistir ();
				// Setting menuTweenUp and menu Up again makes OnGUI run the exit tween once more,
				// even if the first one already ended and reset menu to None.
				menuTweenUp = true;

				skorDown = true;
				StartCoroutine (skoruIndir ());

				merd.sagSOL = true;

				menu = yaziT.Up;

				
				
		}

		IEnumerator yeriDegistirSuresi2 ()
		{
				yield return new WaitForSeconds (.2f);
					
				Animator anim = (Animator)GameObject.Find ("Player").GetComponent ("Animator");
				GameObject adamim = GameObject.Find ("Player");
				adamim.transform.localPosition = new Vector3 (-2.2f, -3.4f, -0.1f);

				tapla.yeriDegistir ();
				//bulut en altta olusturuluyor altta orta
				GameObject bulutKumesi = (GameObject)Instantiate (bulutlarTAP, new Vector3 (-2.15f, 2f, 0.01f), transform.rotation);
				tapScoreCubugu.skorOlusturTAP ();
				menuTweenUp = true;
				skorDown = true;
				StartCoroutine (skoruIndir ());
				merd.sagSOL = true;

				menu = yaziT.Up;
				// This is set after skoruIndir starts but before its 0.2 s wait ends, so
				// skoruIndir still sees tap mode and creates the life bar.
				Merdiven.tapButton = true;

				GameObject scoreLine = GameObject.Find ("scoreCount");
				scoreLine.collider2D.enabled = false;
				anim.SetBool ("tapVersion", true);
				merd.oyunaBaslaTAP ();
				
		}

			//Butun degiskenler ilk degerlerine getiriliyor
		public void controlBooleans ()
		{
				// Leaves neither swipe nor tap mode active; Start calls this before the menu is
				// shown.
				Merdiven.tapButton = false;
				Merdiven.swipeButton = false;
				Merdiven.hareketeBasla = false;
				Merdiven.swipeBool = false;
				Merdiven.firstTouch = false;
		}

		//Resolutionu Ayarlıyor
		private	Matrix4x4	GetResolutionMatrix	()
		{
				Vector3 position = Vector3.zero;
				Quaternion rotation = Quaternion.identity;
				// Per-axis ratio of screen to design size; a 1080×1920 screen gives 1.35 and 1.5,
				// so the design space fills the screen even at another aspect ratio. Dividing by a
				// float constant keeps the result from truncating.
				float scaleX = Screen.width / NATIVE_WIDTH;
				float scaleY = Screen.height / NATIVE_HEIGHT;

				return (Matrix4x4.TRS (position, rotation, new Vector3 (scaleX, scaleY, 1f)));
		}
}
