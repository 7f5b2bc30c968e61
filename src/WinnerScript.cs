/*
 * Plays the first audio clip on start and shows two buttons: Play Again goes to the title scene
 * and Credits opens the credits scene.
 */
using System;
using UnityEngine;

[Serializable]
public class WinnerScript : MonoBehaviour {
	public GUISkin customSkin;
	public int buttonW = 100;
	public int buttonH = 50;
	public float halfScreenW;
	public float halfButtonW;
	public AudioClip[] audioClips;
	
	void Start()
	{
		audio.PlayOneShot(audioClips[0]);
		halfScreenW = Screen.width / 2;
		halfButtonW = buttonW / 2;
	}
	
	void OnGUI()
	{
		GUI.skin = customSkin;
		// On an 800-pixel screen, 400 - 50 - 60 puts Play Again at x 290.
		if (GUI.Button(new Rect(halfScreenW - halfButtonW - 60, 460, buttonW, buttonH), "Play Again!!")) {
			Application.LoadLevel("title");
		}
		if (GUI.Button(new Rect(halfScreenW - halfButtonW + 400, 360, buttonW, buttonH), "Credits!")) {
			Application.LoadLevel("credits");
		}
	}
}
