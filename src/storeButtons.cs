/*
 * Draws three image-only immediate-mode buttons on every OnGUI pass, each styled by the gpButton,
 * apButton and amButton styles taken from the assigned skin.
 */
using UnityEngine;

public class storeButtons : MonoBehaviour {
	
	public GUISkin skin;
	
	
	private void OnGUI()
	{
		// The skin is assigned before the buttons so they draw with it in this pass.
		GUI.skin = skin;
		if(GUI.Button(new Rect(2.21f,1.58f,291,102),string.Empty,skin.GetStyle("gpButton")))
		{
			Application.OpenURL(onClickPlayStore.STORE_ADDRESS);
		}
		
		if(GUI.Button(new Rect(2.21f,0.49f,291,94),string.Empty,skin.GetStyle("apButton")))
		{
			Application.OpenURL(onClickAppStore.STORE_ADDRESS);
		}
		
		if(GUI.Button(new Rect(2.21f,-0.56f,291,98),string.Empty,skin.GetStyle("amButton")))
		{
			Application.OpenURL(onClickAmazon.STORE_ADDRESS);
		}
	}
}
