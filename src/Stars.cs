/*
 * Scrolls the object left 0.08 units each frame and destroys it nineteen seconds after it starts.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Stars : MonoBehaviour
{
	public void Update ()
	{
		transform.Translate(-0.08f, 0, 0);
	}
	
	public IEnumerator Start ()
	{

		yield return new WaitForSeconds(19); 
		Destroy(gameObject);
			
	}
	
}
