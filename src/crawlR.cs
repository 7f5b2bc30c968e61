/*
 * Runs the same one-second bob between 0.1 and 0.25 as crawlL but in opposite phase: with counter
 * starting at 2, the first move goes to 0.25.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class crawlR : MonoBehaviour {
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
		if(counter % 2 != 0)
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
