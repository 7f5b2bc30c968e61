/*
 * Moves the object to a random whole-number x from 1 to 7, waits two seconds, then toggles its
 * height between 5 and 0; stomp starts the next stompWait.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class stompL : MonoBehaviour {
	public int counter = 2;
	void Start() {
		StartCoroutine(stompWait());
	}
	void Update(){}
	public 	IEnumerator stompWait()
	{
		var column = UnityEngine.Random.Range(1, 8);
		Vector3 pos = transform.position;
		pos.x = column;
		transform.position = pos;
		yield return new WaitForSeconds(2);
		stomp();
		counter++;
		
	}
	
	public void stomp() 
	{
		Vector3 pos = transform.position;
		// With counter starting at 2, the first stomp lifts the object to 5.
		if (counter % 2==0)
		{
			pos.y = 5;
		}
		else
		{
			pos.y = 0;
		}
		transform.position = pos;
		StartCoroutine(stompWait());
	}
}
