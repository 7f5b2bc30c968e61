/*
 * Bobs the object once a second between heights 0.1 and 0.25: crawlWait waits, then calls crawl,
 * which starts the next crawlWait.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class crawlL : MonoBehaviour {
	public int counter = 2;
	void Start() {
		StartCoroutine(crawlWait());
	}
	void Update(){}
	public 	IEnumerator crawlWait() 
	{
				yield return new WaitForSeconds(1);
				crawl();
				counter++;
	}
	
	public void crawl() 
	{
		Vector3 pos = transform.position;
		// counter rises only after each move, so starting at 2 the first move goes to 0.1.
		if(counter % 2 == 0)
		{
			pos.y = 0.1f;
		}
		else
		{
			pos.y = 0.25f;
		}
		transform.position = pos;
		StartCoroutine(crawlWait());
	}

}
