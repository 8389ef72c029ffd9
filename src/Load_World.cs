/*
 * Holds the 24 by 24 map as two digit strings, terrain and owner. It also holds per-nation figures
 * in fields named after each nation, which Get and Set read and write by reflection. Start places
 * one terrain tile per digit and one shade per owned digit. Update plays a turn whenever Next_Turn
 * is set: ten years pass, each nation's production becomes settlers or military, AI nations claim
 * land, and events fire by year. War and AIWar move military and land. After every war, and after
 * a turn that changed the map, Rerender and the camera's Renderer_ are raised to redraw the
 * shades; Mirror then refreshes the player's figures.
 */
using UnityEngine;

public class Load_World : MonoBehaviour {

	//The world: the map, the nations and the rules of a turn and of war

	public Camera_Move Camera_Move;
	public GameObject Terrain_Tile;
	public GameObject Shade_Tile;

	// One digit a tile, row by row: 0 Desert, 1 Desert Mountains, 2 Fertile Plains, 3 Forest,
	// 4 Grass, 5 Mountain Range, 6 Snow, 7 Snowy Mountain, 8 Ice, 9 Water.
	public string World_Terrain =
		"888888888888888888888888" +
		"988866666666666886666889" +
		"996677666666669996666899" +
		"999677663333669996666999" +
		"999999753333333999669999" +
		"999999533333333399999999" +
		"999999534443333999999999" +
		"999999524444433999999999" +
		"999999522444433999999999" +
		"994999922144339999999999" +
		"999999920044433999999999" +
		"999999900149992999999999" +
		"999999901599339999999999" +
		"999999995239999999999999" +
		"999999999333999999999999" +
		"999999999993343339999999" +
		"999999999953333349999999" +
		"999999999953333324999999" +
		"999999999951433249999999" +
		"999999999950442499999999" +
		"999999999995444999999999" +
		"999999999995449999999999" +
		"999999999997699999999999" +
		"999999999999999999999999";
	// One digit a tile: 0 unowned, 1 to 9 its owner.
	public string World_Countries =
		"000000000000000000000000" +
		"000000000000000000000000" +
		"009900000000000000880000" +
		"000000000000000000000000" +
		"000000000000000000000000" +
		"000000000000000000000000" +
		"000000000000055000000000" +
		"000000001110000000000000" +
		"000000000110000000000000" +
		"001000000044000000000000" +
		"000000000000000000000000" +
		"000000000000000000000000" +
		"000000000200770000000000" +
		"000000002220000000000000" +
		"000000000270000000000000" +
		"000000000000000000000000" +
		"000000000030000060000000" +
		"000000000030000066000000" +
		"000000000033000000000000" +
		"000000000030000000000000" +
		"000000000000000000000000" +
		"000000000000000000000000" +
		"000000000000000000000000" +
		"000000000000000000000000";
	/// <summary>
	/// Tiles per row and number of rows; both map strings hold 24 × 24 = 576 digits.
	/// </summary>
	public int World_Length = 24;
	public int player;
	public int year = 1500;

	// The player's own figures, mirrored for the top bar
	public int Production;
	public int Colonize;
	public int Military;

	/// <summary>
	/// For each nation 1 to 9: Military, Pro_America (land value, recomputed every turn), Europe
	/// (added to Pro_America to give production) and Colonize_ (settlers).
	/// </summary>
	public int TrentonVille_Military = 30;
	public int TrentonVille_Pro_America;
	public int TrentonVille_Europe;
	public int TrentonVille_Colonize_ = 2;
	public int Aztec_Military = 30;
	public int Aztec_Pro_America;
	public int Aztec_Europe;
	public int Aztec_Colonize_ = 2;
	public int Inca_Military = 30;
	public int Inca_Pro_America;
	public int Inca_Europe;
	public int Inca_Colonize_ = 2;
	public int Britain_Military = 20;
	public int Britain_Pro_America;
	public int Britain_Europe = 10;
	public int Britain_Colonize_ = 2;
	public int France_Military = 20;
	public int France_Pro_America;
	public int France_Europe = 10;
	public int France_Colonize_ = 2;
	public int Portugal_Military = 20;
	public int Portugal_Pro_America;
	public int Portugal_Europe = 10;
	public int Portugal_Colonize_ = 2;
	public int Spain_Military = 20;
	public int Spain_Pro_America;
	public int Spain_Europe = 10;
	public int Spain_Colonize_ = 2;
	public int Denmark_Military = 20;
	public int Denmark_Pro_America;
	public int Denmark_Europe = 10;
	public int Denmark_Colonize_ = 2;
	public int Russia_Military = 20;
	public int Russia_Pro_America;
	public int Russia_Europe = 10;
	public int Russia_Colonize_ = 2;

	public int Selected_Production;	// 0 nothing, 1 settlers, 2 swords
	public int EventNumber;
	public bool ShowEvent;
	public string WarText = "";
	public string WarName = "";
	public int WarVictor;
	public int WarLose;
	public bool Next_Turn;
	public bool Rerender;

	// By nation number; without spaces they begin the nation's field names
	string[] Nations = {"", "Trenton Ville", "Aztec", "Inca", "Britain", "France", "Portugal", "Spain", "Denmark", "Russia"};
	// By terrain digit
	int[] Values = {2, 2, 4, 5, 3, 2, 1, 1, 0, 0};
	// By EventNumber
	int[] Event_Years = {0, 1520, 1530, 1550, 1560, 1680, 1700, 1600};

	void Start () {
		for (int i = 0; i < World_Terrain.Length; i++) {
			// Terrain tiles carry 10 plus the terrain digit, so they never clash with nation
			// numbers 1 to 9.
			Place (Instantiate (Terrain_Tile), i, 10 + Digit (World_Terrain, i), 0f);
		}
		Render_Countries ();
		for (int n = 1; n < 10; n++) {
			Set (n, "_Pro_America", Pro_America (n));
		}
		Mirror ();
	}

	void Update () {

		if (Next_Turn) {
			Next_Turn = false;
			year += 10;
			string Old_World = World_Countries;
			for (int n = 1; n < 10; n++) {
				// A nation with no tile left gets nothing this turn.
				if (World_Countries.Contains (n.ToString ())) {
					Set (n, "_Pro_America", Pro_America (n));
					// Worked example: Spain's three forest tiles give 15, plus Spain_Europe 10,
					// making 25; settlers then add 25 / 10 = 2, swords add 25.
					int Made = Get (n, "_Pro_America") + Get (n, "_Europe");
					if (n == player) {
						if (Selected_Production == 1) { Set (n, "_Colonize_", Get (n, "_Colonize_") + Made / 10); }
						if (Selected_Production == 2) { Set (n, "_Military", Get (n, "_Military") + Made); }
					} else if (Free_Land (n) >= 0) {
						//AI nations settle while they can
						Set (n, "_Colonize_", Get (n, "_Colonize_") + Made / 10);
						// Free_Land is searched again after each claim, since a new tile can open
						// further land; claiming stops when settlers run out or no land touches
						// the nation.
						while (Get (n, "_Colonize_") > 0 && Free_Land (n) >= 0) {
							World_Countries = World_Countries.Remove (Free_Land (n), 1).Insert (Free_Land (n), n.ToString ());
							Set (n, "_Colonize_", Get (n, "_Colonize_") - 1);
						}
					} else {
						// An AI nation with nowhere to settle turns its production into military
						// instead.
						Set (n, "_Military", Get (n, "_Military") + Made);
					}
				}
			}
			// The index k into Event_Years is the event number; a year matching none leaves
			// EventNumber as it was.
			for (int k = 1; k < Event_Years.Length; k++) {
				if (Event_Years[k] == year) {
					EventNumber = k;
					ShowEvent = true;
				}
			}
			Mirror ();
			// Shades are rebuilt only if some tile changed hands.
			if (World_Countries != Old_World) {
				Camera_Move.Renderer_ = true;
				Rerender = true;
			}
		}
	}

	//A shade tile over each owned tile
	public void Render_Countries () {
		Rerender = false;
		for (int i = 0; i < World_Countries.Length; i++) {
			if (Digit (World_Countries, i) > 0) {
				// Shades sit at z -0.1, in front of terrain at 0, and carry the owner's number.
				Place (Instantiate (Shade_Tile), i, Digit (World_Countries, i), -0.1f);
			}
		}
	}

	//The first AI nation that borders one with less than half its military attacks it
	public void AIWar () {
		// Lower-numbered attackers and targets are tried first, and the return after one war means
		// at most one war a call; the player may be a target but never an attacker.
		for (int n = 1; n < 10; n++) {
			if (n != player && World_Countries.Contains (n.ToString ())) {
				for (int t = 1; t < 10; t++) {
					// Worked example: Trenton Ville at 41 may attack Britain at 20, since 40 < 41,
					// but not at 40.
					if (t != n && Get (t, "_Military") * 2 < Get (n, "_Military") && Borders (World_Countries, t, n)) {
						War (t, n);
						return;
					}
				}
			}
		}
	}

	public void War (int target, int attacker) {
		int a = Get (attacker, "_Military");
		int d = Get (target, "_Military");
		WarVictor = target;
		WarLose = attacker;
		// A tie goes to the target.
		if (a > d) {
			WarVictor = attacker;
			WarLose = target;
		}
		// The victor keeps the difference, e.g. 45 against 30 leaves 15.
		Set (WarVictor, "_Military", System.Math.Abs (a - d));
		Set (WarLose, "_Military", 0);
		//The loser's tiles that touch the victor's, as they stood before the war
		string Old_World = World_Countries;
		int Lost = 0;
		for (int i = 0; i < Old_World.Length; i++) {
			// When target and attacker are the same nation, no tiles move, and its military ends
			// at 0.
			if (WarVictor != WarLose && Digit (Old_World, i) == WarLose && Touches (Old_World, i, WarVictor)) {
				World_Countries = World_Countries.Remove (i, 1).Insert (i, WarVictor.ToString ());
				Lost++;
			}
		}
		WarName = Nations[attacker] + " declares war on " + Nations[target];
		WarText = Nations[WarVictor] + " wins. " + Nations[WarLose] + " loses " + Lost + " tiles.";
		Mirror ();
		Camera_Move.Renderer_ = true;
		Rerender = true;
	}

	void Place (GameObject Tile, int i, int Country_Number, float z) {
		// Turns the index into a position: column i % 24, row i / 24, 0.17 units apart, rows
		// downward; e.g. i = 347 is column 11, row 14, at (1.87, -2.38).
		Tile.transform.position = new Vector3 ((i % World_Length) * 0.17f, (i / World_Length) * -0.17f, z);
		Country_Tile Country_Tile = Tile.GetComponent<Country_Tile> ();
		Country_Tile.Country_Number = Country_Number;
		Country_Tile.Camera_Move = Camera_Move;
		Country_Tile.Load_World = this;
	}

	int Digit (string World, int i) {
		// The digit value of character i, so '7' gives 7.
		return World[i] - '0';
	}

	int Pro_America (int n) {
		int Sum = 0;
		for (int i = 0; i < World_Countries.Length; i++) {
			// Values maps a terrain digit to its land value: forest 5, fertile plains 4, grass 3,
			// ice and water 0.
			if (Digit (World_Countries, i) == n) { Sum += Values[Digit (World_Terrain, i)]; }
		}
		return Sum;
	}

	//The lowest unowned claimable tile that touches nation n, or -1
	int Free_Land (int n) {
		for (int i = 0; i < World_Countries.Length; i++) {
			// Ice and water (digits 8 and 9) can't be claimed; the lowest index wins, so AI
			// settling fills in reading order.
			if (Digit (World_Terrain, i) < 8 && Digit (World_Countries, i) == 0 && Touches (World_Countries, i, n)) { return i; }
		}
		return -1;
	}

	bool Touches (string World, int i, int n) {
		// Neighbours are one row up and down (± World_Length) and one index left and right.
		return Digit (World, i - World_Length) == n || Digit (World, i + World_Length) == n
			|| Digit (World, i - 1) == n || Digit (World, i + 1) == n;
	}

	bool Borders (string World, int t, int n) {
		for (int i = 0; i < World.Length; i++) {
			// True as soon as any tile of t touches n.
			if (Digit (World, i) == t && Touches (World, i, n)) { return true; }
		}
		return false;
	}

	void Mirror () {
		Production = Get (player, "_Pro_America") + Get (player, "_Europe");
		Colonize = Get (player, "_Colonize_");
		Military = Get (player, "_Military");
	}

	int Get (int n, string Figure) {
		// The field name is the nation name without spaces plus the figure, e.g. Get (1,
		// "_Military") reads TrentonVille_Military.
		return (int)GetType ().GetField (Nations[n].Replace (" ", "") + Figure).GetValue (this);
	}

	void Set (int n, string Figure, int Value) {
		GetType ().GetField (Nations[n].Replace (" ", "") + Figure).SetValue (this, Value);
	}
}
