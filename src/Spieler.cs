/*
 * Jumps on space by clearing velocity and adding jumpforce. Touching a Gegner-tagged object ends
 * the round: it blocks jumping, hides wall, shows gameover, messages Score and Play again, and
 * plays VoiceClip.
 */
using System;
using UnityEngine;

[Serializable]
public class Spieler : MonoBehaviour
{
	public Transform gameover;

	public Vector2 jumpforce = new Vector2(0,500);
	
	public bool tod;
	
	public Transform wall;
	
	public AudioClip VoiceClip;
	
	public void Start ()
	{
		gameover.active = false;
	}
	public void Update ()
	{
		if(Input.GetKeyDown("space") && !tod  )
		{
			// Clearing velocity first makes each jump the same strength, whatever the current fall
			// speed.
			rigidbody2D.velocity = Vector2.zero;
			rigidbody2D.AddForce(jumpforce);
			
		}
		//IF AKtiv
		
		if(gameover.active){
			}
	}
		
	
	
	//IF Kollision mit gegner=tod
	public void OnCollisionEnter2D (Collision2D hit)
	{
		if( hit.gameObject.tag == "Gegner")
		{
			tod = true;
			wall.active = false;
			gameover.active = true;
			GameObject.Find("Score").SendMessage("Tod");
			GameObject.Find("Play again").SendMessage("Again");
			
			audio.PlayOneShot (VoiceClip);
		}
		
	}
}
