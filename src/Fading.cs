/*
 * Full-screen fade on the "FadeInOut" object: BeginFade darkens the screen, ekraniAc clears it
 * again. OnGUI moves the alpha each frame and draws the texture over the screen while it shows.
 */
using UnityEngine;

public class Fading : MonoBehaviour {

	public Texture2D fadeOutTexture;
	public float fadeSpeed = 3f;

	private float alpha = 0f;
	private int fadeDir = -1;

	void OnGUI () {
		alpha = Mathf.Clamp01 (alpha + fadeDir * fadeSpeed * Time.deltaTime);
		if (alpha > 0f) {
			GUI.color = new Color (GUI.color.r, GUI.color.g, GUI.color.b, alpha);
			GUI.DrawTexture (new Rect (0, 0, Screen.width, Screen.height), fadeOutTexture);
		}
	}

	// Fades in to dark.
	public void BeginFade () {
		fadeDir = 1;
	}

	// Fades out to clear.
	public void ekraniAc () {
		fadeDir = -1;
	}
}
