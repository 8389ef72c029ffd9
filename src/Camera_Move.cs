/*
 * Runs the main map screen. It fits the camera to a centred 16:9 viewport, pans it by mouse drag,
 * and draws the whole IMGUI overlay from the shared Load_World state. Update handles quitting,
 * dragging and a delayed call to Load_World.Render_Countries whenever Renderer_ is raised. OnGUI
 * reads and writes Load_World fields such as EventNumber, WarText, World_Countries, Colonize and
 * Selected_Production to show the turn button, tile info, the production choice, war reports and
 * event dialogs. Events are described by six parallel lists filled in Start and indexed by
 * Load_World.EventNumber, so each list must get exactly one entry per event, in the same order.
 * Tile ownership is a string with one digit per tile; code changes a tile by Remove and Insert at
 * a fixed index and then raises Renderer_ to request a redraw.
 */
using UnityEngine;
using System.Collections.Generic;

public class Camera_Move : MonoBehaviour {
	
	
	/// <summary>
	/// Shared game state. OnGUI reads it on every call, so it must be assigned before the scene
	/// runs.
	/// </summary>
	public Load_World Load_World;
	
	/// <summary>
	/// Full-height backdrop drawn behind an open event dialog.
	/// </summary>
	public Texture2D White_Background;
	/// <summary>
	/// Backdrop of the war report panel.
	/// </summary>
	public Texture2D BackGround;
	/// <summary>
	/// Drawn under the invisible close button of the event dialog. That button hides the dialog
	/// without resolving the event.
	/// </summary>
	public Texture2D MinusBox;
	
	/// <summary>
	/// Drawn three times on the left of the war report when Load_World.WarVictor equals the country
	/// number. The numbers run 1 to 9 in the order of these fields.
	/// </summary>
	public Texture2D TrentonVille_Win;
	public Texture2D Aztec_Win;
	public Texture2D Inca_Win;
	public Texture2D Britain_Win;
	public Texture2D France_Win;
	public Texture2D Portugal_Win;
	public Texture2D Spain_Win;
	public Texture2D Denmark_Win;
	public Texture2D Russia_Win;
	
	/// <summary>
	/// Drawn three times on the right of the war report, mirrored, when Load_World.WarLose equals
	/// the country number (1 to 9, same order as the Win textures).
	/// </summary>
	public Texture2D TrentonVille_Lose;
	public Texture2D Aztec_Lose;
	public Texture2D Inca_Lose;
	public Texture2D Britain_Lose;
	public Texture2D France_Lose;
	public Texture2D Portugal_Lose;
	public Texture2D Spain_Lose;
	public Texture2D Denmark_Lose;
	public Texture2D Russia_Lose;
	
	/// <summary>
	/// Backing panel reused for the turn button, the tile info box and both top bars.
	/// </summary>
	public Texture2D Box_Texture;
	/// <summary>
	/// Flags for the tile info box, chosen by Country_Info 1 to 9 in this order.
	/// </summary>
	public Texture2D Trenton_Ville_Flag;
	public Texture2D Aztec_Flag;
	public Texture2D Inca_Flag;
	public Texture2D Spain_Flag;
	public Texture2D Portugal_Flag;
	public Texture2D Britain_Flag;
	public Texture2D France_Flag;
	public Texture2D Denmark_Flag;
	public Texture2D Russia_Flag;
	
	

	
	/// <summary>
	/// Owner of each event: the country number whose player is shown it, where 11 means every
	/// player sees it. The list index is the event number. Entry 0 is a placeholder because
	/// EventNumber 0 means no event is pending.
	/// </summary>
	public List<int> PlayerEvents = new List<int>();
	/// <summary>
	/// Title, body and button captions, kept parallel to PlayerEvents. A caption of "none" in
	/// EventButton2 or EventButton3 hides that button.
	/// </summary>
	public List<string> EventNames = new List<string>();
	public List<string> EventText = new List<string>();
	public List<string> EventButton1 = new List<string>();
	public List<string> EventButton2 = new List<string>();
	public List<string> EventButton3 = new List<string>();
	
	/// <summary>
	/// Raised after any tile change. Update turns it into Renderer_2 and then into a
	/// Render_Countries call, clearing both flags.
	/// </summary>
	public bool Renderer_;
	public bool Renderer_2;
	/// <summary>
	/// Icons shared by the tile info box, the production selector and the top-right counters.
	/// </summary>
	public Texture2D Hammer;
	public Texture2D Sword;
	public Texture2D Sellected;
	public Texture2D Settler;

	/// <summary>
	/// Index into Load_World.World_Countries of the tile that the Claim button would take. This
	/// class only reads it.
	/// </summary>
	public int TileClaimed;
	/// <summary>
	/// Code of the inspected tile. 1 to 9 is a country, 10 to 19 is a terrain kind, and 0 shows no
	/// details. ClaimLand resets it to 0.
	/// </summary>
	public int Country_Info;
		
	/// <summary>
	/// Mouse position from the last frame the left button was held. Each frame compares against it
	/// to get the drag distance.
	/// </summary>
	private float Previous_Mouse_X;
	private float Previous_Mouse_Y;
	/// <summary>
	/// False on the first frame of a press. That frame only records the position, so the camera
	/// does not jump to where the click landed.
	/// </summary>
	private bool Previous_Mouse_Down;
	
	
	/// <summary>
	/// Wanted width-to-height ratio of the viewport, set to 16:9 in Start.
	/// </summary>
	private float targetaspect;
	
	
	/// <summary>
	/// Fills the event tables, then fits the camera viewport to a 16:9 area centred in the window.
	/// </summary>
	void Start() {

		// Event 0 is the idle slot. Filling all six lists keeps every later index aligned with
		// EventNumber.
		PlayerEvents.Add (0);		EventNames.Add ("none"); EventText.Add ("none"); EventButton1.Add ("none"); EventButton2.Add ("none"); EventButton3.Add ("none");
		// Event 1, owned by country 1. Its first choice subtracts 20 from that country's military.
		// Its second choice hands tile 218 back to owner 0.
		PlayerEvents.Add (1);		EventNames.Add ("Hawaiian Llama Riots");
		EventText.Add ("Llamas in Hawaii have recently been begging for independence. We can either give hawaii their independence, or we could try to kill these dangerous rioters.");
		EventButton1.Add ("KILL REVOLTERS(-20 Military)"); EventButton2.Add("If the llamas wish...(Loses Hawaiian land)"); EventButton3.Add("none");
		// Event 2, owned by country 3. Its only choice calls Load_World.War(3, 3).
		PlayerEvents.Add (3);		EventNames.Add ("Incan Civil War");
		EventText.Add ("Huayna Capac, our great ruler has died. He had two sons, both set to rule this state. However, only one may rule.");
		EventButton1.Add ("A house can not stand divided...(starts a civil war)"); EventButton2.Add("none"); EventButton3.Add("none");
		
		// Events 3 and 4 both belong to country 7. Event 3 gives tiles 223 to 225, 247, 248, 271
		// and 295 to owner 7, each only if it is still "0". Event 4 sets tile 278 to 7 whatever it
		// held.
		PlayerEvents.Add (7);		EventNames.Add ("Colonize California?");
		EventText.Add ("We have expanded very far north, but there is the question... should continue expanding all the way north to California.");
		EventButton1.Add ("This Land is Rightfully Ours!(Acquires California)"); EventButton2.Add("We have Expanded Far Enough(Nothing Happens)"); EventButton3.Add("none");
		PlayerEvents.Add (7);		EventNames.Add ("Colonize Florida?");
		EventText.Add ("We have expanded very far north, and we could expand to florida. However, this may make other European powers covet our land.");
		EventButton1.Add ("This Land is Rightfully Ours!(Acquires Florida)"); EventButton2.Add("Better Play it Safe(Nothing Happens)"); EventButton3.Add("none");
	    // Event 5, owned by country 4. It trades tile 278 from 7 to 4 and tile 226 from 4 to 7,
	    // each only if the tile still has the expected owner.
	    PlayerEvents.Add (4);		EventNames.Add ("Florida?");
		EventText.Add ("Florida Has been owned by the Spanish for quite some time. Now that we have plently of spare land, perhaps we could make a trade.");
		EventButton1.Add ("Trade for Florida"); EventButton2.Add("We would rather keep our New Colonies"); EventButton3.Add("none");

		// Event 6 uses owner 11, so OnGUI shows it to any player. Its first choice loads the
		// Title_Screen scene.
		PlayerEvents.Add (11);		EventNames.Add ("End of the Game");
		EventText.Add ("Two centuries have passed. This new world that was once barren is now almost full. How well have you done?");
		EventButton1.Add ("Back To Title"); EventButton2.Add("Keep playing (Not designed beyond this point)"); EventButton3.Add("none");
		// Event 7, owned by country 5. It gives tiles 374 and 375 to 5 if they are unowned. OnGUI
		// also applies it automatically when a different player is the one who reaches it.
		PlayerEvents.Add (5);		EventNames.Add ("Colonize Guiana?");
		EventText.Add ("The Territory of Guiana, North of Portugese Brazil, could make a good naval base that we could colonize");
			EventButton1.Add ("This Land is Rightfully Ours!(Acquires Guiana)"); EventButton2.Add("We don't need Guiana"); EventButton3.Add("none");
		
		

		
		

#pragma warning disable 0618
		// No drag is in progress when the scene starts.
		Previous_Mouse_Down = false;
		
		targetaspect = 16.0f / 9.0f;

		// determine the game window's current aspect ratio
		float windowaspect = (float)Screen.width / Screen.height;

		// current viewport height should be scaled by this amount
		float scaleheight = windowaspect / targetaspect;

		// if scaled height is less than current height, add letterbox
		if (scaleheight < 1.0f)
		{  
			// Letterbox case. In a 4:3 window, 1.333 / 1.778 = 0.75, so the viewport uses 75% of
			// the height at y = 0.125, leaving equal bars above and below.
			Rect rect = GetComponent<Camera>().rect;

			rect.width = 1.0f;
			rect.height = scaleheight;
			rect.x = 0;
			rect.y = (1.0f - scaleheight) / 2.0f;
			
			// Rect is a value type, so the edited copy only takes effect once it is assigned back
			// to the camera.
			GetComponent<Camera>().rect = rect;
		}
		else // add pillarbox
		{
			// Pillarbox case. In a 21:9 window scaleheight is about 1.31, so the width becomes
			// about 0.76 of the screen and x about 0.12, centring the picture with equal side
			// bars.
			float scalewidth = 1.0f / scaleheight;

			Rect rect = GetComponent<Camera>().rect;

			rect.width = scalewidth;
			rect.height = 1.0f;
			rect.x = (1.0f - scalewidth) / 2.0f;
			rect.y = 0;

			GetComponent<Camera>().rect = rect;
		}
	}
	
	/// <summary>
	/// Each frame, handles quitting, delayed map redraws and drag panning.
	/// </summary>
	void Update() {
		
		// GetKeyDown is true only on the frame the key goes down. Application.Quit has no effect
		// inside the editor.
		if (Input.GetKeyDown ("escape")) {
			Application.Quit();
		}
		
		// Renderer_2 is checked before Renderer_ is copied into it. A request raised during frame
		// N's OnGUI therefore sets Renderer_2 in the next Update, and Render_Countries runs one
		// Update after that.
		if (Renderer_2) {
			Renderer_ = false;
			Renderer_2 = false;
			// Rebuilds the drawn map from World_Countries after tile edits.
			Load_World.Render_Countries ();
		}
		
		if (Renderer_) {
			Renderer_2 = true;
		}
		
		 
		
		
		// GetMouseButton stays true for as long as the left button is held.
		if (Input.GetMouseButton (0))
		{
			if (Previous_Mouse_Down)
			{
				// Moves the camera against the drag. Mouse travel of a full screen width shifts it
				// 3.6 units on x, and a full screen height shifts it 2 units on y. Dividing by the
				// screen size keeps the pan speed the same at any resolution.
				transform.position += new Vector3(-3.6f * ((Input.mousePosition.x - Previous_Mouse_X) / Screen.width), -2f * ((Input.mousePosition.y - Previous_Mouse_Y) / Screen.height), 0f);
			}
			
			// Stored on every held frame, so each delta covers just one frame.
			Previous_Mouse_X = Input.mousePosition.x;
			Previous_Mouse_Y = Input.mousePosition.y;
			Previous_Mouse_Down = true;
		}
		else
		{
			// Releasing ends the drag, so the next press starts fresh.
			Previous_Mouse_Down = false;
		}
	}
	
	/// <summary>
	/// Immediate-mode GUI. Unity can call it several times per frame. GUI.Button returns true only
	/// while handling the click, so each state change below happens once per click.
	/// </summary>
	void OnGUI() {
		// Copy of the label style, so the font size can change between widgets without altering
		// the shared skin.
		GUIStyle DisplayText = new GUIStyle(GUI.skin.label);
		
		// Turn button area in the bottom-right fifth of the screen, one pixel wider and taller
		// than a fifth. These are integer divisions: at 1920 wide, 1920*4/5 = 1536 and 1920/5+1 =
		// 385.
		GUI.DrawTexture( new Rect(Screen.width * 4/5, Screen.height*4/5, Screen.width / 5+1, Screen.height / 5+1), Box_Texture );
		// Fully transparent button backgrounds, so the Box_Texture drawn underneath shows through.
		GUI.backgroundColor = new Color(1f, 1f, 1f, 0f);
		DisplayText.fontSize = Screen.width/30;
		
		if (Load_World.EventNumber == 0) {		// Only displays if no event is up
			// While a war report is open the turn button is hidden. The report's dismiss button
			// clears WarText, which brings the turn button back.
			if (Load_World.WarText == string.Empty) {

			if (GUI.Button( new Rect(Screen.width * 4/5, Screen.height*4/5, Screen.width / 5+1, Screen.height / 5+1), "Next Turn", DisplayText)) { 
					// The player's digit must still appear somewhere in the ownership string. If
					// the player owns no tile, the Lose scene is loaded.
					if (!Load_World.World_Countries.Contains (Load_World.player.ToString ())) {
						Application.LoadLevel ("Lose"); 
					}
					// AI wars are resolved before Next_Turn is raised for Load_World to act on.
					Load_World.AIWar();
					Load_World.Next_Turn = true;
				}
			}
		}
		else if (PlayerEvents [Load_World.EventNumber] == Load_World.player || PlayerEvents [Load_World.EventNumber] == 11) {		// Only displays if active event is yours, or if event is end-of-game, in which case it must be displayed to Europeans, as they did everything
			// This button only opens the dialog. The event is resolved by the dialog's own buttons
			// further down.
			if (GUI.Button (new Rect(Screen.width * 4/5, Screen.height*4/5, Screen.width / 5+1, Screen.height / 5+1), "Event", DisplayText)) {
				Load_World.ShowEvent = true;
			}
			
		}
		else if (Load_World.WarText == string.Empty) {

				// Another country's event is pending. The turn can still advance here, but this
				// branch skips the ownership check made in the first branch.
				if (GUI.Button( new Rect(Screen.width * 4/5, Screen.height*4/5, Screen.width / 5+1, Screen.height / 5+1), "Next Turn", DisplayText)) { 
				Load_World.AIWar();
				Load_World.Next_Turn = true;
				}
		}
		
		// Smaller font for the tile info box in the bottom-left corner.
		DisplayText.fontSize = Screen.width/48;
		GUI.backgroundColor = new Color(1f, 1f, 1f, 1f);
		GUI.Label(new Rect(0, Screen.height*7/8, Screen.width, Screen.height / 8 ), "Unclaimable", DisplayText);
		GUI.DrawTexture( new Rect(0, Screen.height*3/4, (Screen.width/3.5f)+1, (Screen.height / 4+1)), Box_Texture );
		DisplayText.fontSize = Screen.width/30;
		// War controls appear only for a foreign country (1 to 9, not the player). The button has
		// an empty caption, and a label with the same rectangle is drawn over it; this method uses
		// that pattern throughout.
		if (Country_Info > 0 && Country_Info < 10 && Country_Info != Load_World.player) {
			GUI.DrawTexture (new Rect ( (Screen.width/7.5f), Screen.height*13/16, (Screen.width/30), (Screen.width/30)), Sword);
			GUI.DrawTexture (new Rect ( (Screen.width/7.5f), Screen.height*13/16 + (Screen.width/30), (Screen.width/30), (Screen.width/30)), Hammer);
			// Calls Load_World.War with the inspected country first and the player second.
			if (GUI.Button( new Rect(Screen.width/5f, Screen.height*13/16, Screen.width/12.5f, Screen.width/15), "")) { Load_World.War(Country_Info, Load_World.player);}
			GUI.Label(new Rect(Screen.width/5f, Screen.height*13/16, Screen.width/12.5f, Screen.width/15), "War", DisplayText);
		}
		DisplayText.fontSize = Screen.width/48;
		// Each country block shows its name and flag. The flag square uses Screen.width/8 on
		// portrait screens and Screen.height/8 otherwise, so it follows the smaller side. Foreign
		// countries also show their military beside the sword, and the sum of their Pro_America
		// and Europe values beside the hammer.
		if (Country_Info == 1) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Trenton Ville", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Trenton_Ville_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Trenton_Ville_Flag);
			}
			if (Load_World.player != 1) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.TrentonVille_Military.ToString(), DisplayText);
				// Second stat line, one icon height (Screen.width/30) below the first, next to the
				// Hammer icon.
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.TrentonVille_Pro_America + Load_World.TrentonVille_Europe).ToString(), DisplayText);
			}
			
		}
		// Same layout as above, filled with country 2's fields.
		if (Country_Info == 2) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Aztec", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Aztec_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Aztec_Flag);
			}
			if (Load_World.player != 2) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.Aztec_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.Aztec_Pro_America + Load_World.Aztec_Europe).ToString(), DisplayText);
			}
		}
		if (Country_Info == 3) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Inca", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Inca_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Inca_Flag);
			}
			if (Load_World.player != 3) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.Inca_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.Inca_Pro_America + Load_World.Inca_Europe).ToString(), DisplayText);
			}
		}
		if (Country_Info == 4) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Britain", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Britain_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Britain_Flag);
			}
			if (Load_World.player != 4) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.Britain_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.Britain_Pro_America + Load_World.Britain_Europe).ToString(), DisplayText);
			}
		}
		if (Country_Info == 5) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "France", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), France_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), France_Flag);
			}
			if (Load_World.player != 5) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.France_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.France_Pro_America + Load_World.France_Europe).ToString(), DisplayText);
			}
		}
		if (Country_Info == 6) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Portugal", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Portugal_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Portugal_Flag);
			}
			if (Load_World.player != 6) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.Portugal_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.Portugal_Pro_America + Load_World.Portugal_Europe).ToString(), DisplayText);
			}
		}
		if (Country_Info == 7) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "spain", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Spain_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Spain_Flag);
			}
			if (Load_World.player != 7) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.Spain_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.Spain_Pro_America + Load_World.Spain_Europe).ToString(), DisplayText);
			}
		}
		if (Country_Info == 8) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Denmark", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Denmark_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Denmark_Flag);
			}
			if (Load_World.player != 8) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.Denmark_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.Denmark_Pro_America + Load_World.Denmark_Europe).ToString(), DisplayText);
			}
		}
		if (Country_Info == 9) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Russia", DisplayText);
			if (Screen.width < Screen.height) {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.width/8, Screen.width/8), Russia_Flag);
			} else {
				GUI.DrawTexture (new Rect (0, Screen.height*13/16, Screen.height/8, Screen.height/8), Russia_Flag);
			}
			if (Load_World.player != 9) {
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16, (Screen.width/5), (Screen.width/30)), Load_World.Russia_Military.ToString(), DisplayText);
				GUI.Label(new Rect((Screen.width/7.5f + Screen.width/30), Screen.height*13/16 + Screen.width/30, (Screen.width/5), (Screen.width/30)), (Load_World.Russia_Pro_America + Load_World.Russia_Europe).ToString(), DisplayText);
			}
		}
		// Terrain codes 10 to 17 can be claimed. Codes 18 and 19 fall outside this range and print
		// "Unclaimable" instead.
		if (Country_Info > 9 && Country_Info < 18) {
			GUI.Label(new Rect(0, Screen.height*7/8, Screen.width, Screen.height / 8 ), "Unclaimed", DisplayText);
			
			// The player needs at least one colonize point. The claim is then offered only if a
			// tile above, below, right or left of it belongs to the player, reading the ownership
			// string as rows of World_Length. With a row length of 10, tile 55 checks tiles 45,
			// 65, 56 and 54. Each neighbour index must lie inside the string and hold a digit, or
			// Substring or int.Parse throws.
			if (Load_World.Colonize > 0) {
												/// Tell if adjacency
				if (int.Parse(Load_World.World_Countries.Substring(TileClaimed - Load_World.World_Length, 1)) == Load_World.player
				    || int.Parse(Load_World.World_Countries.Substring(TileClaimed + Load_World.World_Length, 1)) == Load_World.player
				    || int.Parse(Load_World.World_Countries.Substring(TileClaimed + 1, 1)) == Load_World.player
				    || int.Parse(Load_World.World_Countries.Substring(TileClaimed - 1, 1)) == Load_World.player) {
					// Opaque strip behind the Claim caption. The transparent button above it is
					// taller than the strip.
					GUI.Box( new Rect(1, Screen.height*15/16, Screen.width/5+1, Screen.height/16.5f), string.Empty);
					if (GUI.Button( new Rect(1, Screen.height*15/16, Screen.width/5+1, Screen.height/5+1), "Claim", DisplayText)) {
						// Writes the player's digit into the tile. Then it spends one colonize
						// point of the player's own country and copies the new count into
						// Load_World.Colonize, which the top bar shows and the check above reads.
						// Exactly one of the nine branches matches a player from 1 to 9.
						ClaimLand(TileClaimed, Load_World.player);
						if (Load_World.player == 1) { Load_World.TrentonVille_Colonize_--; Load_World.Colonize = Load_World.TrentonVille_Colonize_;}
						if (Load_World.player == 2) { Load_World.Aztec_Colonize_--; Load_World.Colonize = Load_World.Aztec_Colonize_;}
						if (Load_World.player == 3) { Load_World.Inca_Colonize_--; Load_World.Colonize = Load_World.Inca_Colonize_;}
						if (Load_World.player == 4) { Load_World.Britain_Colonize_--; Load_World.Colonize = Load_World.Britain_Colonize_;}
						if (Load_World.player == 5) { Load_World.France_Colonize_--; Load_World.Colonize = Load_World.France_Colonize_;}
						if (Load_World.player == 6) { Load_World.Portugal_Colonize_--; Load_World.Colonize = Load_World.Portugal_Colonize_;}
						if (Load_World.player == 7) { Load_World.Spain_Colonize_--; Load_World.Colonize = Load_World.Spain_Colonize_;}
						if (Load_World.player == 8) { Load_World.Denmark_Colonize_--; Load_World.Colonize = Load_World.Denmark_Colonize_;}
						if (Load_World.player == 9) { Load_World.Russia_Colonize_--; Load_World.Colonize = Load_World.Russia_Colonize_;}
					}
				}
			}
		} 
		// Terrain descriptions. Each code prints a fixed value text beneath its name.
		if (Country_Info == 10) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Desert", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 2", DisplayText);
			
		}
		if (Country_Info == 11) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Desert Mountains", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 2", DisplayText);
			
		}
		if (Country_Info == 12) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Fertile Plains", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 4", DisplayText);
		}
		if (Country_Info == 13) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Forest", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 5", DisplayText);
		}
		if (Country_Info == 14) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Grass", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 3", DisplayText);
		}
		if (Country_Info == 15) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Mountain Range", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 2", DisplayText);
		}
		if (Country_Info == 16) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Snow", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 1", DisplayText);
		}
		if (Country_Info == 17) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Snowy Mountain", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value 1", DisplayText);
		}
		// Ice and water print "Unclaimable" and never reach the claim branch.
		if (Country_Info == 18) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Ice", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value None", DisplayText);
			GUI.Label(new Rect(0, Screen.height*7/8, Screen.width, Screen.height / 8 ), "Unclaimable", DisplayText);
		}
		if (Country_Info == 19) {
			GUI.Label(new Rect(0, Screen.height*3/4, Screen.width, Screen.height / 8 ), "Water", DisplayText);
			GUI.Label(new Rect(0, Screen.height*13/16, Screen.width, Screen.height / 8 ), "Value None", DisplayText);
			GUI.Label(new Rect(0, Screen.height*7/8, Screen.width, Screen.height / 8 ), "Unclaimable", DisplayText);
		}
		
		// Codes 1 to 3 are labelled "Native" and codes 4 to 9 "European Power".
		if (Country_Info < 4 && Country_Info != 0) {
			GUI.Label(new Rect(0, Screen.height*15/16, Screen.width, Screen.height / 8 ), "Native", DisplayText);
		}
		if (Country_Info > 3 && Country_Info < 10) {
			GUI.Label(new Rect(0, Screen.height*15/16, Screen.width, Screen.height / 8 ), "European Power", DisplayText);
		}
		
		
		
		// Production toggle made of two transparent buttons: the left one, near the Settler icon,
		// means 1, and the right one, near the Sword icon, means 2. Clicking the active choice
		// sets 0, and clicking the other switches to it. From 1, the left button gives 0 and the
		// right gives 2. Screen.width/11 is an integer division before the float multiply.
		if (Load_World.Selected_Production == 1) {
			if (GUI.Button (new Rect(Screen.width/11 * 2f, 0, Screen.width/8, Screen.height/8), "", DisplayText)) {
				Load_World.Selected_Production = 0;
			}
			if (GUI.Button (new Rect(Screen.width/11 * 1.5f + Screen.width/9 * 1.5f, 0, Screen.width/8, Screen.height/8), "", DisplayText)) {
				Load_World.Selected_Production = 2;
			}
			
		} else if (Load_World.Selected_Production == 2) {
			if (GUI.Button (new Rect(Screen.width/11 * 2f, 0, Screen.width/8, Screen.height/8), "", DisplayText)) {
				Load_World.Selected_Production = 1;
			}
			if (GUI.Button (new Rect(Screen.width/11 * 1.5f + Screen.width/9 * 1.5f, 0, Screen.width/8, Screen.height/8), "", DisplayText)) {
				Load_World.Selected_Production = 0;
			}
			
		} else {
			if (GUI.Button (new Rect(Screen.width/11 * 2f, 0, Screen.width/8, Screen.height/8), "", DisplayText)) {
				Load_World.Selected_Production = 1;
			}
			if (GUI.Button (new Rect(Screen.width/11 * 1.5f + Screen.width/9 * 1.5f, 0, Screen.width/8, Screen.height/8), "", DisplayText)) {
				Load_World.Selected_Production = 2;
			}
			
		}
		
		// Top-left bar, with the highlight drawn only over the active slot.
		GUI.DrawTexture( new Rect(0, 0, Screen.width/2.3f, Screen.height / 8), Box_Texture );
		if (Load_World.Selected_Production == 1) {
			GUI.DrawTexture(new Rect(Screen.width/11 * 2.15f, 0, Screen.width/8, Screen.height/8), Sellected);
		} 
		if (Load_World.Selected_Production == 2) {
			GUI.DrawTexture(new Rect(Screen.width/11 * 1.6f + Screen.width/9 * 1.5f, 0, Screen.width/8, Screen.height/8), Sellected);
		}
				
		DisplayText.fontSize = Screen.width/30;
		GUI.Label(new Rect(0, 0, Screen.width/3, Screen.height / 8 ), "Producing", DisplayText);
		
		// The icons' y offset is Screen.width/48, so it scales with width rather than height.
		GUI.DrawTexture(new Rect(Screen.width/9 * 2f, Screen.width/48, Screen.width/12, Screen.height/12), Settler);
		GUI.DrawTexture(new Rect(Screen.width/9 * 2 * 1.5f, Screen.width/48, Screen.width/12, Screen.height/12), Sword);
		
		DisplayText.fontSize = Screen.width/48;
		// Top-right bar holding the year and the player's production, colonize and military
		// counts.
		GUI.DrawTexture( new Rect(Screen.width - Screen.width/2.3f, 0, Screen.width/2.3f, Screen.height / 8), Box_Texture );
		
		DisplayText.fontSize = Screen.width/30;
		
		
		GUI.Label(new Rect(Screen.width - Screen.width/2.3f, 0, Screen.width, Screen.height / 8 ), Load_World.year.ToString(), DisplayText);
		
		// Font size depends on both screen sides. At 1920x1080 this gives 135 - 96 = 39, and the
		// next pair uses 135 - 80 = 55.
		DisplayText.fontSize = Screen.height/8 - Screen.width/20;
		GUI.DrawTexture( new Rect(Screen.width - Screen.width/2.3f + Screen.width/10f + Screen.width/40, Screen.height/8 - Screen.width/24, Screen.width/24, Screen.width/24), Hammer);
		GUI.Label(new Rect(Screen.width - Screen.width/2.3f + Screen.width/10f + Screen.width/40, 0, Screen.width/6, Screen.width/6), Load_World.Production.ToString(), DisplayText);
		DisplayText.fontSize = Screen.height/8 - Screen.width/24;
		GUI.DrawTexture( new Rect(Screen.width - Screen.width/2.3f + Screen.width/10f + Screen.width/40 + Screen.width/15, Screen.height/8 - Screen.width/24, Screen.width/24, Screen.width/24), Settler);
		GUI.Label(new Rect(Screen.width - Screen.width/2.3f + Screen.width/10f + Screen.width/40 + Screen.width/15, 0, Screen.width/6, Screen.width/6), Load_World.Colonize.ToString(), DisplayText);
	
		GUI.DrawTexture( new Rect(Screen.width - Screen.width/2.3f + Screen.width/10f + Screen.width/10f + Screen.width/20, Screen.height/8 - Screen.width/24, Screen.width/24, Screen.width/24), Sword);
		GUI.Label(new Rect(Screen.width - Screen.width/2.3f + Screen.width/10f + Screen.width/10f + Screen.width/20, 0, Screen.width/6, Screen.width/6), Load_World.Military.ToString(), DisplayText);
		
		// War report, shown only while no event is pending. Its text comes from Load_World.WarText
		// and WarName.
		if (Load_World.WarText != string.Empty && Load_World.EventNumber == 0) {
			GUI.contentColor = Color.black;
			GUI.DrawTexture( new Rect(Screen.width/8, Screen.height*1/8, Screen.width*3/4, Screen.height*3/4), BackGround);
			DisplayText.fontSize = Screen.width/40;
			GUI.Label(new Rect(Screen.width/8, Screen.height / 2, Screen.width*3/4, Screen.height*3/4 ), Load_World.WarText, DisplayText);
			GUI.Label(new Rect(Screen.width/8, Screen.height * 3/16, Screen.width*3/4, Screen.height*3/4 ), Load_World.WarName, DisplayText);
			
			GUI.contentColor = Color.blue;
			DisplayText.fontSize = Screen.width/30;
			// Dismissing clears both strings, which hides this panel and brings back the turn
			// button.
			if (GUI.Button( new Rect(Screen.width/16*3, Screen.height*11/16, Screen.width*5/8, Screen.width/15 ), "")) { 
				Load_World.WarText = string.Empty;
				Load_World.WarName = string.Empty;
			}
			GUI.Label(new Rect(Screen.width/16*3, Screen.height*11/16, Screen.width*5/8, Screen.width/15 ), "Interesting...", DisplayText);
			GUI.contentColor = Color.black;
			DisplayText.fontSize = Screen.width/40;
		
			// The winner's texture is drawn three times in a row, Screen.width/14 apart, on the
			// left half. WarVictor uses the country numbers 1 to 9.
			if(Load_World.WarVictor == 1) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), TrentonVille_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), TrentonVille_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), TrentonVille_Win);
			}
			if(Load_World.WarVictor == 2) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Aztec_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Aztec_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Aztec_Win);
			}
			if(Load_World.WarVictor == 3) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Inca_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Inca_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Inca_Win);
			}
			if(Load_World.WarVictor == 4) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Britain_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Britain_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Britain_Win);
			}
			if(Load_World.WarVictor == 5) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), France_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), France_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), France_Win);
			}
			if(Load_World.WarVictor == 6) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Portugal_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Portugal_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Portugal_Win);
			}
			if(Load_World.WarVictor == 7) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Spain_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Spain_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Spain_Win);
			}
			if(Load_World.WarVictor == 8) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Denmark_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Denmark_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Denmark_Win);
			}
			if(Load_World.WarVictor == 9) {
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Russia_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Russia_Win);
				GUI.DrawTexture( new Rect(Screen.width/8 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Russia_Win);
			}
			
			////////////////////
			
			if(Load_World.WarLose == 1) {
				// A texture rectangle of width -1 samples the image mirrored horizontally. The
				// loser's three copies sit on the right half of the panel.
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), TrentonVille_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), TrentonVille_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), TrentonVille_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 2) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Aztec_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Aztec_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Aztec_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 3) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Inca_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Inca_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Inca_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 4) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Britain_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Britain_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Britain_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 5) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), France_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), France_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), France_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 6) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Portugal_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Portugal_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Portugal_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 7) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Spain_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Spain_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Spain_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 8) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Denmark_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Denmark_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Denmark_Lose,new Rect(0, 0, -1, 1));
			}
			if(Load_World.WarLose == 9) {
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Russia_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +Screen.width/14, Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Russia_Lose,new Rect(0, 0, -1, 1));
				GUI.DrawTextureWithTexCoords( new Rect(Screen.width/2 + Screen.width/10 +(Screen.width/14*2), Screen.height*3/8, Screen.width*1/16, Screen.height*1/16), Russia_Lose,new Rect(0, 0, -1, 1));
			}

		
			
			
			
		}
		
		
		
		// Runs only while ShowEvent is true. Events owned by other countries are resolved in this
		// block as well, so they also wait on that flag.
		if (Load_World.EventNumber != 0 && Load_World.ShowEvent == true) {
			// The player's own event, or an event with owner 11, which every player sees.
			if (PlayerEvents [Load_World.EventNumber] == Load_World.player || PlayerEvents [Load_World.EventNumber] == 11) {
				
				GUI.contentColor = Color.black;
				GUI.DrawTexture (new Rect (Screen.width / 8, 0, Screen.width * 3 / 4, Screen.height + 1), White_Background);
				DisplayText.fontSize = Screen.width / 40;
				GUI.Label (new Rect (Screen.width / 8, Screen.height * 3 / 16, Screen.width * 3 / 4, Screen.height * 3 / 4), EventText [Load_World.EventNumber], DisplayText);
				DisplayText.fontSize = Screen.width / 20;
				GUI.Label (new Rect (Screen.width / 8, 0, Screen.width * 3 / 4, Screen.height * 3 / 4), EventNames [Load_World.EventNumber], DisplayText);
				// Close box in the top-right of the dialog. Its button only clears ShowEvent and
				// leaves EventNumber set, so the Event button reappears and the dialog can be
				// reopened.
				GUI.DrawTexture (new Rect (Screen.width * 13 / 16, 0, Screen.width * 1 / 16, Screen.width * 1 / 16), MinusBox);
				GUI.backgroundColor = new Color (1f, 1f, 1f, 0f);
				if (GUI.Button (new Rect (Screen.width * 13 / 16, 0, Screen.width * 1 / 16, Screen.width * 1 / 16), "")) {
					Load_World.ShowEvent = false;
				}
				GUI.backgroundColor = new Color (1f, 1f, 1f, 1f);
				GUI.contentColor = Color.blue;
				DisplayText.fontSize = Screen.width / 30;
				
				// First choice. Its effects are keyed by EventNumber, the list index from Start,
				// not by the owner number.
				if (GUI.Button (new Rect (Screen.width / 16 * 2.2f, Screen.height * 9 / 16, Screen.width * 5 / 8, Screen.height / 13), EventButton1 [Load_World.EventNumber])) {
				
					// Event 6 loads the title scene. The flags below are still reset in this same
					// click.
					if (Load_World.EventNumber == 6) {
						Application.LoadLevel ("Title_Screen");
					}
					if (Load_World.EventNumber == 1) {
						// Load_World.Military shows the player's own count, which in this event is
						// country 1's, so it is refreshed after the change.
						Load_World.TrentonVille_Military -= 20;
						Load_World.Military = Load_World.TrentonVille_Military;
					}
					if (Load_World.EventNumber == 2) {
						Load_World.War (3, 3);
					} // causes Incan Civil War
					if (Load_World.EventNumber == 3) {
						
						// A tile is taken only if its digit is "0". Remove followed by Insert
						// replaces exactly one character, so every other tile keeps its index.
						if (Load_World.World_Countries.Substring (248, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (248, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (248, "7");
						}
						if (Load_World.World_Countries.Substring (247, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (247, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (247, "7");
						}
						if (Load_World.World_Countries.Substring (271, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (271, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (271, "7");
						}
						if (Load_World.World_Countries.Substring (295, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (295, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (295, "7");
						}
						if (Load_World.World_Countries.Substring (223, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (223, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (223, "7");
						}
						if (Load_World.World_Countries.Substring (224, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (224, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (224, "7");
						}
						if (Load_World.World_Countries.Substring (225, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (225, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (225, "7");
						}
						
						
						// Requests the map redraw handled by Update.
						Renderer_ = true;
					} // {these are all tile changes} to add more events, be sure to account for: PlayerEvents, EventNames, EventText, EventButton1, EventButton2, EventButton3 
					if (Load_World.EventNumber == 4) {
						// No owner check: tile 278 becomes 7 whatever it held.
						Load_World.World_Countries = Load_World.World_Countries.Remove (278, 1);
						Load_World.World_Countries = Load_World.World_Countries.Insert (278, "7");
						Renderer_ = true;
					}
					if (Load_World.EventNumber == 5) {
						// Both halves of the trade check the current owner first, so a tile that
						// changed hands is left alone.
						if (Load_World.World_Countries.Substring (278, 1) == "7") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (278, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (278, "4");
						}
						if (Load_World.World_Countries.Substring (226, 1) == "4") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (226, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (226, "7");
						}
						Renderer_ = true;
					}
					if (Load_World.EventNumber == 7) {
						// Only unowned tiles go to country 5.
						if (Load_World.World_Countries.Substring (374, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (374, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (374, "5");
						}
						if (Load_World.World_Countries.Substring (375, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (375, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (375, "5");
						}
						Renderer_ = true; 
					}
					
					// Clearing EventNumber closes the dialog and lets a turn button show again.
					Load_World.EventNumber = 0;
					Load_World.ShowEvent = false;
				}
	
				// The second choice appears only when its caption is not "none". Only event 1 has
				// an effect beyond clearing the event.
				if (EventButton2 [Load_World.EventNumber] != "none")
				{						    
					if (GUI.Button (new Rect (Screen.width / 16 * 2.2f, Screen.height * 11 / 16, Screen.width * 5 / 8, Screen.height / 13), EventButton2 [Load_World.EventNumber])) {					
						if (Load_World.EventNumber == 1) {
							// Gives tile 218 back to owner 0.
							Load_World.World_Countries = Load_World.World_Countries.Remove (218, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (218, "0");
							Renderer_ = true;
						}
						if (Load_World.EventNumber == 3) {
							
						}
						if (Load_World.EventNumber == 4) {
						} 
						if (Load_World.EventNumber == 5) {
							
						}
						Load_World.EventNumber = 0;
						Load_World.ShowEvent = false;
					}
				} 
				// No event in Start has a third caption, so this button stays hidden until one is
				// added to all six lists.
				if (EventButton3 [Load_World.EventNumber] != "none")
				{						    
					if (GUI.Button (new Rect (Screen.width / 16 * 2.2f, Screen.height * 13 / 16, Screen.width * 5 / 8, Screen.height / 13), EventButton3 [Load_World.EventNumber])) {					
						
						Load_World.EventNumber = 0;
						Load_World.ShowEvent = false;
					}
				} 
			} else 
			{
				// THIS IS THE "You Gained the Event, even though it isn't yours" code;
				if (Load_World.World_Countries.Contains (PlayerEvents [Load_World.EventNumber].ToString ()) || Load_World.EventNumber == 7) {					
					// Applies the first choice for the AI owner when that owner's digit still
					// appears in the ownership string, for example "3" for event 2, and always for
					// event 7. Load_World.Military is not touched here, since it shows the
					// player's own count.
					if (Load_World.EventNumber == 1) {
						Load_World.TrentonVille_Military -= 20;
					}
					if (Load_World.EventNumber == 2) {
						Load_World.War (3, 3);
					} // causes Incan Civil War
					if (Load_World.EventNumber == 3) {
						
						if (Load_World.World_Countries.Substring (248, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (248, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (248, "7");
						}
						if (Load_World.World_Countries.Substring (247, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (247, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (247, "7");
						}
						if (Load_World.World_Countries.Substring (271, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (271, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (271, "7");
						}
						if (Load_World.World_Countries.Substring (295, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (295, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (295, "7");
						}
						if (Load_World.World_Countries.Substring (223, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (223, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (223, "7");
						}
						if (Load_World.World_Countries.Substring (224, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (224, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (224, "7");
						}
						if (Load_World.World_Countries.Substring (225, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (225, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (225, "7");
						} // making all these unclaimed tiles spanish in the new world was a bad idea..
						
						// Requests the map redraw handled by Update.
						Renderer_ = true;
					}
					if (Load_World.EventNumber == 4) {
						Load_World.World_Countries = Load_World.World_Countries.Remove (278, 1);
						Load_World.World_Countries = Load_World.World_Countries.Insert (278, "7");
						Renderer_ = true;
					}
					if (Load_World.EventNumber == 5) {
						if (Load_World.World_Countries.Substring (278, 1) == "7") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (278, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (278, "4");
						}
						if (Load_World.World_Countries.Substring (226, 1) == "4") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (226, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (226, "7");
						}
						Renderer_ = true;
					}
					
					// Same tile changes as the player's first choice for event 7.
					if (Load_World.EventNumber == 7) {
						if (Load_World.World_Countries.Substring (374, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (374, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (374, "5");
						}
						if (Load_World.World_Countries.Substring (375, 1) == "0") {
							Load_World.World_Countries = Load_World.World_Countries.Remove (375, 1);
							Load_World.World_Countries = Load_World.World_Countries.Insert (375, "5");
						}
						Renderer_ = true; 
					}
					
					Load_World.EventNumber = 0;
					Load_World.ShowEvent = false;
				} 
				// Whether or not an effect was applied, the foreign event is dropped in this same
				// OnGUI pass.
				Load_World.EventNumber = 0;
				Load_World.ShowEvent = false;
			}
		}
	}
	
	/// <summary>
	/// Replaces the digit at tile with whoclaim and requests a redraw. tile must lie within the
	/// string. whoclaim must be a single digit (1 to 9) so the string length, and every index used
	/// elsewhere, stays the same. Resetting Country_Info to 0 clears the info box, so the Claim
	/// button is not offered again until another tile is inspected.
	/// </summary>
	public void ClaimLand(int tile, int whoclaim) {
		Country_Info = 0;
		Load_World.World_Countries = Load_World.World_Countries.Remove(tile, 1);
		Load_World.World_Countries = Load_World.World_Countries.Insert(tile, whoclaim.ToString());
		Renderer_ = true;
	}

}
