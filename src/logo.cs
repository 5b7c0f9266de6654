/*
 * Loads the hauptmenu scene about five seconds after start. Update starts another waiting
 * coroutine every frame.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class logo : MonoBehaviour
{
	public void Start ()
	{
		
	}
	
	public void Update ()
	{
		StartCoroutine(Los());
	}
	
	public IEnumerator Los ()
	{
		yield return new WaitForSeconds(5); 
		Application.LoadLevel("hauptmenu");
	}
	
	
}
