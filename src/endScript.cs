/*
 * Shows two buttons: Credits loads the credits scene and Play Again loads the game scene directly.
 */
using System;
using UnityEngine;

[Serializable]
public class endScript : MonoBehaviour {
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
		if (GUI.Button(new Rect(halfScreenW - halfButtonW - 60, 460, buttonW, buttonH), "Credits")) {
			Application.LoadLevel("credits");
		}
		// Offsets of +100 and -60 from the same centered base put Play Again 160 pixels right of
		// Credits.
		if (GUI.Button(new Rect(halfScreenW - halfButtonW + buttonW, 460, buttonW, buttonH), "Play Again!!")) {
			Application.LoadLevel("game");
		}
	}
}
