/*
 * Spawns cloud clusters for tap mode. When one of three named cloud clones enters this trigger,
 * bulutOlusturTAP creates one cluster at y = 6 and may remove a tagged cloud that has reached y =
 * -15. bulutKaydirAnim moves every object tagged bulutTAP one step toward y = -15.
 */
using UnityEngine;
using System.Collections;

public class HavaDurumuYeni : MonoBehaviour
{
		public GameObject[] bulutlarTAP = new GameObject[4];

		public static bool bulutOlusturmaBoolTAP;
		public static float gravityScaleRandom = 0.7f;
		public static float xPosition;

		void OnTriggerEnter2D (Collider2D bulut)
		{
				if (bulut.name == "bulutKumesi1(Clone)" || bulut.name == "bulutKumesi2(Clone)" || bulut.name == "bulutKumesi3(Clone)") {
						StartCoroutine ("bulutOlusturTAP");
				} 
		}

		public IEnumerator bulutOlusturTAP ()
		{
				// The yield break at the end of the body means each coroutine start runs the loop
				// once, so one trigger entry spawns one cluster.
				while (true) {
						yield return new WaitForSeconds (0.1f);
		
						// The int overload of Random.Range excludes its upper bound, so only
						// prefabs 0, 1 and 2 of bulutlarTAP can be chosen.
						int random = Random.Range (0, 3);
						gravityScaleRandom = Random.Range (0.05f, 0.05f);
						xPosition = Random.Range (-0.8f, -1.8f);
		
						GameObject bulutKumesi = (GameObject)Instantiate (bulutlarTAP [random], new Vector3 (0f + xPosition, 6f, 0.01f), transform.rotation);
		
						if (GameObject.FindGameObjectWithTag ("bulutTAP").transform.localPosition.y == -15f) {
								Destroy (GameObject.FindGameObjectWithTag ("bulutTAP"));
						}
						yield break;
				}
		}

		public IEnumerator bulutKaydirAnim ()
		{
				while (true) {
						GameObject[] bulutKaydir = GameObject.FindGameObjectsWithTag ("bulutTAP");
			
						foreach (GameObject bulut in bulutKaydir) {
								bulut.transform.localPosition = Vector3.MoveTowards (bulut.transform.localPosition, new Vector3 (bulut.transform.localPosition.x, -15f, bulut.transform.localPosition.z), Merdiven.merdivenHizi / 2 * 0.02f);
						}
						yield break;
				}
		}
}
