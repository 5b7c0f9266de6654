using System;
using UnityEngine;

[Serializable]
public class SpawnController : MonoBehaviour
{
	public Transform spawnPoint;
	
	public GameObject spawnable;
	
	
	
	public int spawnZeit = 0;
	
	
	
	/// <summary>
	/// OnGUI may run several times per frame, so a hit clears spawnZeit to spawn only once.
	/// </summary>
	public void OnGUI ()
	{
		
		// Roughly one frame in 500 hits 4, since Update picks a new value in 0 to 499.
		if(spawnZeit == 4){
			spawnZeit = 0;
			Spawn();
		}
		
	}
	
	public void Spawn ()
	{
		Instantiate(spawnable, spawnPoint.position, spawnPoint.rotation);
	}
	
	public void Update ()
	{
			spawnZeit = UnityEngine.Random.Range(0,500);
	}
}
