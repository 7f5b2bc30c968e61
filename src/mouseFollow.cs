/*
 * Each frame sets the object's x to the mouse's screen x divided by 120, so pixel 600 maps to 5.
 */
using System;
using UnityEngine;

[Serializable]
public class mouseFollow : MonoBehaviour {

	public float smooth = 5.0F;
    public float tiltAngle = 60.0F;
	void Start () {
	
	}
	
	void Update () {
	var worldX = Input.mousePosition.x /120;
	Vector3 pos = transform.position;
	pos.x = worldX;
	transform.position = pos;
	}
}
