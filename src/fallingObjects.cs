/*
 * Moves an object down at speed units per second while it grows and drifts left, starting from a
 * 0.1 scale set in Start.
 */
using System;
using UnityEngine;

[Serializable]
public class fallingObjects : MonoBehaviour {
	public int speed;
	public AudioClip[] audioClips;
	
	public float scaleFactor;
	void Start()
	{
		Vector3 scale = transform.localScale;
		scale.x = 0.1f;
		scale.y = 0.1f;
		transform.localScale = scale;
	}
		
	/// <summary>
	/// Every step uses Time.deltaTime, so fall, growth and drift are per second rather than per
	/// frame.
	/// </summary>
	void Update () {
		Vector3 pos = transform.position;
		pos.y = transform.position.y - speed * Time.deltaTime;
		transform.position = pos;
		
		Vector3 scale = transform.localScale;
		// Growth follows speed: at speed 5, each axis gains 0.15 per second.
		scale.x += speed*(.03f)*Time.deltaTime;
		scale.y += speed*(.03f)*Time.deltaTime;
		transform.localScale = scale;
		var driftPercent = UnityEngine.Random.Range(0, 10);
		pos = transform.position;
		// Drifts left at random, by up to 9 percent of the fall speed.
		pos.x = transform.position.x - speed*(driftPercent/100f)*Time.deltaTime;
		transform.position = pos;
	} 
}
