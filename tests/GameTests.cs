/*
 * Drives the game only through Game_Scene commands and the engine's static state, then checks what
 * was drawn and the world figures. Each test starts a fresh scene as a given player number. Scene,
 * GUI, Input and Application state is static, so tests run one at a time. Expected numbers follow
 * from the starting map strings and nation figures; e.g. Spain, player 7, holds three forest tiles
 * worth 15, plus 10 from Europe.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Through the host's scene at 1280 x 720: Next Turn 1100 650, settlers slot 300 45, swords slot
// 450 45, War 300 620, Claim 100 700, Interesting... 600 530, event choices 500 430 and 500 520.
public class GameTests {

	Game_Scene Scene;
	Load_World World;

	/// <summary>
	/// Runs one frame so every object's Start and first OnGUI have happened before the test acts.
	/// </summary>
	string Start (int player, int width = 1280, int height = 720) {
		Scene = new Game_Scene (player, width, height);
		World = Scene.Load_World;
		return Scene.Do ("frame");
	}

	[Fact]
	public void Start_draws_the_map_the_countries_and_the_top_bar () {
		string Out = Start (7, 1000, 1000);
		// 576 = 24 × 24, one terrain clone per map digit.
		Assert.Equal (576, GameObject.Scene.Count (g => g.name == "Terrain_Tile(Clone)"));
		Assert.Equal (World.World_Countries.Count (c => c != '0'), GameObject.Scene.Count (g => g.name == "Country_Shade(Clone)"));
		Assert.Contains ("label \"1500\"", Out);
		Rect Letterbox = Scene.Camera_Move.GetComponent<Camera> ().rect;
		// On a 1000 by 1000 screen a 16:9 view fills 1000 × 9 / 16 / 1000 = 0.5625 of the height,
		// centred at (1 - 0.5625) / 2 = 0.21875.
		Assert.Equal (0.5625f, Letterbox.height, 3);
		Assert.Equal (0.21875f, Letterbox.y, 3);
		Start (7, 2560, 1080);
		Rect Pillarbox = Scene.Camera_Move.GetComponent<Camera> ().rect;
		// On 2560 by 1080 a 16:9 view is 1920 pixels wide, 0.75 of the width, centred at 0.125.
		Assert.Equal (0.75f, Pillarbox.width, 3);
		Assert.Equal (0.125f, Pillarbox.x, 3);
	}

	[Fact]
	public void A_drag_moves_the_camera_against_the_mouse () {
		Start (7);
		Vector3 Before = Scene.Camera_Move.transform.position;
		Scene.Do ("drag 128 72");
		Vector3 After = Scene.Camera_Move.transform.position;
		// A drag of a tenth of the screen each way moves the camera opposite to the mouse.
		Assert.Equal (-0.36f, After.x - Before.x, 3);
		Assert.Equal (-0.2f, After.y - Before.y, 3);
	}

	[Fact]
	public void Escape_quits () {
		Start (7);
		Assert.Contains ("quit", Scene.Do ("key escape"));
		Assert.True (Scene.Ended);
	}

	[Fact]
	public void Inspecting_a_nation_and_terrain () {
		Start (7);
		// Aztec land is two mountain ranges, fertile plains and two forests: 2 + 2 + 4 + 5 + 5 =
		// 18.
		string Aztec = Scene.Do ("tile 9 13");
		foreach (string Shown in new[] { "\"Aztec\"", "\"Native\"", "\"30\"", "\"18\"", "\"War\"" }) { Assert.Contains (Shown, Aztec); }
		string Forest = Scene.Do ("tile 8 3");
		foreach (string Shown in new[] { "\"Forest\"", "\"Value 5\"", "\"Unclaimed\"" }) { Assert.Contains (Shown, Forest); }
		// The forest at column 8, row 3 touches no Spanish tile, so no Claim button appears.
		Assert.DoesNotContain ("Claim\"", Forest);
		string Water = Scene.Do ("tile 0 5");
		Assert.Contains ("\"Water\"", Water);
		Assert.Contains ("\"Value None\"", Water);
		Assert.DoesNotContain ("\"Unclaimed\"", Water);
	}

	[Fact]
	public void The_production_slots_toggle () {
		Start (7);
		Assert.Contains ("texture Sellected", Scene.Do ("click 300 45"));
		Assert.Equal (1, World.Selected_Production);
		Scene.Do ("click 450 45");
		Assert.Equal (2, World.Selected_Production);
		Assert.DoesNotContain ("Sellected", Scene.Do ("click 450 45"));
		Assert.Equal (0, World.Selected_Production);
	}

	[Fact]
	public void Claiming_land_that_touches_the_player () {
		Start (7);
		// Column 11, row 14 lies right of Spain's tile at column 10, so it can be claimed; its
		// index is 14 × 24 + 11 = 347, and one of Spain's two starting settlers is spent.
		Assert.Contains ("\"Claim\"", Scene.Do ("tile 11 14"));
		Scene.Do ("click 100 700");
		Assert.Equal ('7', World.World_Countries[347]);
		Assert.Equal (1, World.Colonize);
		Assert.Equal (1, World.Spain_Colonize_);
		Scene.Do ("map");
		Assert.Equal (7, Scene.Tile_At (11, 14).Country_Number);
	}

	[Fact]
	public void War_from_the_info_panel () {
		Start (7);
		// Swords plus one turn raise Spain's military from 20 to 45, against Aztec's 30.
		Scene.Do ("click 450 45");
		Scene.Do ("click 1100 650");
		Scene.Do ("tile 9 14");
		string Report = Scene.Do ("click 300 620");
		Assert.Contains ("\"Spain declares war on Aztec\"", Report);
		Assert.Contains ("\"Spain wins. Aztec loses 2 tiles.\"", Report);
		Assert.Contains ("texture Spain_Win", Report);
		Assert.Contains ("texture Aztec_Lose", Report);
		Assert.Equal (7, World.WarVictor);
		Assert.Equal (2, World.WarLose);
		Assert.Equal (15, World.Military);
		Assert.Equal (0, World.Aztec_Military);
		Scene.Do ("map");
		// Only the Aztec tiles beside Spain's tile at column 10, row 14 change hands, hence 2
		// tiles; column 9, row 13 stays Aztec.
		Assert.Equal (7, Scene.Tile_At (10, 13).Country_Number);
		Assert.Equal (7, Scene.Tile_At (9, 14).Country_Number);
		Assert.Equal (2, Scene.Tile_At (9, 13).Country_Number);
		Scene.Do ("click 600 530");
		Assert.Contains ("\"Next Turn\"", Scene.Do ("frame"));
		Assert.Equal ("", World.WarText);
	}

	[Fact]
	public void A_tie_holds_and_a_civil_war_takes_no_land () {
		Start (7);
		World.Spain_Military = 30;
		// 30 against 30 is a tie, won by the target, and leaves both at 0.
		World.War (2, 7);
		Assert.Equal (2, World.WarVictor);
		Assert.Equal (0, World.Spain_Military);
		Assert.Equal (0, World.Military);
		string Before = World.World_Countries;
		World.War (3, 3);
		Assert.Equal (0, World.Inca_Military);
		Assert.Equal (Before, World.World_Countries);
	}

	[Fact]
	public void AIWar_makes_one_war_on_a_weak_neighbour_and_never_for_the_player () {
		// The player's own nation never starts a war, however strong.
		Start (2);
		World.Aztec_Military = 41;
		World.AIWar ();
		Assert.Equal ("", World.WarText);
		Start (7);
		World.Aztec_Military = 40;
		// Aztec's 40 is not more than twice its neighbours' 20.
		World.AIWar ();
		Assert.Equal ("", World.WarText);
		World.Aztec_Military = 41;
		World.TrentonVille_Military = 41;
		// Trenton Ville, nation 1, is tried before Aztec, so it makes the one war.
		World.AIWar ();
		Assert.Equal ("Trenton Ville declares war on Britain", World.WarName);
		Assert.Equal (41, World.Aztec_Military);
	}

	[Fact]
	public void Next_Turn_turns_production_into_settlers_or_swords_and_the_AI_settles () {
		Start (7);
		Scene.Do ("click 1100 650");
		Scene.Do ("frame");
		Assert.Equal (1510, World.year);
		// With nothing selected the player gains nothing, while Aztec's settlers take column 9,
		// row 11, above its land.
		Assert.Equal (2, World.Colonize);
		Assert.Equal (20, World.Military);
		Scene.Do ("map");
		Assert.Equal (2, Scene.Tile_At (9, 11).Country_Number);
		Scene.Do ("click 450 45");
		Scene.Do ("click 1100 650");
		Scene.Do ("frame");
		// 20 plus Spain's production of 25.
		Assert.Equal (45, World.Military);
		Scene.Do ("click 300 45");
		Scene.Do ("click 1100 650");
		Scene.Do ("frame");
		// 2 plus 25 / 10.
		Assert.Equal (4, World.Colonize);
	}

	[Fact]
	public void The_players_event_opens_hides_and_applies_its_choice () {
		Start (1);
		Scene.Do ("click 1100 650");
		Scene.Do ("frame");
		// The second turn reaches 1520, the year of event 1.
		Scene.Do ("click 1100 650");
		Assert.Contains ("\"Hawaiian Llama Riots\"", Scene.Do ("frame"));
		Scene.Do ("click 1080 40");
		string Hidden = Scene.Do ("frame");
		Assert.DoesNotContain ("Hawaiian", Hidden);
		Assert.Contains ("\"Event\"", Hidden);
		Assert.Contains ("\"Hawaiian Llama Riots\"", Scene.Do ("click 1100 650"));
		Scene.Do ("click 500 520");
		// Index 218 is column 2, row 9, Trenton Ville's island tile; once freed, the map shows 14,
		// grass.
		Assert.Equal ('0', World.World_Countries[218]);
		Assert.Equal (0, World.EventNumber);
		Scene.Do ("map");
		Assert.Equal (14, Scene.Tile_At (2, 9).Country_Number);
	}

	[Fact]
	public void Another_nations_event_is_applied_at_once () {
		Start (7);
		World.year = 1510;
		int Before = World.TrentonVille_Military;
		Scene.Do ("click 1100 650");
		Assert.DoesNotContain ("Hawaiian", Scene.Do ("frame"));
		// With player 7, the 1520 event is applied in the same turn without a panel and costs
		// Trenton Ville 20 military.
		Assert.Equal (Before - 20, World.TrentonVille_Military);
		Assert.Equal (0, World.EventNumber);
	}

	[Fact]
	public void The_end_of_the_game_and_losing () {
		Start (8);
		// 1690 + 10 = 1700, the year of event 6.
		World.year = 1690;
		Scene.Do ("click 1100 650");
		Assert.Contains ("\"End of the Game\"", Scene.Do ("frame"));
		Assert.Contains ("scene Title_Screen", Scene.Do ("click 500 430"));
		Start (8);
		// With no tile left for nation 8, the reply to the next Next Turn click reports the loss.
		World.World_Countries = World.World_Countries.Replace ('8', '0');
		Assert.Contains ("scene Lose", Scene.Do ("click 1100 650"));
	}
}
