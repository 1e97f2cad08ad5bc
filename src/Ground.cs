/*
 * Sits on the ground object but does nothing each frame and ignores every trigger contact.
 */
using UnityEngine;

public class Ground : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}

   
    void OnTriggerEnter2D(Collider2D basamak)
    {
    }

}
