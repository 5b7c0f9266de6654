/*
 * Moves the object left 0.13 units each frame, then destroys it six seconds after it starts.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Gegner : MonoBehaviour
{
	public void Update ()
	{
		transform.Translate(-0.13f,0,0);
	}
	
	public IEnumerator Start ()
	{

		yield return new WaitForSeconds(6); 
		Destroy(gameObject);
			
	}
}
