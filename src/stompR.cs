/*
 * Every five seconds, toggles the object's height between 6 and 0 without moving it sideways; with
 * counter starting at 2, the first move goes to 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class stompR : MonoBehaviour {

	
	public int counter = 2;
	void Start() {
		StartCoroutine(stompWait());
	}
	void Update(){}
    public 	IEnumerator stompWait() 
	{
				yield return new WaitForSeconds(5);
				stomp();
				counter++;
		
	}
	
	public void stomp() 
	{
		Vector3 pos = transform.position;
		if (counter % 2 != 0)
		{
			pos.y = 6;
		}
		else
		{
			pos.y = 0;
		}
		transform.position = pos;
		StartCoroutine(stompWait());
	}
}
