/*
 * Same click-to-open pattern as onClickAmazon, pointing at a different fixed store page.
 */
using UnityEngine;

public class onClickPlayStore : MonoBehaviour {
	
	
	private void OnMouseDown()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.drasatra.Ropeman");
	}
}
