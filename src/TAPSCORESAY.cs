/*
 * Spawns and scrolls score-bar objects for tap mode. skorOlusTAP waits 0.1 s, then instantiates
 * one of the two skorTAP prefabs at y -1.7. skorKaydirAnim moves every object tagged "skorCubugu"
 * one step toward y -15 and destroys any at or below y -4.
 */
using UnityEngine;
using System.Collections;

public class TAPSCORESAY : MonoBehaviour 
{

	public GameObject[] skorTAP = new GameObject[2];
	private float skorCubuguYukseklik = 1.2f;
	
	private float skorCubuguY = 5f;
	
	private int random=2;

	public IEnumerator skorOlusTAP()
	{
		// The loop body runs exactly once, with i = 0.
		for(int i=0;i<=0;i++)
		{
			yield return new WaitForSeconds(.1f);
			// The integer overload of Random.Range excludes its upper bound, so the index is 0 or
			// 1.
			int random2 = Random.Range(0,2);
			GameObject skorCubuklari = (GameObject)Instantiate(skorTAP[random2], new Vector3(0f,0.5f-(skorCubuguYukseklik+1f),0.01f), transform.rotation);
			random++;
			if(random==5)
				random=2;
		}
		
		
	}
	
	/// <summary>
	/// Each call moves the bars only one step, because the coroutine ends at once. Calling it every
	/// frame gives a speed of merdivenHizi/2 units per second.
	/// </summary>
	public IEnumerator skorKaydirAnim()
	{
		GameObject[] skorCubuklari = GameObject.FindGameObjectsWithTag("skorCubugu");
		
		foreach(GameObject skor in skorCubuklari)
		{
			skor.transform.localPosition = Vector3.MoveTowards(skor.transform.localPosition, new Vector3(skor.transform.localPosition.x,-15f,skor.transform.localPosition.z),Merdiven.merdivenHizi/2*Time.deltaTime);
			if(skor.transform.localPosition.y <= -4f)
			{
				Destroy(skor);
			}
		}

		yield break;
	}
	
	public void skorOlusturTAP()
	{
		GameObject look = GameObject.Find("skorCubugu");
		for(int i=0;i<0;i++)
		{
			GameObject skorCubuklari = (GameObject)Instantiate(skorTAP[0], new Vector3(0f,0.4f+skorCubuguYukseklik*i,0f), transform.rotation);
		}
	}
}
