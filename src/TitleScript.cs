using System;
using UnityEngine;

[Serializable]
public class TitleScript : MonoBehaviour {
	public GUISkin customSkin;
	public int buttonW = 100;
	public int buttonH = 50;	
	public float halfScreenW;
	public float halfButtonW;
	public timerScript timer;
	
	void Start()
	{
		// timer is null, and the next line throws, if no timerScript sits on this same object.
		timer = (timerScript) gameObject.GetComponent(typeof(timerScript));
		// Sets an absolute end time 30 seconds from now, replacing the 30 that Awake stored.
		timer.startTime = Time.time + 30;
		
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
	}
	
	void OnGUI()
	{
		GUI.skin = customSkin;
		if (GUI.Button(new Rect(600, 500, buttonW, buttonH), "Instructions")) {
			Application.LoadLevel("Instructions");
		}
		if (GUI.Button(new Rect(300, 500, buttonW, buttonH), "Play Game!")) {
			Application.LoadLevel("game");
		}

	}
}
