/*
 * Same click-to-open pattern as onClickAmazon, pointing at a different fixed store page.
 */
using UnityEngine;

public class onClickPlayStore : MonoBehaviour {

	public const string STORE_ADDRESS = "https://play.google.com/store/apps/details?id=com.drasatra.Ropeman";
	
	
	private void OnMouseDown()
	{
		Application.OpenURL(STORE_ADDRESS);
	}
}
