using System;
using UnityEngine;

[Serializable]
public class mouseFollow : MonoBehaviour {

	public float smooth = 5.0F;
    public float tiltAngle = 60.0F;
	void Start () {
	
	}
	
	void Update () {
	float screenW = Screen.width/2;
	// At 120 screen pixels per world unit, a mouse at x 600 puts the object at x 5.
	var tiltAroundZ = Input.mousePosition.x /120;
	Vector3 pos = transform.position;
	pos.x = tiltAroundZ;
	transform.position = pos;
	}
}
