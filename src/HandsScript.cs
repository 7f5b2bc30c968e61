/*
 * Counts trigger hits on the player: books are destroyed and tallied, legL hits play a sound and
 * cost one of three health, and Update shows both counts. Five books load winner, zero health
 * loads end, each after one second.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class HandsScript : MonoBehaviour {
	public GUIText hitCount;
	public int numHits;
	public int bestScore;
	public int lastBest;
	public bool velocityWasStored;
	public Vector3 storedVelocity;
	public AudioClip[] audioClips;
	public GUIText health;
	public int healthHits = 3;
	public bool hasLost;
	void Start () {
		audio.PlayOneShot(audioClips[0]);
	}
	void Update ()
	{
	hitCount.text = "Books :" + numHits.ToString();
	health.text = "Owies " + healthHits.ToString();
		
	}
    /// <summary>
    /// Returning IEnumerator makes Unity run this as a coroutine, so the one-second waits delay the
    /// scene loads.
    /// </summary>
    public 	IEnumerator OnTriggerEnter2D (Collider2D col) {
		if( col.gameObject.CompareTag("book"))
		{
		numHits++;
			Destroy(col.gameObject);
			if(numHits == 5)
			{
				yield return new WaitForSeconds(1);
				Application.LoadLevel("winner");
				
			}
		}
		if( col.gameObject.CompareTag("legL"))
		{
			audio.PlayOneShot(audioClips[1]);
			healthHits--;
			if(healthHits == 0)
			{
				hasLost = true;
				yield return new WaitForSeconds(1);
				Application.LoadLevel("end");
			}
		}
	}
}
