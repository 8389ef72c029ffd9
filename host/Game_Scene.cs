/*
 * Runs the game's camera and world components without the engine. It builds the scene objects and
 * links them, then steps frames by calling Start, Update and OnGUI through SendMessage. It answers
 * one text command per input line. Each command sets the static Input or GUI state and runs one or
 * more frames. It then replies with everything drawn in the last OnGUI pass and the camera
 * position, plus the whole map after "map". Input and clicks are cleared after every frame, so
 * each lasts one frame only.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;

// Plays Unity's part for the one game scene: builds it as the scene file would, runs its frames
// and turns the commands of standard input into clicks, drags and keys.
public class Game_Scene {

	public Camera_Move Camera_Move;
	public Load_World Load_World;
	public bool Ended;
	/// <summary>
	/// Objects that have already had Start; a fresh set comes with each new scene.
	/// </summary>
	HashSet<GameObject> Started = new HashSet<GameObject> ();

	public static void Main (string[] args) {
		// The player number is args[0]; width and height are read from args[1] and args[2] only
		// when more than two arguments are given, else 1280 by 720.
		Game_Scene Scene = new Game_Scene (int.Parse (args[0]), args.Length > 2 ? int.Parse (args[1]) : 1280, args.Length > 2 ? int.Parse (args[2]) : 720);
		string Line;
		while (!Scene.Ended && (Line = Console.ReadLine ()) != null) {
			if (Line.Trim () != "") { Console.Write (Scene.Do (Line)); }
		}
	}

	public Game_Scene (int player, int width, int height) {
		// The scene list and the Application flags are static, so each new scene must reset them
		// before building.
		GameObject.Scene.Clear ();
		Screen.width = width;
		Screen.height = height;
		Application.quitRequested = false;
		Application.loadedLevelName = null;

		GameObject Main_Camera = new GameObject ("Main Camera");
		// Centres the camera over the 24 by 24 map: column and row 11.5 at 0.17 units a tile, with
		// rows running to negative y.
		Main_Camera.transform.position = new Vector3 (11.5f * 0.17f, 11.5f * -0.17f, -10f);
		Main_Camera.AddComponent<Camera> ();
		Camera_Move = Main_Camera.AddComponent<Camera_Move> ();
		GameObject World = new GameObject ("World");
		Load_World = World.AddComponent<Load_World> ();
		Load_World.player = player;
		Load_World.Camera_Move = Camera_Move;
		Camera_Move.Load_World = Load_World;
		// These prefabs are never added to the scene, so they get no frames or clicks; only their
		// Instantiate clones do.
		Load_World.Terrain_Tile = Prefab ("Terrain_Tile");
		Load_World.Shade_Tile = Prefab ("Country_Shade");
		// Every Texture2D field gets a blank texture named after the field, so a drawn texture
		// prints as "texture" plus that field name.
		foreach (FieldInfo Field in typeof (Camera_Move).GetFields ()) {
			if (Field.FieldType == typeof (Texture2D)) { Field.SetValue (Camera_Move, new Texture2D { name = Field.Name }); }
		}
		GameObject.Scene.Add (Main_Camera);
		GameObject.Scene.Add (World);
	}

	GameObject Prefab (string name) {
		GameObject Tile = new GameObject (name);
		Tile.AddComponent<Country_Tile> ();
		return Tile;
	}

	//Start before an object's first Update, then Update on every live object, then OnGUI
	public void Frame () {
		GameObject[] Objects = GameObject.Scene.ToArray ();
		foreach (GameObject g in Objects) {
			// Add returns false for objects already started, so Start runs once per object across
			// all frames.
			if (Started.Add (g)) { g.SendMessage ("Start"); }
		}
		foreach (GameObject g in Objects) {
			// Skips objects removed by an earlier Update in this same frame.
			if (GameObject.Scene.Contains (g)) { g.SendMessage ("Update"); }
		}
		// Output then holds only this frame's drawing.
		GUI.Drawn.Clear ();
		// A fresh snapshot, so objects instantiated during Update also draw this frame.
		foreach (GameObject g in GameObject.Scene.ToArray ()) {
			if (GameObject.Scene.Contains (g)) { g.SendMessage ("OnGUI"); }
		}
		Input.keyDown = null;
		GUI.Click = null;
		Ended = Application.quitRequested || Application.loadedLevelName != null;
	}

	//The front-most live tile at a map place, as Unity's raycast would find it
	public Country_Tile Tile_At (int col, int row) {
		Country_Tile Front = null;
		// Lowest z is nearest the camera, so a shade at -0.1 wins over terrain at 0; on equal z
		// the earlier object in scene order is kept.
		foreach (GameObject g in GameObject.Scene) {
			Country_Tile Tile = g.GetComponent<Country_Tile> ();
			Vector3 p = g.transform.position;
			if (Tile != null && Mathf.RoundToInt (p.x / 0.17f) == col && Mathf.RoundToInt (p.y / -0.17f) == row
				&& (Front == null || p.z < Front.transform.position.z)) {
				Front = Tile;
			}
		}
		return Front;
	}

	public string Do (string Line) {
		string[] w = Line.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (w[0] == "tile") {
			Country_Tile Tile = Tile_At (int.Parse (w[1]), int.Parse (w[2]));
			if (Tile != null) { Tile.gameObject.SendMessage ("OnMouseDown"); }
		}
		if (w[0] == "click") { GUI.Click = new Vector3 (float.Parse (w[1]), float.Parse (w[2]), 0); }
		if (w[0] == "key") { Input.keyDown = w[1]; }
		if (w[0] == "drag") {
			// Two frames: the first sees the button held at screen centre, the second sees the
			// mouse moved by the given amounts.
			Input.leftButton = true;
			Input.mousePosition = new Vector3 (Screen.width / 2, Screen.height / 2, 0);
			Frame ();
			Input.mousePosition += new Vector3 (float.Parse (w[1]), float.Parse (w[2]), 0);
		}
		Frame ();
		Input.leftButton = false;

		StringBuilder Out = new StringBuilder ();
		foreach (string Drawn in GUI.Drawn) { Out.AppendLine (Drawn); }
		Vector3 Place = Camera_Move.transform.position;
		Out.AppendLine ("camera " + Place.x + " " + Place.y);
		if (w[0] == "map") {
			//Once the redraw that was asked for is done
			while (Camera_Move.Renderer_ || Camera_Move.Renderer_2) { Frame (); }
			for (int row = 0; row < Load_World.World_Length; row++) {
				for (int col = 0; col < Load_World.World_Length; col++) {
					// Each cell is three characters wide: 1 to 9 is the owning nation's shade, 10
					// to 19 is unowned terrain as 10 plus its digit, e.g. grass shows 14.
					Out.Append (Tile_At (col, row).Country_Number.ToString ().PadLeft (3));
				}
				Out.AppendLine ();
			}
		}
		if (Application.quitRequested) { Out.AppendLine ("quit"); }
		if (Application.loadedLevelName != null) { Out.AppendLine ("scene " + Application.loadedLevelName); }
		return Out.ToString ();
	}
}
