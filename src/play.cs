/*
 * On click, loads the spiel scene and plays the attached audio.
 */
using System;
using UnityEngine;

[Serializable]
public class play : MonoBehaviour
{
	public void OnMouseDown ()
	{
		Application.LoadLevel("spiel");
		audio.Play();
	}
}
