/*
 * Counts frames as a score until Tod sets isDied. Each GUI pass draws the count and the coin at
 * their fixed spots. After death, a larger centered copy is also drawn once timer is positive.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Punkte : MonoBehaviour
{
	public 	 Texture2D Coin;
	public string ScoreText = "0";
	 public GUIStyle style;
	 public int Ticks;
	 public int grosse = 10;
	public void Start ()
	{
		style.normal.textColor = Color.white;
	}
	
	public void OnGUI ()
	{
		GUI.Label(new Rect (130,21,grosse,grosse), ScoreText,style);
		
      	GUI.DrawTexture(new Rect(-30, -40, grosse, grosse), Coin);

		if(isDied)
		{	
			if (timer > 0) {
			    GUI.Label(new Rect (Screen.width / 2 + 50,Screen.height / 2.55f,250,150), ScoreText, style);
      		    GUI.DrawTexture(new Rect(Screen.width / 2 - 200, Screen.height / 3.5f, 250, 150), Coin);}
		}
		
	}
	
	public bool isDied = false;
	public 	 float timer = 0;
	public void Update ()
	{
		if(!isDied)
		{
			// Adds one per frame, so the score grows faster at higher frame rates.
			Ticks = Ticks+1;
			ScoreText = ""+Ticks;
	    }
		else
		{
			ScoreText = ""+Ticks;
			// Starts a new coroutine every frame after death. The first to finish lifts timer
			// above zero, about two seconds after death.
			StartCoroutine(Starttimer());
		}
		
	}
	
	public void Tod ()
	{
		isDied = true;
		
	}
	
	public IEnumerator Starttimer ()
	{
		yield return new WaitForSeconds(2); 
		timer+=1;
	}
}
