/*
 * Same click-to-open pattern as onClickAmazon, pointing at a different fixed store page.
 */
using UnityEngine;

public class onClickAppStore : MonoBehaviour {

	public const string STORE_ADDRESS = "https://itunes.apple.com/app/ropeman/id925343387?mt=8";
	
	
	private void OnMouseDown()
	{
		Application.OpenURL(STORE_ADDRESS);
	}
}
