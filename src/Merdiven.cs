/*
 * Moves two ladders of steps in two play modes and shows a sliding level banner. In the continuous
 * mode, oyunaBasla places four steps per side and two coroutines pull them down every frame. In
 * tap mode, oyunaBaslaTAP places eleven steps per side, and each arrow key press in Update moves
 * them once, along with the ground, clouds and score bar, while a bar scale drains. Steps that
 * reach y -8 are destroyed, and new ones spawn above the last found step. The broken-or-solid
 * choice lives in saglamKoy and kirikGeldi, which both sides share. Static flags gate Update, and
 * oyunaYenidenBasla resets the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Sits on one scene object. Its transform.rotation is reused for every spawned step, and its audio
/// source plays the jump sound.
/// </summary>
public class Merdiven : MonoBehaviour {
    /// <summary>
    /// Reference layout size. GetResolutionMatrix divides the screen size by these, so OnGUI
    /// rectangles are written in 800 by 1280 units.
    /// </summary>
    private const float NATIVE_WIDTH = 800;
    private const float NATIVE_HEIGHT = 1280;

    public float kirik_basamak_yukseklik = 0.55f;
    /// <summary>
    /// Vertical gap between stacked steps. It is used for the starting rows and when placing a new
    /// step above an existing one.
    /// </summary>
    public float saglam_basamak_yukseklik = 0.7f;
	public GameObject merdiven;
    public GameObject merdiven2;
    public adam adaminDibi;
    public HavaDurumuYeni havaDurumuTAP;
    public bool lifeBarAzal;
    public HavaDurumu havaDurumu;
    public bool merdiven1Bool;
    public bool merdiven2Bool;
    public bool destroy;
    public static bool levelDownBool;
    public static bool levelUpBool;
    /// <summary>
    /// Starts at y -70, above the top of the 800 by 1280 layout, so the label stays out of view
    /// until OnGUI tweens it down to y 270.
    /// </summary>
    LTRect levelRect = new LTRect(256f, -70f, 400f, 150f);
    /// <summary>
    /// Tap-mode distance factor. Each press moves every step by merdivenHizi times this, so with
    /// merdivenHizi 108 a press moves steps 0.7 units, one gap, as a pass adds one step a side.
    /// </summary>
    float kaymaHizi = .7f / 108f;
    public GameObject ilkBasamak;
    public GameObject sonBasamak;
    public static bool hareketeBasla;
    public static bool swipeBool;
    public static bool firstTouch;

    /// <summary>
    /// Select the play mode. Update, the continuous movers and oyunaYenidenBasla all branch on
    /// them.
    /// </summary>
    public static bool tapButton;
    public static bool swipeButton;

    /// <summary>
    /// kirikGeldi and saglamKoy are shared by both ladders' spawn code, so a broken step spawned on
    /// one side also counts down the solid steps forced on the other.
    /// </summary>
    public bool kirikGeldi = false;
    public bool sol_adim = true;
    public bool sag_adim = true;
    public int saglamKoy = 0;
    public GUISkin skin;
    public GUISkin skin2;
    public TAPTOSTART baslaa;
    /// <summary>
    /// The spawn code indexes this with 0 for a solid step and with 1 after a broken roll.
    /// </summary>
    public GameObject[] eklenecekBasamakTurleri = new GameObject[3];
    /// <summary>
    /// Static speed. It is set to 10 in continuous mode, where it means units per second, and to
    /// 108 in tap mode, where kaymaHizi scales it per press.
    /// </summary>
    public static float merdivenHizi;
    public Manager manager;
    /// <summary>
    /// Flips on every tap, so the player's facing alternates between 0 and 180 degrees whichever
    /// arrow was pressed.
    /// </summary>
    public bool sagSOL = false;
    public static bool barBitti;
    public TAPSCORESAY tapScoreCubukcusu;
    public AudioClip ziplamaSes;
    int tikSay;

    /// <summary>
    /// Life bar width, drawn as the x scale of the object tagged "bar". Update keeps it at or below
    /// 2.15 and treats 0.01 or less as empty.
    /// </summary>
    public float barScale = 1;
    /// <summary>
    /// x position of the object tagged "kafatasi" on the bar. Update clamps it to the range -1.25
    /// to 2.4.
    /// </summary>
    public float barSkullScale = 0.6f;

    public float barScaleDecrease = 0.01f;
    public float barSkullScaleDecrease = 0.5f;

    public static float barScalePlus = 0.05f;
    public static float barSkullScalePlus = 0.0845f;

    void Update()
    {
        
        // Nothing moves until one of the baslangictaBekleme routines sets this flag after its
        // short wait.
        if (hareketeBasla)
        {
            // Found by name each frame. The scene must hold an object named "Player", or the
            // accesses below throw.
            GameObject  player = GameObject.Find("Player");

            //------swipe------//
            if (swipeButton)
            {
                // swipeBool flips after each jump. Only Right is accepted while it is true and
                // only Left while it is false, so jumps must alternate sides.
                if (swipeBool == true && Input.GetKeyDown(KeyCode.RightArrow))
                {
                    // The exact match on 2.2 allows a jump only while the player stands on one of
                    // the two ladder columns, not while a tween is carrying it between them.
                    if (Mathf.Abs(player.transform.localPosition.x) == 2.2f && !adam.gameOver)
                    {
                        StartCoroutine(atla(2.2f));
                        audio.PlayOneShot(ziplamaSes);
                        swipeBool = !swipeBool;

                    }
                }
                else if (swipeBool == false && Input.GetKeyDown(KeyCode.LeftArrow))
                {
                    if (Mathf.Abs(player.transform.localPosition.x) == 2.2f && !adam.gameOver)
                    {
                        StartCoroutine(atla(-2.2f));
                        audio.PlayOneShot(ziplamaSes);
                        swipeBool = !swipeBool;
                    }
                }
            }
            //-----------------//

            //-----tap-----//
            if (tapButton)
            {
                // Either arrow counts as one tap. It moves both ladders once, starts the ground,
                // cloud and score animations, and raises the bar.
                if (Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.RightArrow))
                {
                    Manager.tapScoreBool = true;
                    // Started by name. The TAP movers end after a single pass, so each tap moves
                    // the steps exactly once.
                    StartCoroutine("solMerdivenKayTAP");
                    StartCoroutine("sagMerdivenKayTAP");
                    StartCoroutine(adaminDibi.zeminAnimTAP());
                    StartCoroutine (havaDurumuTAP.bulutKaydirAnim ());
                    StartCoroutine (tapScoreCubukcusu.skorKaydirAnim ());
                    StartCoroutine (tapScoreCubukcusu.skorOlusTAP ());
                    audio.PlayOneShot(ziplamaSes);
                    // Needs an object named "Zemin(Clone)" in the scene, or the position check
                    // throws.
                    GameObject zemin = GameObject.Find("Zemin(Clone)");
                    if (zemin.transform.localPosition.y == 3f)
                    {
                        StopCoroutine(adaminDibi.zeminAnimTAP());
                    }

                    if (GameObject.FindWithTag("bulutTAP").transform.localPosition.y == 3f)
                    {
                        StopCoroutine(havaDurumuTAP.bulutKaydirAnim());
                    }

                    // No stick is left after a run ends until this press spawns one.
                    GameObject skorCubugu = GameObject.FindWithTag("skorCubugu");
                    if (skorCubugu != null && skorCubugu.transform.localPosition.y == 2f)
                    {
                        StopCoroutine(tapScoreCubukcusu.skorKaydirAnim());
                    }
                    
                    // With the default values a tap adds 0.05, and the key branch and the drain
                    // block below each take 0.01, so a tapping frame nets about +0.03 of width.
                    barScale += barScalePlus;
                    barSkullScale += barSkullScalePlus;

                    GameObject bar = GameObject.FindGameObjectWithTag("bar");
                    GameObject kafatasi = GameObject.FindGameObjectWithTag("kafatasi");
                    // The marker moves to the raised value at once, before the key branches below
                    // redraw it.
                    kafatasi.transform.localPosition = new Vector3(barSkullScale, 0f, -0.1f);
                    
                    // Facing alternates with each tap, regardless of which arrow was pressed.
                    if (sagSOL == true)
                    {
                        GameObject player1 = GameObject.Find("Player");
                        player1.transform.localEulerAngles = new Vector3(0, 180, 0);
                        sagSOL = !sagSOL;
                    }
                    else if (sagSOL == false)
                    {
                        GameObject player2 = GameObject.Find("Player");
                        player2.transform.localEulerAngles = new Vector3(0, 0, 0);
                        sagSOL = !sagSOL;
                    }
                }
                // Snaps the player straight onto the left column with no tween, then draws the bar
                // at the value from before this frame's deduction.
                if (Input.GetKeyDown(KeyCode.LeftArrow) && !adam.gameOver)
                {
                    player.transform.localPosition = new Vector3(-2.2f, player.transform.localPosition.y, player.transform.localPosition.z);
                    GameObject bar = GameObject.FindGameObjectWithTag("bar");
                    GameObject kafatasi = GameObject.FindGameObjectWithTag("kafatasi");
                    // The y scale is taken from this object's transform, not from the bar's own.
                    bar.transform.localScale = new Vector3(barScale, transform.localScale.y, .1f);
                    kafatasi.transform.localPosition = new Vector3(barSkullScale, 0f, -0.1f);

                    barScale -= barScaleDecrease;
                    barSkullScale -= barSkullScaleDecrease;
                }
                else if (Input.GetKeyDown(KeyCode.RightArrow) && !adam.gameOver)
                {
                    player.transform.localPosition = new Vector3(2.2f, player.transform.localPosition.y, player.transform.localPosition.z);
                    GameObject bar = GameObject.FindGameObjectWithTag("bar");
                    GameObject kafatasi = GameObject.FindGameObjectWithTag("kafatasi");
                    bar.transform.localScale = new Vector3(barScale, transform.localScale.y, .1f);
                    kafatasi.transform.localPosition = new Vector3(barSkullScale, 0f, -0.1f);
                    barScale -= barScaleDecrease;
                    barSkullScale -= barSkullScaleDecrease;
                }
                // Drain step. It takes barScaleDecrease off the stored width and draws the bar one
                // decrease narrower than that. Example: with barScale 1.0 it stores 0.99 and draws
                // 0.98.
                if (!Input.GetKeyDown(KeyCode.LeftArrow) || !Input.GetKeyDown(KeyCode.RightArrow))
                {
                    GameObject bar = GameObject.FindGameObjectWithTag("bar");
                    GameObject kafatasi = GameObject.FindGameObjectWithTag("kafatasi");
                    barScale -= barScaleDecrease;
                    barSkullScale -= barSkullScaleDecrease;
                    bar.transform.localScale = new Vector3(barScale - barScaleDecrease, transform.localScale.y, .1f);
                    kafatasi.transform.localPosition = new Vector3(barSkullScale, 0f, -0.1f);
                }
                // Caps the width: a value of 2.16 or more is set back to 2.15.
                if (barScale >= 2.16f)
                {
                    barScale = 2.15f;
                }
                else if (barScale <= 0.01f)
                {
                    // Once the width reaches 0.01 or less, adaminDibi.gravityThings is called on
                    // each such frame. With the default drain of 0.01 and no taps, a bar of 1.0
                    // gets there after about 99 frames.
                    adaminDibi.gravityThings();
                }

                // Keeps the marker inside -1.25 to 2.4. A value past either limit by 0.01 or more
                // is set just inside it.
                if (barSkullScale >= 2.41f)
                {
                    barSkullScale = 2.4f;
                }
                else if (barSkullScale <= -1.26f)
                {
                    barSkullScale = -1.25f;
                }
            }
            //--------------//

            if (lifeBarAzal)
            {
                
            }
        }
	}

    /// <summary>
    /// Continuous-mode start. It sets speed 10 and places four solid steps per side at y 7, 7.7,
    /// 8.4 and 9.1 with the default gap of 0.7. Clouds begin three seconds later through
    /// bulutOlusturmaSuresi.
    /// </summary>
    public void oyunaBasla(){
        merdivenHizi = 10;
        for (int a = 0; a < 4; a++)
        {
            GameObject source = (GameObject)Instantiate(merdiven,
                                       new Vector3(-2.2f, 7f + saglam_basamak_yukseklik * a, 0),
                                       transform.rotation);
            source.tag = "sol_basamak";
        }
        for (int a = 0; a < 4; a++)
        {
            GameObject source = (GameObject)Instantiate(merdiven,
                                       new Vector3(2.2f, 7f + saglam_basamak_yukseklik * a, 0),
                                       transform.rotation);
            source.tag = "sag_basamak";
        }

        // Started by name so that merdiveniDurdur can stop them by the same names.
        StartCoroutine("solMerdivenKay");
        StartCoroutine("sagMerdivenKay");
        StartCoroutine("bulutOlusturmaSuresi");
    }

    /// <summary>
    /// Tap-mode start. It places eleven solid steps per side, from y -0.737 up to -0.737 + 10 × 0.7
    /// = 6.263, so the ladders are filled at once. The two TAP calls then apply one move pass, the
    /// same as a tap.
    /// </summary>
    public void oyunaBaslaTAP()
    {
        merdivenHizi = 108;
        for (int a = 0; a < 11; a++)
        {
            GameObject source = (GameObject)Instantiate(merdiven,
                                       new Vector3(-2.2f, -0.737f + saglam_basamak_yukseklik * a, 0),
                                       transform.rotation);
            source.tag = "sol_basamak";
        }
        for (int a = 0; a < 11; a++)
        {
            GameObject source = (GameObject)Instantiate(merdiven,
                                       new Vector3(2.2f, -0.737f + saglam_basamak_yukseklik * a, 0),
                                       transform.rotation);
            source.tag = "sag_basamak";
        }

        StartCoroutine("solMerdivenKayTAP");
        StartCoroutine("sagMerdivenKayTAP");
    }

    /// <summary>
    /// Resets the scene for another round. It removes every step, cloud, meteor and tap cloud by
    /// tag, and returns the player, its physics, its animator flags and the ground to their start
    /// values.
    /// </summary>
    public void oyunaYenidenBasla()
    {
        SkorEkrani.oyunBitti = SkorEkrani.skorT.None;
        
        GameObject bas = GameObject.Find("Basla");
        bas.transform.localPosition = new Vector3(1.03f, -0.35f, -0.1f);

        GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
        GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");
        GameObject[] bulutlar = GameObject.FindGameObjectsWithTag("Bulut");
        GameObject[] meteorlar = GameObject.FindGameObjectsWithTag("Meteor");
        GameObject[] bulutlarTAP = GameObject.FindGameObjectsWithTag("bulutTAP");

        // Destroy takes effect at the end of the frame, so a tag search later in the same frame
        // still returns these objects.
        foreach (GameObject basamak in sagBasamaklar)
        {
            Destroy(basamak);
        }

        foreach (GameObject basamak in solBasamaklar)
        {
            Destroy(basamak);
        }

        foreach (GameObject bulut in bulutlar)
        {
            Destroy(bulut);
        }

        foreach (GameObject meteor in meteorlar)
        {
            Destroy(meteor);
        }

        foreach (GameObject bulut in bulutlarTAP)
        {
            Destroy(bulut);
        }

        GameObject player = GameObject.Find("Player");

        player.transform.localPosition = new Vector3(-2.2f, -3.4f, -0.1f);
        // Zero gravity and velocity keep the player at the start position instead of falling.
        player.GetComponent<Rigidbody2D>().gravityScale = 0f;
        player.GetComponent<Rigidbody2D>().velocity = new Vector2(0f, 0f);
        Animator ani = player.GetComponent<Animator>();
        ani.speed = 1;
        // Animator flags are set per mode. The tap pair puts the character back in its live tap
        // state.
        if (tapButton)
        {
            ani.SetBool("tapVersion", true);
            ani.SetBool("isDead", false);
        }
        if (swipeButton)
        {
            ani.SetBool("tirmanmayaBasla", false);
        }
        adam.zeminDurdur = false;
        GameObject zemin = GameObject.Find("Zemin(Clone)");
        zemin.transform.localPosition = new Vector3(-2.749331f, -6.716659f, 0f);
    }

    /// <summary>
    /// One move pass of the left ladder per call. Every step moves 0.7 units toward y -8, the last
    /// step in the search result may spawn a new one above it, and steps at -8 are destroyed. The
    /// loop ends after the first pass.
    /// </summary>
    IEnumerator solMerdivenKayTAP()
    {
        while (true)
        {
            
            GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");

            int basamakSayisi = solBasamaklar.Length;
            int say = 1;
            int random = 0;
            foreach (GameObject basamak in solBasamaklar)
            {
                {
                        basamak.transform.localPosition = Vector3.MoveTowards(basamak.transform.localPosition, new Vector3(basamak.transform.localPosition.x, -8f, basamak.transform.localPosition.z), merdivenHizi * kaymaHizi);

                        // Only the last element of the tag search is tested, so each pass adds at
                        // most one new step per side.
                        if (say == basamakSayisi)
                        {
                            // A new step is placed once this step is at or below 7.5, one gap
                            // higher. Example: at 7.4 with a gap of 0.7, the new step goes to 8.1.
                            if (basamak.transform.localPosition.y <= 7.5f)
                            {
                                // After a broken step, saglamKoy counts down spawns that are
                                // forced solid. When it reaches 0, kirikGeldi clears and that same
                                // spawn rolls again.
                                if (saglamKoy > 0)
                                {
                                    saglamKoy--;
                                    random = 0;
                                }

                                if (saglamKoy == 0)
                                {
                                    kirikGeldi = false;
                                }

                                if (!kirikGeldi)
                                {
                                    // The integer Random.Range excludes its upper bound, so this
                                    // gives 0 or 1: a half chance of choosing index 1.
                                    random = UnityEngine.Random.Range(0, 2);
                                    if (random == 1)
                                    {
                                        kirikGeldi = true;
                                        // Range(4, 5) always yields 4. The next spawns bring it to
                                        // 3, 2 and 1 as forced solid steps, and the spawn that
                                        // brings it to 0 rolls again. Right-side spawns count the
                                        // same counter down too.
                                        saglamKoy = UnityEngine.Random.Range(4, 5);
                                    }
                                }
                                GameObject cubeSpawn = (GameObject)Instantiate(eklenecekBasamakTurleri[random],
                                    new Vector3(-2.2f, basamak.transform.localPosition.y + saglam_basamak_yukseklik, 0),
                                    transform.rotation);

                                cubeSpawn.tag = "sol_basamak";
                            }
                        }

                        // MoveTowards stops exactly at -8, so a step that reaches the target is
                        // removed in that same pass.
                        if (basamak.transform.localPosition.y <= -8f)
                        {
                            Destroy(basamak);
                        }
                        say++;
                }
                
                
            }
            // Ends after one pass, so without another tap the steps stay where they are.
            yield break;
        }
    }

    /// <summary>
    /// Right-side counterpart of solMerdivenKayTAP. It shares saglamKoy and kirikGeldi with the
    /// left side and differs only in the forced-solid count.
    /// </summary>
    IEnumerator sagMerdivenKayTAP()
    {
        while (true)
        {
            
            GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
            int basamakSayisi = sagBasamaklar.Length;
            int say = 1;
            int random = 0;
            foreach (GameObject basamak in sagBasamaklar)
            {

                    basamak.transform.localPosition = Vector3.MoveTowards(basamak.transform.localPosition, new Vector3(basamak.transform.localPosition.x, -8f, basamak.transform.localPosition.z), merdivenHizi * kaymaHizi);

                    if (say == basamakSayisi)
                    {
                        if (basamak.transform.localPosition.y <= 7.5f)
                        {
                            if (saglamKoy > 0)
                            {
                                saglamKoy--;
                                random = 0;
                            }

                            if (saglamKoy == 0)
                            {
                                kirikGeldi = false;
                            }

                            if (!kirikGeldi)
                            {
                                random = UnityEngine.Random.Range(0, 2);
                                if (random == 1)
                                {
                                    kirikGeldi = true;
                                    // Gives 2, 3 or 4 because the upper bound is excluded. That
                                    // leaves 1 to 3 forced solid spawns before the next roll: with
                                    // 2, one spawn brings it to 1 and the next reaches 0 and
                                    // rolls.
                                    saglamKoy = UnityEngine.Random.Range(2, 5);
                                }
                            }
                            GameObject cubeSpawn = (GameObject)Instantiate(eklenecekBasamakTurleri[random],
                                new Vector3(2.2f, basamak.transform.localPosition.y + saglam_basamak_yukseklik, 0),
                                transform.rotation);

                            cubeSpawn.tag = "sag_basamak";
                        }
                    }

                    if (basamak.transform.localPosition.y <= -8f)
                    {
                        Destroy(basamak);
                    }
                    say++;
            
            }
            
            yield break;
        }
    }

    /// <summary>
    /// Continuous left-ladder mover. Each frame it moves the steps toward -8 by merdivenHizi ×
    /// Time.deltaTime, which is 10 units per second at speed 10, using the same spawn and destroy
    /// rules as the tap version.
    /// </summary>
    IEnumerator solMerdivenKay()
    {
        while (true)
        {
            GameObject[] solBasamaklar = GameObject.FindGameObjectsWithTag("sol_basamak");
                int basamakSayisi = solBasamaklar.Length;
                int say = 1;
                int random = 0;
                foreach (GameObject basamak in solBasamaklar)
                {

                        basamak.transform.localPosition = Vector3.MoveTowards(basamak.transform.localPosition, new Vector3(basamak.transform.localPosition.x, -8f, basamak.transform.localPosition.z), merdivenHizi * Time.deltaTime);

                        if (say == basamakSayisi)
                        {
                            if (basamak.transform.localPosition.y <= 7.5f)
                            {
                                if (saglamKoy > 0)
                                {
                                    saglamKoy--;
                                    random = 0;
                                }

                                if (saglamKoy == 0)
                                {
                                    kirikGeldi = false;
                                }

                                if (!kirikGeldi)
                                {
                                    random = UnityEngine.Random.Range(0, 2);
                                    if (random == 1)
                                    {
                                        kirikGeldi = true;
                                        saglamKoy = UnityEngine.Random.Range(4, 5);
                                    }
                                }
                                GameObject cubeSpawn = (GameObject)Instantiate(eklenecekBasamakTurleri[random],
                                    new Vector3(-2.2f, basamak.transform.localPosition.y + saglam_basamak_yukseklik, 0),
                                    transform.rotation);

                                cubeSpawn.tag = "sol_basamak";
                            }
                        }

                        if (basamak.transform.localPosition.y <= -8f)
                        {
                            Destroy(basamak);
                        }
                        say++;
                    
                }
            
            

            // In swipe mode it waits one frame and repeats. In tap mode it ends after one pass.
            if (swipeButton)
            {
                yield return null;
            }
            if (tapButton)
            {
                yield break;
            }
        }
    }

    /// <summary>
    /// Right-side continuous mover. It matches solMerdivenKay except for the 2 to 4 forced-solid
    /// count.
    /// </summary>
    IEnumerator sagMerdivenKay()
    {
        while (true)
        {

            GameObject[] sagBasamaklar = GameObject.FindGameObjectsWithTag("sag_basamak");
                int basamakSayisi = sagBasamaklar.Length;
                int say = 1;
                int random = 0;
                foreach (GameObject basamak in sagBasamaklar)
                {

                        basamak.transform.localPosition = Vector3.MoveTowards(basamak.transform.localPosition, new Vector3(basamak.transform.localPosition.x, -8f, basamak.transform.localPosition.z), merdivenHizi * Time.deltaTime);

                        if (say == basamakSayisi)
                        {
                            if (basamak.transform.localPosition.y <= 7.5f)
                            {
                                if (saglamKoy > 0)
                                {
                                    saglamKoy--;
                                    random = 0;
                                }

                                if (saglamKoy == 0)
                                {
                                    kirikGeldi = false;
                                }

                                if (!kirikGeldi)
                                {
                                    random = UnityEngine.Random.Range(0, 2);
                                    if (random == 1)
                                    {
                                        kirikGeldi = true;
                                        saglamKoy = UnityEngine.Random.Range(2, 5);
                                    }
                                }
                                GameObject cubeSpawn = (GameObject)Instantiate(eklenecekBasamakTurleri[random],
                                    new Vector3(2.2f, basamak.transform.localPosition.y + saglam_basamak_yukseklik, 0),
                                    transform.rotation);

                                cubeSpawn.tag = "sag_basamak";
                            }
                        }

                        if (basamak.transform.localPosition.y <= -8f)
                        {
                            Destroy(basamak);
                        }
                        say++;
                    
                }
            
            

            if (swipeButton)
            {
                yield return null;
            }
            if (tapButton)
            {
                yield break;
            }
        }
    }

    /// <summary>
    /// Starts a 0.1 s LeanTween move of the player to x = pozisyon with a cubic ease-out. On the
    /// frame of the call the player still stands at ±2.2, so the check below fails and the routine
    /// ends after starting one tween.
    /// </summary>
    IEnumerator atla(float pozisyon)
    {
        GameObject player = GameObject.Find("Player");
        Hashtable optional = new Hashtable();
        optional.Add("ease", LeanTweenType.easeOutCubic);

        while (true)
        {
            LeanTween.moveLocalX(player, pozisyon, 0.1f, optional);

            if (Mathf.Abs(player.transform.localPosition.x) < 2.2f)
            {
                yield return null;
            }
            else
            {
                yield break;
            }
        }
    }

    /// <summary>
    /// Swipe-mode start gate. After 0.01 seconds it enables Update and makes Right the first
    /// accepted jump.
    /// </summary>
    public IEnumerator baslangictaBekleme()
    {
        yield return new WaitForSeconds(0.01f);
        hareketeBasla = true;
        swipeBool = true;
    }

    /// <summary>
    /// Tap-mode start gate. After 0.01 seconds it enables Update and raises the first-touch,
    /// tap-score and bar-drain flags together.
    /// </summary>
    public IEnumerator baslangictaBekleme2()
    {
        yield return new WaitForSeconds(0.01f);
        hareketeBasla = true;
        firstTouch = true;
        adam.tapScoreStart = true;
        lifeBarAzal = true;
    }

    /// <summary>
    /// Cloud creation starts three seconds after the continuous ladders begin moving.
    /// </summary>
    IEnumerator bulutOlusturmaSuresi()
    {
        yield return new WaitForSeconds(3);
        StartCoroutine(havaDurumu.bulutOlusturmayaBasla());
    }

    /// <summary>
    /// Stops the continuous movers and the cloud timer by the string names they were started under
    /// in oyunaBasla.
    /// </summary>
    public void merdiveniDurdur()
    {
        StopCoroutine("sagMerdivenKay");
        StopCoroutine("solMerdivenKay");
        StopCoroutine("bulutOlusturmaSuresi");
    }

    //Level GUI Functions
    public void OnGUI()
    {
        GUI.skin = skin;
        // Every rectangle below is scaled from the 800 by 1280 layout to the actual screen.
        GUI.matrix = GetResolutionMatrix();

        Hashtable optional = new Hashtable();

        // The label is drawn on every GUI call while a level change is pending, and the easing is
        // only added in that case.
        if (adam.levelUp != adam.levelUpText.None)
        {
            GUI.skin = skin2;
            GUI.Label(levelRect.rect, "Level " + adam.Level.ToString());
            optional.Add("ease", LeanTweenType.easeOutQuad);
        }

        // levelDownBool is a one-shot trigger cleared at once. The 0.3 s tween to y 270 therefore
        // starts once per request, even though OnGUI runs several times a frame.
        if (adam.levelUp == adam.levelUpText.Down && levelDownBool == true)
        {
            // Slide in level up text
            LeanTween.move(levelRect, new Vector3(256, 270f), 0.3f, optional);
            levelDownBool = false;
        }

        // Slides the label back to y -70. When the tween ends, LeanTween calls clearLevelUpFlag by
        // name on this object, which sets levelUp to None and stops the label from being drawn.
        if (adam.levelUp == adam.levelUpText.Up && levelUpBool == true)
        {
            // Slide out level up text and set flag to none...
            optional.Add("onCompleteTarget", gameObject);
            optional.Add("onComplete", "clearLevelUpFlag");
            LeanTween.move(levelRect, new Vector3(256, -70f), 0.3f, optional);
            levelUpBool = false;

        }

    }

    // Function to get current resolution matrix.
    Matrix4x4 GetResolutionMatrix()
    {

        Vector3 position = Vector3.zero;
        Quaternion q = Quaternion.identity;


        // The constants are floats, so this is float division. Example: a 1600 by 2560 screen
        // gives a 2 by 2 scale, and the label rect (256, 270, 400, 150) is drawn at (512, 540)
        // with size 800 by 300.
        float rx = Screen.width / NATIVE_WIDTH;
        float rY = Screen.height / NATIVE_HEIGHT;

        return Matrix4x4.TRS(position, q, new Vector3(rx, rY, 1));
    }

    /// <summary>
    /// Reached only through the slide-out tween's onComplete in OnGUI.
    /// </summary>
    void clearLevelUpFlag()
    {
        adam.levelUp = adam.levelUpText.None;
    }

    

}
