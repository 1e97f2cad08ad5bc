/*
 * Opens a fixed store product page through Application.OpenURL when this object's collider is
 * clicked or tapped.
 */
using UnityEngine;

public class onClickAmazon : MonoBehaviour {

	public const string STORE_ADDRESS = "http://www.amazon.com/Ropeman/dp/B00RGUH974/ref=sr_1_1?s=mobile-apps&ie=UTF8&qid=1424272547&sr=1-1&keywords=Ropeman";
	
	private void OnMouseDown()
	{
		Application.OpenURL(STORE_ADDRESS);
	}
}
