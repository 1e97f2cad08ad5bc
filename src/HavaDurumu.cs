/*
 * Spawns falling obstacles at a marker object named HavaTahminleri, which sweeps sideways, and
 * picks clouds, satellites or meteors by the player's score. The static bulutOlusturmaBool drives
 * both halves: while it is true, Update keeps the marker sweeping and bulutOlusturmayaBasla, which
 * this class never starts itself, spawns on a timer. Once it is false, the coroutine ends after
 * its next spawn and Update strips physics from everything tagged Bulut.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HavaDurumu : MonoBehaviour {

    public adam Adam;

    public GameObject[] bulutlar = new GameObject[4];
    public GameObject[] meteor = new GameObject[4];
    public GameObject[] uydular = new GameObject[4];

    public static bool bulutOlusturmaBool;

    /// <summary>
    /// Seconds between spawns; the real gap is this plus one frame, because each spawn also yields
    /// once before the next wait.
    /// </summary>
    public float beklemeSuresi = 1.5f;
    public static float gravityScaleRandom = 0.7f;

    public void Update()
    {
        if (bulutOlusturmaBool)
        {
            GameObject havaTahmini = GameObject.Find("HavaTahminleri");

            // Both checks test the same condition, so at x = ±3.5 both sweeps start: the one aimed
            // at the current side stops at once and the other carries the marker across.
            // MoveTowards lands exactly on its target, which lets the exact comparison match.
            if (Mathf.Abs(havaTahmini.transform.localPosition.x) == 3.5f)
            {
                StartCoroutine(kay(3.5f));
            }
            if (Mathf.Abs(havaTahmini.transform.localPosition.x) == 3.5f)
            {
                StartCoroutine(kay(-3.5f));
            }
        }
        else if (!bulutOlusturmaBool)
        {
            // Without a Rigidbody2D the obstacles stay where they are instead of falling.
            GameObject[] bulutSil = GameObject.FindGameObjectsWithTag("Bulut");
            foreach (GameObject silme in bulutSil)
            {
                Destroy(silme.GetComponent("Rigidbody2D"));
            }
        }
    }
    /// <summary>
    /// Steps the marker toward x = pozisyon at 3 units per second and ends once |x| reaches 3.5; a
    /// full 7-unit crossing takes about 2.3 seconds.
    /// </summary>
    IEnumerator kay(float pozisyon)
    {

        GameObject havaTahmini = GameObject.Find("HavaTahminleri");
        for (; ; )
        {
            havaTahmini.transform.localPosition = Vector3.MoveTowards(havaTahmini.transform.localPosition, new Vector3(pozisyon, havaTahmini.transform.localPosition.y, havaTahmini.transform.localPosition.z), 3 * Time.deltaTime);
            if (Mathf.Abs(havaTahmini.transform.localPosition.x) < 3.5)
            {
                yield return null;
            }
            else
                yield break;

        }
    }

    public IEnumerator bulutOlusturmayaBasla()
    {
        for (; ; )
        {
            yield return new WaitForSeconds(beklemeSuresi);

            GameObject havaTahmini = GameObject.Find("HavaTahminleri");
            // The int overload excludes the upper bound, so the index runs from 0 to 3.
            int random = Random.Range(0, 4);

           

            // Both bounds are equal, so the gravity scale is always 0.05.
            gravityScaleRandom = Random.Range(0.05f, 0.05f);

            // The bands are tested in order, so a score of 30 gives a cloud, 31 to 60 a satellite
            // and 61 or more a meteor.
            if (adam.Score <= 30)
            {
                GameObject bulut1 = (GameObject)Instantiate(bulutlar[random], new Vector3(havaTahmini.transform.localPosition.x, havaTahmini.transform.localPosition.y, 0.01f), transform.rotation);               
                bulut1.rigidbody2D.mass = Merdiven.merdivenHizi;
                bulut1.rigidbody2D.gravityScale = gravityScaleRandom;
                // Only the first object found with the Bulut tag is checked, so at most one
                // obstacle below y = -9 is removed per spawn.
                if (GameObject.FindWithTag("Bulut").transform.localPosition.y <= -9f)
                {
                    Destroy(GameObject.FindWithTag("Bulut"));
                }

                if (bulutOlusturmaBool)
                {
                    yield return true;
                }
                else
                    yield break;
            }
            else if (adam.Score >= 30 && adam.Score <= 60)
            {
                GameObject uydular1 = (GameObject)Instantiate(uydular[random], new Vector3(havaTahmini.transform.localPosition.x, havaTahmini.transform.localPosition.y, 0.01f), transform.rotation);   
                uydular1.rigidbody2D.mass = Merdiven.merdivenHizi;
                uydular1.rigidbody2D.gravityScale = gravityScaleRandom;
                if (GameObject.FindWithTag("Bulut").transform.localPosition.y <= -9f)
                {
                    Destroy(GameObject.FindWithTag("Bulut"));
                }

                if (bulutOlusturmaBool)
                {
                    yield return true;
                }
                else
                    yield break;
            }
            else if (adam.Score >= 60 && adam.Score <= 9999999999999)
            {
                GameObject meteor1 = (GameObject)Instantiate(meteor[random], new Vector3(havaTahmini.transform.localPosition.x, havaTahmini.transform.localPosition.y, 0.01f), transform.rotation);
                meteor1.rigidbody2D.mass = Merdiven.merdivenHizi;
                meteor1.rigidbody2D.gravityScale = gravityScaleRandom;
                if (GameObject.FindWithTag("Bulut").transform.localPosition.y <= -9f)
                {
                    Destroy(GameObject.FindWithTag("Bulut"));
                }

                if (bulutOlusturmaBool)
                {
                    yield return true;
                }
                else
                    yield break;
            }        
        }
    }
}
