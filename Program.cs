// The start, the host's part: builds the three scenes in code, fields set as an inspector would, and runs
// the stand-in from "logo". Pictures and sounds are blank placeholders.
using UnityEngine;

public static class Program
{
	public static void Main ()
	{
		// Each entry maps a scene name to a builder that creates that scene's objects when it is
		// called.
		Application.scenes["logo"] = () => Picture("Logo").AddComponent<logo>();
		Application.scenes["hauptmenu"] = () => {
			Picture("Hauptmenu");
			// The play object also gets an AudioSource whose clip is named "click".
			Sound(At("Play", 0, -2).AddComponent<play>().gameObject, "click");
		};
		Application.scenes["spiel"] = () => {
			var player = At("Spieler", 0, 0);
			var spieler = player.AddComponent<Spieler>();
			player.AddComponent<Rigidbody2D>();
			player.AddComponent<BoxCollider2D>();
			player.AddComponent<AudioSource>();
			var wall = At("Wall", 0, -1);
			// The wall sits one unit below the player's start and is 40 units wide and 1 unit
			// high.
			wall.AddComponent<BoxCollider2D>().size = new Vector2(40, 1);
			spieler.wall = wall.transform;
			spieler.gameover = At("Game over", 0, 2).transform;
			spieler.VoiceClip = new AudioClip { name = "voice" };
			var score = At("Score", 0, 0).AddComponent<Punkte>();
			score.Coin = new Texture2D(64, 64) { name = "coin" };
			score.style = new GUIStyle();
			var again = At("Again", 0, -2);
			Sound(again.AddComponent<play>().gameObject, "click");
			At("Play again", 0, 0).AddComponent<playagain>().button = again.transform;
			var spawner = At("Spawner", 10, 0).AddComponent<SpawnController>();
			spawner.spawnPoint = spawner.transform;
			// Tag and components are added to the prefab after Prefab has removed it from the
			// scene list, so they are set on the object the spawner holds.
			spawner.spawnable = Prefab("Gegner");
			spawner.spawnable.tag = "Gegner";
			spawner.spawnable.AddComponent<Gegner>();
			spawner.spawnable.AddComponent<BoxCollider2D>();
			At("Stars_G", 12, 3);
			// The Star prefab gets a Stars component, and its transform is handed to Hintergrund.
			At("Hintergrund", 0, 0).AddComponent<Hintergrund>().Stars = Prefab("Star").AddComponent<Stars>().transform;
		};
		// Run is called only after all three scene builders are registered.
		Application.Run("logo");
	}

	static GameObject At (string name, float x, float y)
	{
		var g = new GameObject(name);
		// Every object made here lies at z = 0.
		g.transform.position = new Vector3(x, y, 0);
		return g;
	}

	// A prefab is kept out of the scene: not found, not run, only copied.
	static GameObject Prefab (string name)
	{
		var g = new GameObject(name);
		Application.objects.Remove(g);
		return g;
	}

	static GameObject Picture (string name)
	{
		var g = At(name, 0, 0);
		// Each picture has a blank 1024 by 1024 texture named after the object.
		g.AddComponent<GUITexture>().texture = new Texture2D(1024, 1024) { name = name };
		g.AddComponent<Middle>();
		return g;
	}

	static void Sound (GameObject g, string clip) { g.AddComponent<AudioSource>().clip = new AudioClip { name = clip }; }
}
