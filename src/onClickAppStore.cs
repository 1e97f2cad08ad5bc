/*
 * Same click-to-open pattern as onClickAmazon, pointing at a different fixed store page.
 */
using UnityEngine;

public class onClickAppStore : MonoBehaviour {
	
	
	private void OnMouseDown()
	{
		Application.OpenURL("https://itunes.apple.com/app/ropeman/id925343387?mt=8");
	}
}
