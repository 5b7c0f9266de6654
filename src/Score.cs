/*
 * Counts frames in Punkte until Died sets isDied. After death, the count goes into ScoreText, and
 * about two seconds later it is drawn centered with the coin.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Score : MonoBehaviour
{
		public string ScoreText = "0";
	 public GUIStyle style;
	 public int Punkte ;
	 public Texture2D 	Coin;
	 public int grosse = 10;
	public void Start ()
	{
		style.normal.textColor = Color.white;
	}
	public bool isDied = false;
	public 	 float timer = 0;
	
	public void OnGUI ()
	{
		if(isDied)
		{	
			if (timer > 0) {
			   GUI.Label(new Rect (Screen.width / 2 + 50,Screen.height / 2.55f,250,150), ScoreText, style);
      		   GUI.DrawTexture(new Rect(Screen.width / 2 - 200, Screen.height / 3.5f, 250, 150), Coin);}   
			
		}
	}
	
	public void Update ()
	{

		if(!isDied){
			Punkte=Punkte+1;
		}
		else
		{
			// ScoreText is set only after death, so it holds the final count.
			ScoreText=""+Punkte;
			// Starts a new coroutine every frame. The first to finish makes timer positive.
			StartCoroutine(Starttimer());
		}
		
	}
	
	public void Died ()
	{
		isDied = true;
		
	}
	
	public IEnumerator Starttimer ()
	{
		yield return new WaitForSeconds(2); 
		timer+=1;
	}
}
