using System;
using UnityEngine;

[Serializable]
public class timerScript : MonoBehaviour {
	
	public bool clockIsPaused;
	public float startTime;
	public float timeRemaining;
	public float percent;
	
	public Texture2D clockBG;
	public Texture2D clockFG;
	public float clockFGMaxWidth;
	public Texture2D rightSide;
	public Texture2D leftSide;
	public Texture2D back;
	public Texture2D blocker;
	public Texture2D shiny;
	public Texture2D finished;
	// Use this for initialization
	void Awake () {
		
		// An end time 30 seconds into play; resetTimer and TitleScript move it to 30 seconds from
		// their own call.
		startTime = 30;
		clockFGMaxWidth = clockFG.width;
	}
	
	// Update is called once per frame
	void Update () {
		if(!clockIsPaused)
			DoCountDown();
	}
    public void OnGUI () {
		int x = 100;
		int y = 50;
		int width = 64;
		int height = 64;
		int halfWidth = (int)(width*.5f);
		int halfHeight = (int)(height*.5f);
		// Below half remaining, the left half is rotated and then hidden under the blocker to draw
		// the shrinking sweep.
		var halfway = percent < 50;
		Rect r = new Rect(x, y, width, height);
		// Maps percent to degrees: 25 percent remaining gives a 90 degree rotation.
		float rotation = (percent/100) * 360;
		Vector2 pivot = new Vector2( x + halfWidth, y + halfHeight );
		Matrix4x4 matrixBackup = GUI.matrix;
		GUI.DrawTexture(r, back);
			if (halfway){
			GUIUtility.RotateAroundPivot(-rotation-180, pivot);
			GUI.DrawTexture(r, leftSide);
			// Restores the matrix so later textures draw unrotated.
			GUI.matrix = matrixBackup;
			GUI.DrawTexture(r, blocker);
		}
		else{
			GUIUtility.RotateAroundPivot(-rotation, pivot);
	        GUI.DrawTexture(r, rightSide);
	        GUI.matrix = matrixBackup;
			GUI.DrawTexture(r, leftSide);
       	}       
	}
    
    public void DoCountDown() {
    	//store the time remaining
    	timeRemaining = startTime - Time.time;
    	// Percent of the 30 seconds that the clock is set to: 15 seconds left gives 50 percent.
    	percent = (timeRemaining/30)*100;
    	ShowTime();
    	
    
    	if(timeRemaining >= 0) {
    		// in this block, the subtraction result was a positive number
    		// more time remains on the clock
    
    		
    	} else {
    		// in this block, the subtraction result was negative
    		// there must be 0 seconds remaining
    		timeRemaining = 0;
    		// turn off the clock
    		clockIsPaused = true;
    		// Leaves timeRemaining at the full start value after the clock stops, overriding the
    		// zero above.
    		timeRemaining = startTime;
    		
    	TimeIsUp();
    	}

    }

	public void PauseClock(){
		clockIsPaused = true;
	}
	public void UnpauseClock(){
		clockIsPaused = false;
	}


	public void ShowTime() {
		int minutes;
		int seconds;
		string countdownText = null;
	
		//calculate how many full seconds remain
		minutes = (int) timeRemaining/60; //force minute calculation
		// The cast binds before division: 75.9 seconds becomes 75, shown as 1:15.
		seconds = (int) timeRemaining%60;
	
		// convert minutes to string and store it in the clock string
		countdownText = minutes.ToString() + ":" ;
		countdownText += seconds.ToString("D2"); //convert seconds to string
	
		// show the result in the output text field
		guiText.text = countdownText;
	}

	public void resetTimer()
	{
		Debug.Log("in reset ");
		startTime = Time.time + 30;
	}

	public void TimeIsUp() {
		Debug.Log("Time is Up!");

		// Running out of time loads the win screen, not the game-over screen.
		Application.LoadLevel("winner");
	}
}
