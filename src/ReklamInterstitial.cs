/*
 * The interstitial ad holder that adam links as intReklam; nothing calls into it.
 */
using UnityEngine;

public class ReklamInterstitial : MonoBehaviour {
}
