/*
 * Shows one button that returns to the title scene; its x is half the screen width plus 50, so 450
 * on an 800-pixel screen.
 */
using System;
using UnityEngine;

[Serializable]
public class credits : MonoBehaviour {
	public GUISkin customSkin;
	public int buttonW = 100;
	public int buttonH = 50;
	public float halfScreenW;
	public float halfButtonW;

	void Start()
	{
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
	}
	
	void OnGUI()
	{
		GUI.skin = customSkin;
		if (GUI.Button(new Rect(halfScreenW - halfButtonW + buttonW, 460, buttonW, buttonH), "Return to Title!!")) {
			Application.LoadLevel("title");
		}
	}
}
