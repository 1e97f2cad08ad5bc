/*
 * Jitters a camera transform around the position it held when enabled while the static shake timer
 * is positive, then puts it back.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour {


	/// <summary>
	/// Transform of the camera to shake. Grabs the gameObject's transform
	/// if null.
	/// </summary>
	public Transform camTransform;
	
	/// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;

	
	Vector3 originalPos;
	
	public static float shake = 0;
	public adam Player;
	
	void Awake()
	{
		if (camTransform == null)
		{
            camTransform = GetComponent(typeof(Transform)) as Transform;
		}
	}
	
	public void OnEnable()
	{
		originalPos = camTransform.localPosition;
	}
	
	void Update()
	{
        // For example, shake = 0.5 with decreaseFactor 1 gives half a second of jitter, and each
        // frame offsets the camera by up to shakeAmount in any direction.
        if (shake > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;
            shake -= Time.deltaTime * decreaseFactor;
        }

        else
        {
            shake = 0.0f;
            camTransform.localPosition = originalPos;
        }
	}
}
