/*
 * Places a copy of Stars at the Stars_G object's position every five seconds. canRespawn is false
 * while a coroutine waits, so Update starts only one at a time.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Hintergrund : MonoBehaviour
{
	public Transform Stars;
	public bool canRespawn = true;
	
	public void Update ()
	{
		if(canRespawn == true){
			StartCoroutine(SpawnObjects());
		}
	}
	
	public IEnumerator SpawnObjects ()
	{
		canRespawn = false;
		yield return new WaitForSeconds(5);
		Instantiate(Stars, GameObject.Find("Stars_G").transform.position, Quaternion.identity);
		canRespawn = true;
	}
}
