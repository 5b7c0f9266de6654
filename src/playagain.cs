/*
 * Hides button at start. When Again runs as a coroutine, it shows button again three seconds
 * later.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class playagain : MonoBehaviour
{
	public Transform button;
	
	public void Start ()
	{
		button.active = false;
	}

	
	public void OnMouseDown ()
	{
		
	}
	
	public IEnumerator Again ()
	{
		yield return new WaitForSeconds(3); 
		button.active = true;
	}
	
}
