// The start program: does the host's part for the game's scripts on the stand-in engine. It builds
// the scenes "menu" and "game" with blank placeholder art, runs the frames as Unity does and turns
// the commands typed on standard input into mouse and key input.
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player object is kept so that "at" and "look" can move and turn it between frames.
/// </summary>
public static class Program
{
	static GameObject player;
	// The left button stays down after "hold", through "show", until the next other command
	static bool holding;

	static void Main()
	{
		Load("menu");
		string line;
		// Each line is one command until input ends; a bad number, a missing argument or an
		// unknown word prints a line here and the next command still runs.
		while((line = Console.ReadLine()) != null)
		{
			try
			{
				Command(line);
			}
			catch(Exception e)
			{
				Console.WriteLine("Cannot do \"" + line + "\": " + e.Message);
			}
		}
	}

	// Ends the current scene's objects and builds the named one
	public static void Load(string scene)
	{
		// Sets the invariant culture so that float.Parse in the commands and the printed numbers
		// both use a point for decimals.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// The screen is 800 by 600, so Pointer turns a typed y of 420 into an engine y of 180.
		Screen.SetResolution(800, 600, true);
		// Each frame is a tenth of a second of game time, so "wait 10" or "hold 10" covers one
		// second.
		Time.deltaTime = 0.1f;
		// Dropping every object means the old scene's behaviours get no more frames.
		GameObject.all.Clear();
		Application.levelToLoad = null;
		// A button held in the old scene is not carried into the new one.
		holding = false;
		if(scene == "menu")
		{
			// AddComponent sends Awake at once, before the styles are set; Start only runs in the
			// next frame.
			MainMenu menu = new GameObject("MainMenu").AddComponent<MainMenu>();
			menu.buttonstyle = new GUIStyle();
			menu.boxstyle = new GUIStyle();
		}
		else if(scene == "game")
		{
			Game();
		}
	}

	static void Game()
	{
		// The World's Start, in the first frame, makes the chunks, and its Update builds one
		// waiting chunk each frame.
		World world = new GameObject("World").AddComponent<World>();
		// Layer ids from the bottom: bedrock at y 0, stone at y 1 and 2, grass at y 3, and air
		// above.
		world.layers = new byte[] { 1, 2, 2, 3 };

		GameObject selected = new GameObject("SelectedBlock");
		selected.AddComponent<MeshRenderer>();
		DestroyBlock destroy = selected.AddComponent<DestroyBlock>();
		destroy.DestroyState = new Texture[] { Tex("Riss1"), Tex("Riss2"), Tex("Riss3"), Tex("Riss4") };
		destroy.ResetText = Tex("Auswahl");
		destroy.ResetTexture();

		player = new GameObject("Player");
		player.transform.position = new Vector3(4.5f, 5.5f, 4.5f);
		// The player stands above the column x 4, z 4 and looks straight down at the grass on top
		// of it.
		player.transform.forward = new Vector3(0, -1, 0);
		// The camera gives the player's ray, which here always points along forward.
		player.AddComponent<Camera>();
		PlayerIO io = player.AddComponent<PlayerIO>();
		io.SelectedBlock = selected;
		io.InventoryBottom = Tex("Hotbar");
		io.BlockTexture = Tex("Blöcke");
		io.ItemTexture = Tex("Items");
		io.CursorText = Tex("Fadenkreuz");
		io.SelectedSlotText = Tex("Slotrahmen");
		io.LoadingTexture = Tex("Ladebild");
		io.InventoryDesign = new GUIStyle();
		io.ItemInfoBoxDesign = new GUIStyle();
		io.SelectedSlotDesign = new GUIStyle();

		// Every entry gets a blank item first, so no lookup in the table finds null.
		io.Items = new ItemDefine[258];
		for(int i = 0; i < io.Items.Length; i++)
		{
			io.Items[i] = Item("", ItemDefine.ItemType.None, ItemDefine.BlockType.Dekoration, 0, "");
		}
		io.Items[0] = Item("Grundgestein", ItemDefine.ItemType.Construct, ItemDefine.BlockType.Undestroyable, 1, "Der Boden der Welt.");
		io.Items[1] = Item("Stein", ItemDefine.ItemType.Construct, ItemDefine.BlockType.Gestein, 2, "Nur mit der Spitzhacke abzubauen.");
		// With this false, the tests show stone staying whole by hand and breaking only with the
		// pickaxe.
		io.Items[1].DestroyWithoutIncreaseTime = false;
		io.Items[2] = Item("Gras", ItemDefine.ItemType.Construct, ItemDefine.BlockType.Erde, 1, "Erde mit Gras.");
		io.Items[3] = Item("Erde", ItemDefine.ItemType.Construct, ItemDefine.BlockType.Erde, 1, "Lockere Erde.");
		io.Items[4] = Item("Grassode", ItemDefine.ItemType.Construct, ItemDefine.BlockType.Dekoration, 1, "Ein Stück Rasen.");
		io.Items[256] = Item("Spitzhacke", ItemDefine.ItemType.Werkzeug, ItemDefine.BlockType.Dekoration, 0, "Baut Stein schneller ab und sticht Gras ab.");
		// The first entry takes a second off stone; the second turns grass into Erde (id 4) and
		// gives a Grassode (id 5).
		io.Items[256].IncreaseTimeAtBlock = new ItemIncreaseTime[] {
			new ItemIncreaseTime { BlockID = 2, IncreaseTimeBy = 1 },
			new ItemIncreaseTime { BlockID = 3, ChangeBlockAfterDestroy = true, otherBlockId = 4, otherItemID = 5 }
		};
		io.Items[257] = Item("Schwert", ItemDefine.ItemType.Weapon, ItemDefine.BlockType.Dekoration, 0, "Eine scharfe Klinge.");
		io.Items[257].AngriffsSchaden = 5;

		io.Inventory = new ItemStack[25];
		for(int i = 0; i < io.Inventory.Length; i++)
		{
			io.Inventory[i] = new ItemStack { parameter = new string[0] };
		}
		// Inventory ids count one above the Items index, as the tests read them: 257 is the
		// pickaxe in slot 0 and 258 the sword in slot 1.
		io.Inventory[0].ItemId = 257;
		io.Inventory[0].Amount = 1;
		io.Inventory[1].ItemId = 258;
		io.Inventory[1].Amount = 1;
	}

	static Texture Tex(string name)
	{
		return new Texture { name = name };
	}

	static ItemDefine Item(string name, ItemDefine.ItemType type, ItemDefine.BlockType block, int destroyTime, string description)
	{
		return new ItemDefine { ItemName = name, ItemTyp = type, BlockTyp = block, DestroyTime = destroyTime, Description = description, IncreaseTimeAtBlock = new ItemIncreaseTime[0] };
	}

	public static void Command(string line)
	{
		// The line is split on single spaces, so a missing argument throws when it is read.
		string[] a = line.Trim().Split(' ');
		// Only "hold" and "show" keep a hold going; any other command first releases the button.
		if(holding && a[0] != "hold" && a[0] != "show")
		{
			// The held button is let go in a frame of its own
			holding = false;
			Input.up[0] = true;
			Frame(false);
		}
		switch(a[0])
		{
			case "show": Frame(true); break;
			// A count of zero or less runs no frame.
			case "wait": for(int i = int.Parse(a[1]); i > 0; i--) Frame(false); break;
			// Down and up in the same frame give a whole click, which a GUI button sees through
			// its down state.
			case "click": Pointer(a); Input.down[0] = Input.up[0] = true; Frame(false); break;
			// "key I" opens the inventory; a digit becomes Alpha plus that digit, and a digit
			// outside 1 to 5 throws.
			case "key": Input.keysDown.Add(a[1] == "I" ? KeyCode.I : (KeyCode)Enum.Parse(typeof(KeyCode), "Alpha" + a[1])); Frame(false); break;
			// Moving or turning runs no frame; the change is seen in the next one.
			case "at": player.transform.position = Vector(a); break;
			case "look": player.transform.forward = Vector(a); break;
			case "hold":
				for(int i = int.Parse(a[1]); i > 0; i--)
				{
					// Only the first frame of a hold has the button down; Frame keeps it held in
					// every frame of the hold.
					Input.down[0] = !holding;
					holding = true;
					Frame(false);
				}
				break;
			case "use": Input.down[1] = Input.up[1] = true; Frame(false); break;
			case "mouse": Pointer(a); break;
			case "drag":
				// The pointer moves and is held for one frame. From "mouse 100 100", "drag 2000
				// 2000" gives a delta of 1900 in x and -1900 in engine y.
				Vector3 from = Input.mousePosition;
				Pointer(a);
				Input.mouseDelta = Input.mousePosition - from;
				Input.held[0] = true;
				Frame(false);
				break;
			// Drops "type " and keeps the rest, spaces included.
			case "type": Input.inputString = line.Trim().Substring(5); Frame(false); break;
			case "scroll": Input.wheel = float.Parse(a[1]); Frame(false); break;
			default: throw new FormatException("unknown command");
		}
	}

	// X Y in GUI pixels from the top left; the engine counts y from the bottom
	static void Pointer(string[] a)
	{
		Input.mousePosition = new Vector3(float.Parse(a[1]), Screen.height - float.Parse(a[2]), 0);
	}

	static Vector3 Vector(string[] a)
	{
		return new Vector3(float.Parse(a[1]), float.Parse(a[2]), float.Parse(a[3]));
	}

	// One frame as Unity runs it: Start once before a behaviour's first Update, Update on every
	// active behaviour, then OnGUI; "show" prints the renderers and what the GUI draws
	static void Frame(bool print)
	{
		// Input.EndFrame clears held after each frame, so a hold sets it again in every frame.
		Input.held[0] |= holding;
		// FindAll returns a list that is fixed when the loop starts, so behaviours added during a
		// Start only start in the next frame.
		foreach(MonoBehaviour b in GameObject.FindAll<MonoBehaviour>())
		{
			if(!b.started)
			{
				b.started = true;
				b.Send("Start");
			}
		}
		// A behaviour made during this frame's Start pass has not started yet, so it gets no
		// Update until the next frame.
		foreach(MonoBehaviour b in GameObject.FindAll<MonoBehaviour>())
		{
			if(b.started)
				b.Send("Update");
		}
		if(print)
		{
			Console.WriteLine("Cursor " + (Screen.lockCursor ? "locked" : "free"));
			foreach(Renderer r in GameObject.FindAll<Renderer>())
			{
				Vector3 p = r.transform.position;
				MeshFilter filter = r.GetComponent<MeshFilter>();
				// The triangle count is the index count divided by three.
				Console.WriteLine("Renderer " + r.gameObject.name + " at " + p.x + " " + p.y + " " + p.z
					+ " texture " + (r.material.mainTexture == null ? "none" : r.material.mainTexture.name)
					+ " triangles " + (filter == null || filter.mesh == null ? 0 : filter.mesh.triangles.Length / 3));
			}
		}
		// Controls print only during the OnGUI pass of a shown frame.
		GUI.print = print;
		foreach(MonoBehaviour b in GameObject.FindAll<MonoBehaviour>())
		{
			if(b.started)
				b.Send("OnGUI");
		}
		GUI.print = false;
		Input.EndFrame();
		// The scene changes only after the whole frame, so a button that loads a level still
		// finishes its OnGUI.
		if(Application.levelToLoad != null)
		{
			Load(Application.levelToLoad);
		}
	}
}
