/*
 * Once yeriDegistir has moved the prompt into view and set tapBool, waits for the left or right
 * arrow key. It then moves the prompt aside and starts the run through Merdiven according to
 * whichever control mode is set.
 */
using UnityEngine;

public class TAPTOSTART : MonoBehaviour {

    public adam bizimAdam;
    public Merdiven merd;

    public GameObject tapObject;
    public HavaDurumu havaDurumu;

    

    public static bool tapBool;
    
    void Start()
    {
        tapBool = false;
    }
    void Update()
    {

        if (tapBool)
        {
            if (Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.RightArrow))
            {
                adam.ilkDokunus = false;
                tapObject.transform.localPosition = new Vector3(7.7f, -0.35f, -0.1f);
                
					if (Merdiven.swipeButton)
					{
						merd.oyunaBasla();
						StartCoroutine(merd.baslangictaBekleme());
						
					}
					
					if (Merdiven.tapButton)
					{
						StartCoroutine(merd.baslangictaBekleme2());
					}
					
                    
                
                
                
                // Clearing tapBool makes the start happen only once per yeriDegistir call.
                tapBool = false;
            }
        }
    }
    public void yeriDegistir()
    {
        tapObject.transform.localPosition = new Vector3(1.03f, -0.35f, -0.1f);
        tapBool = true;
    }

}
