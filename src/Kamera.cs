/*
 * Draws the Play button only while the main camera is at x = -6 or further left; pressing it eases
 * the camera to x = 0 over one second with LeanTween.
 */
using UnityEngine;
using System.Collections;

public class Kamera : MonoBehaviour {

    public GUISkin skin;
    public Camera mainCam;
    public Merdiven merd;
    public adam adamAnim;
		

    void Start()
    {
        // This moves the inspector-assigned camera before mainCam is replaced by
        // Camera.mainCamera.
        mainCam.transform.position = new Vector3(0f, 0f, -10f);
        mainCam = Camera.mainCamera;

    }
    void Update()
    {
    }

    void OnGUI()
    {
        GUI.skin = skin;
        if (Camera.main.transform.position.x <= -6f && GUI.Button(new Rect(110.16f, 300.11f, 197f, 85f), string.Empty, skin.GetStyle("Play")))
        {
            moveCamera();
        }     
    }
    private void moveCamera()
    {
        Hashtable hash = new Hashtable();
        hash.Add("ease", LeanTweenType.easeOutQuad);
        LeanTween.moveLocalX(mainCam.gameObject, 0f, 1f, hash);


    }
}
