/*
 * Draws the instructions screen with Unity's immediate-mode GUI: a text box placed from the half
 * widths computed once in Start, and a Play Game button that loads the game scene.
 */
using System;
using UnityEngine;

[Serializable]
public class InstructionsScript : MonoBehaviour {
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
		// The box's left edge is half the screen width minus 50, so on an 800-pixel screen it sits
		// at 350.
		GUI.Box(new Rect(halfScreenW - halfButtonW , 350, 400, 200), "Opps! Its passing period \n and you just dropped all your books in the hallway. \n You are crawling on the ground trying to pick them up. \n But beware of being stepped on!\n If you get stepped on too many times you will have to\n go to the nurse's office instead of class!");
		if (GUI.Button(new Rect(325, 300, 120, 90), "Play Game")) {
			Application.LoadLevel("game");
		}
      

	}
}
