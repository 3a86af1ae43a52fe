/*
 * Drives first-person interaction with chunk-based terrain and draws the inventory UI. Until
 * Chunk.chunkWaiting empties, only a loading screen shows. After that, Update casts a ray from the
 * screen centre to highlight, mine (hold left button) or place (right click) blocks, and handles
 * hotbar selection. OnGUI draws either the draggable 5x5 inventory window with tooltips, or the
 * crosshair and the five-slot hotbar. Both share Inventory, selectedSlot and currentBuildTime, and
 * index Items by id minus one, with id 0 meaning empty or air.
 */
using System;
using UnityEngine;

public class PlayerIO : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so the last PlayerIO to start is the one reachable here.
	/// </summary>
	public static PlayerIO currentPlayerIO;
	public float interactionRange = 6f;
	public bool showinventory;
	public bool showMenu;
	Rect inventoryPos;

	/// <summary>
	/// One rect per inventory grid slot, in window-local coordinates; OnGUI adds inventoryPos
	/// before hit-testing the mouse.
	/// </summary>
	Rect[] SlotRects = new Rect[25];

	public Texture InventoryBottom;
	public GUIStyle InventoryDesign;

	/// <summary>
	/// Pixels of the inventory window that must stay on screen while it is dragged.
	/// </summary>
	public int MaxInventoryBorder = 30;

	public ItemDefine[] Items;
	public ItemStack[] Inventory;

	public Texture BlockTexture;
	public Texture ItemTexture;

	public GUIStyle ItemInfoBoxDesign;

	public int MaxStackSize = 99;

	string itemid = string.Empty;
	string itemamount = string.Empty;

	/// <summary>
	/// Set in OnGUI just before the tooltip window opens, then read by DrawItemInfo.
	/// </summary>
	int displayiteminfoindex;

	public Texture CursorText;
	public Texture SelectedSlotText;
	public GUIStyle SelectedSlotDesign;

	/// <summary>
	/// Hotbar index 0 to 4; the hotbar is the first five Inventory entries.
	/// </summary>
	public int selectedSlot;

	/// <summary>
	/// Seconds the left button has been held on currentBuildBlock; it restarts whenever the
	/// targeted cell changes.
	/// </summary>
	public float currentBuildTime;
	Vector3 currentBuildBlock;

	public GameObject SelectedBlock;

	public Texture LoadingTexture;
	bool Loaded;

	void Awake()
	{
		// Square of three quarters of screen height using integer division, e.g. 1080 gives 270*3
		// = 810. It is set in Awake so CalculateSlots has a width to work with.
		inventoryPos = new Rect(0, 0, Screen.height / 4 * 3, Screen.height / 4 * 3);
		CalculateSlots();
	}

	void Start()
	{
		PlayerIO.currentPlayerIO = this;
		Screen.lockCursor = true;
		inventoryPos = new Rect(0, 0, Screen.height / 4 * 3, Screen.height / 4 * 3);
	}

	void Update()
	{
		// While chunks are still queued the cursor stays free; the frame the queue empties, Loaded
		// flips and normal input begins on the next frame.
		if(Loaded == false)
		{
			Screen.lockCursor = false;
			if(Chunk.chunkWaiting.Count == 0)
			{
				Loaded = true;
				Screen.lockCursor = true;
			}
		}
		else
		{
			#region Keyboard
			if (Input.GetKeyDown (KeyCode.I)) 
			{
				if (showinventory) 
				{
					showinventory = false;
				} 
				else 
				{
					showinventory = true;
				}
			}
			#endregion

			#region Inventory
			// Any open panel frees the cursor and skips all world interaction and hotkeys.
			if (showinventory || showMenu) 
			{
					Screen.lockCursor = false;
			} 
			else 
			{
				#region Block Selection
				Screen.lockCursor = true;
				// Ray through the viewport centre, where the crosshair is drawn.
				Ray r = camera.ViewportPointToRay (new Vector3 (0.5f, 0.5f, 0.5f));
				RaycastHit hit;
				if (Physics.Raycast (r, out hit, interactionRange) && hit.transform.GetComponent<Chunk> () != null) {
					Debug.DrawRay (r.origin, r.direction * 20, Color.white);

					Vector3 blockPos = hit.point;
					// Only y is scaled, converting world height into block-grid rows that are
					// brickHeight tall; x and z cells are one unit wide.
					blockPos.y /= World.currentworld.brickHeight;
					// Stepping a quarter unit against the normal moves the point inside the hit
					// block, e.g. x = 3.0 on a face with normal (1,0,0) becomes 2.75, which floors
					// to cell 2.
					blockPos -= hit.normal / 4;
					
					SelectedBlock.SetActive (true);
					blockPos = FloorVectorToInt (blockPos);

					try
					{
						if(hit.transform.GetComponent<Chunk>().GetByte(blockPos) != 0)
						{
							// Half-block offset centres the highlight cube on the cell. Any
							// exception from the lookup is swallowed, leaving the highlight where
							// it was.
							blockPos.y += 0.5f;
							blockPos.z += 0.5f;
							blockPos.x += 0.5f;
							SelectedBlock.transform.position = blockPos;
						}
					}
					catch {}

					if (Input.GetMouseButton (0)) {
						Chunk hitchunk = hit.transform.GetComponent<Chunk> ();

						if (hitchunk == null) {
							return;
						}

						Vector3 blockpos = hit.point;
						blockpos.y /= World.currentworld.brickHeight;
						blockpos -= hit.normal / 4;

						byte hitblock = hitchunk.GetByte (blockpos);
					
						try
						{
						// Block ids share the item id space, so block n is described by
						// Items[n-1]; air (0) and Undestroyable blocks are never mined.
						if (hitblock != 0 && Items [hitblock-1].BlockTyp != ItemDefine.BlockType.Undestroyable) {
							Vector3 blockVec = FloorVectorToInt (blockpos);
							if (blockVec.x != currentBuildBlock.x ||
							                 blockVec.y != currentBuildBlock.y ||
							                 blockVec.z != currentBuildBlock.z) {
					
								currentBuildTime = 0.0f;
								currentBuildBlock = blockVec;
							}

							// Mining time starts at DestroyTime, and each matching
							// IncreaseTimeAtBlock entry of the held item subtracts from it and
							// also unlocks blocks that require a tool. Example: DestroyTime 5 with
							// an entry reducing it by 3 gives 2 seconds. With DestroyTime 0 the
							// required time stays 0 and the block breaks on the first frame.
							bool canBuildThatBlock = true;
							float buildTime = 0.0f;
							if (Items [hitblock - 1].DestroyTime != 0) {
								buildTime = Items [hitblock - 1].DestroyTime;

								if(!Items [hitblock - 1].DestroyWithoutIncreaseTime)
								{
									canBuildThatBlock = false;
								}

								if(Inventory[selectedSlot].ItemId != 0 && Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock.Length != 0)
								{
									for (int i = 0; i < Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock.Length; i++)
									{
										if(Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock[i].BlockID == hitblock)
										{
											buildTime -= Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock[i].IncreaseTimeBy;
											canBuildThatBlock = true;
										}
									}
								}
							}
							if (canBuildThatBlock) 
							{
								// Progress texture is driven by elapsed versus required time.
								SelectedBlock.GetComponent<DestroyBlock> ().TextureToPercent (currentBuildTime, buildTime);
								if (currentBuildTime >= buildTime) {

									// A matching ChangeBlockAfterDestroy entry gives otherItemID
									// and swaps the cell to otherBlockId instead of air.
									// changeBlock is set before the inventory check, so the plain
									// drop below is skipped for this block even when that add
									// returns false.
									bool changeBlock = false;
									int otherBlockId = 0;

									if(Inventory[selectedSlot].ItemId != 0 && Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock.Length != 0)
									{
										for (int i = 0; i < Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock.Length; i++)
										{
											int changeBlockID = Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock[i].BlockID;
											if(hitblock == changeBlockID)
											if(Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock[i].ChangeBlockAfterDestroy)
											{
												changeBlock = true;
												otherBlockId = Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock[i].otherBlockId;
												if(AddItemToInventory(Items[Inventory[selectedSlot].ItemId-1].IncreaseTimeAtBlock[i].otherItemID, 1))
												{
													hitchunk.SetBrick(((byte)otherBlockId), blockpos);
												}
											}
										}
									}

									if(changeBlock == false)
									{
										// Default drop: the block's own id goes into the
										// inventory, and the cell is cleared to air only if the
										// inventory accepted it.
										if(AddItemToInventory(hitblock, 1))
										{
											hitchunk.SetBrick(0, blockpos);
										}
									}
									currentBuildTime = 0.0f;
									SelectedBlock.GetComponent<DestroyBlock> ().ResetTexture ();
								} else {
									// Time is compared before it is advanced, so every held frame
									// either finishes the block or adds one frame's time.
									currentBuildTime += Time.deltaTime;
								}
						}
					}
						}catch(Exception e){Debug.LogException(e);}

					} else if (Input.GetMouseButtonUp (0)) {
						// Releasing the button discards progress.
						currentBuildTime = 0.0f;
						SelectedBlock.GetComponent<DestroyBlock> ().ResetTexture ();
					} 
					//build
					else if (Input.GetMouseButtonDown (1)) {
						// Ids of 257 and above are items drawn from ItemTexture, not placeable
						// blocks; only ids up to 256 reach the byte cast below.
						if(Inventory[selectedSlot].ItemId >= 257)
						{
							return;
						}

						Chunk hitchunk = hit.transform.GetComponent<Chunk> ();
						if (hitchunk == null) {
							return;
						}
						
						Vector3 blockpos = hit.point;
						blockpos.y /= World.currentworld.brickHeight;
						// Adding a quarter of the normal moves the point out of the hit block into
						// the neighbouring cell that faces the player.
						blockpos += hit.normal / 4;

						// Placement is refused when the target point is closer than 2 units to
						// this object's position.
						if(Vector3.Distance(blockpos, this.transform.position) < 2)
						{
							return;
						}

						// Stock is consumed only when SetBrick reports success; a count reaching 0
						// clears the id, marking the slot empty.
						if(hitchunk.SetBrick((byte)Inventory[selectedSlot].ItemId, blockpos))
						{
							Inventory[selectedSlot].Amount--;

							if(Inventory[selectedSlot].Amount == 0)
							{
								Inventory[selectedSlot].ItemId = 0;
							}
						}
					} 
					


				} else {
					SelectedBlock.SetActive(false);
				}
				#endregion

				#region Inventory HotKeys

				// Number keys pick hotbar slots directly and, unlike scrolling, keep mining
				// progress.
				if(Input.GetKeyDown(KeyCode.Alpha1))
				{
					selectedSlot = 0;
				}
				if(Input.GetKeyDown(KeyCode.Alpha2))
				{
					selectedSlot = 1;
				}
				if(Input.GetKeyDown(KeyCode.Alpha3))
				{
					selectedSlot = 2;
				}
				if(Input.GetKeyDown(KeyCode.Alpha4))
				{
					selectedSlot = 3;
				}
				if(Input.GetKeyDown(KeyCode.Alpha5))
				{
					selectedSlot = 4;
				}

				// Scrolling down steps right through the hotbar, wrapping 4 to 0. It resets
				// progress because the held tool changed.
				if(Input.GetAxis("Mouse ScrollWheel") < 0)
				{
					if(selectedSlot == 4)
					{
						selectedSlot = 0;
					}
					else
					{
						selectedSlot++;
					}
					currentBuildTime = 0.0f;
					SelectedBlock.GetComponent<DestroyBlock> ().ResetTexture ();
				}

				// Scrolling up steps left, wrapping 0 to 4.
				if(Input.GetAxis("Mouse ScrollWheel") > 0)
				{
					if(selectedSlot == 0)
					{
						selectedSlot = 4;
					}
					else
					{
						selectedSlot--;
					}
					currentBuildTime = 0.0f;
					SelectedBlock.GetComponent<DestroyBlock> ().ResetTexture ();
				}

				#endregion

			}
			#endregion
		}
	}

	void OnGUI()
	{
		if(Loaded == false)
		{
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), LoadingTexture);
			// Shows finished chunks over the total, e.g. 100 chunks with 30 waiting reads "70 /
			// 100 Chunks".
			GUI.Label(new Rect(0, 0, Screen.width, Screen.height), (Chunk.chunks.Count - Chunk.chunkWaiting.Count) + " / " + Chunk.chunks.Count + " Chunks");
			return;
		}

		#region Inventory
		if (showinventory) 
		{
			// Rebuilt every frame from the current window width.
			CalculateSlots();

			// GUI.Window returns the rect after any drag this frame.
			inventoryPos = GUI.Window (0, inventoryPos, DrawInventory, "Inventory", InventoryDesign);
			
			// The clamps keep MaxInventoryBorder pixels visible on each edge. For example, with
			// height 1080, a window of 810 and a border of 30, x can go no lower than 30 - 810 =
			// -780.
			if (inventoryPos.x >= Screen.width - MaxInventoryBorder) {
				inventoryPos.x = Screen.width - MaxInventoryBorder;
			}

			if (inventoryPos.x <= MaxInventoryBorder - Screen.height / 4 * 3) {
				inventoryPos.x = MaxInventoryBorder - Screen.height / 4 * 3;
			}

			if (inventoryPos.y >= Screen.height - MaxInventoryBorder) {
				inventoryPos.y = Screen.height - MaxInventoryBorder;
			}

			if (inventoryPos.y <= MaxInventoryBorder - Screen.height / 4 * 3) {
				inventoryPos.y = MaxInventoryBorder - Screen.height / 4 * 3;
			}

			#region For Testing
			itemid = GUI.TextField (new Rect (1, 1, 150, 25), itemid);
			itemamount = GUI.TextField (new Rect (1, 25, 150, 25), itemamount);
			int id, amount;
			// The id is checked against 1..Items.Length; a non-positive amount is rejected inside
			// AddItemToInventory.
			if (GUI.Button (new Rect (1, 50, 150, 25), "Set") && int.TryParse (itemid, out id) && int.TryParse (itemamount, out amount) && id > 0 && id <= Items.Length) {
				AddItemToInventory (id, amount);
			}
			#endregion

			#region ItemInfoBox
			// Input.mousePosition has its origin at the bottom-left and GUI at the top-left, so y
			// is flipped.
			Vector2 mousepos = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
			for(int i = 0; i < SlotRects.Length; i++)
			{
				Rect pos = SlotRects[i];
				pos.x += inventoryPos.x;
				pos.y += inventoryPos.y;

				if(pos.Contains(mousepos))
				{
					// A hovered filled slot opens a tooltip window (id 2) at the mouse showing
					// name and count. Any hovered slot also gets the highlight window (id 1).
					if(Inventory[i].ItemId != 0)
					{
						displayiteminfoindex = Inventory[i].ItemId - 1;

						GUI.Window(2, new Rect(mousepos.x, mousepos.y, Screen.height / 4, Screen.height / 4), DrawItemInfo, Items[Inventory[i].ItemId -1].ItemName + " x" + Inventory[i].Amount, ItemInfoBoxDesign);
					}
					GUI.Window(1, pos, CursorInInv, "", SelectedSlotDesign);
				}
			}
			#endregion
		}
		#endregion

		else if(!showMenu)
		{
			#region Cursor
			// The crosshair is a square one twentieth of screen height, centred on screen.
			float cursorsize = Screen.height / 20;
			float cursoroffset = cursorsize / 2;
			GUI.DrawTexture (new Rect (Screen.width / 2 - cursoroffset, Screen.height / 2 - cursoroffset, cursorsize, cursorsize), CursorText);
			#endregion

			#region Draw InventoryBottom
				// The hotbar strip starts 30% from the left, is 40% wide and fills the bottom
				// eighth of the screen.
				Rect planeinvpos = new Rect (Screen.width / 10 * 3, Screen.height / 8 * 7, Screen.width / 10 * 4, Screen.height / 8);
				GUI.DrawTexture (planeinvpos, InventoryBottom);

			#region Draw All Items in Inventory
			for(int i = 0; i < 5; i++){
				// Cells are spaced one fifth of the strip apart, inset by width/25, with icons
				// width/8 wide and five eighths of the strip tall.
				Rect drawitemrpos = new Rect(planeinvpos.x + (planeinvpos.width / 25 + (planeinvpos.width / 5) * i), planeinvpos.y + planeinvpos.height / 5, planeinvpos.width / 8, planeinvpos.height / 8 * 5);
						
						if(Inventory[i].Amount != 0 && Inventory[i].ItemId != 0)
						{
							// The atlases are 16x16 tiles of 0.0625 UV, read row by row from the
							// top-left, and ids above 256 index ItemTexture after subtracting 256.
							// Ids 1 to 16 sit in the top row. Higher ids drop one row per 16, e.g.
							// id 20 lands in row 1, column 3 (x 0.1875, y 0.875).
							Vector2 uvsize = new Vector2(0.0625f, 0.0625f);
							Vector2 startpos = new Vector2(0, 0.9375f);
							
							int currentitemid = Inventory[i].ItemId;
							int itemidminus = currentitemid;
							if(currentitemid > 256)
							{ itemidminus = itemidminus - 256;}
							
							if(itemidminus >= 17){
								for(int q = 17; q <=itemidminus; q = q + 16)
								{startpos.y = startpos.y - 0.0625f;

									startpos.x = ((itemidminus - q) * 0.0625f);
								}
							}else{
								startpos.x = (itemidminus-1) * 0.0625f;
								}
							
							if(currentitemid > 256)
							{
								GUI.DrawTextureWithTexCoords(drawitemrpos, ItemTexture, new Rect(startpos.x, startpos.y, uvsize.x, uvsize.y));
								
								if(Inventory[i].Amount > 1)
								{
									GUI.Label(drawitemrpos, "x" + Inventory[i].Amount);
								}
							}
							else
							{
								GUI.DrawTextureWithTexCoords(drawitemrpos, BlockTexture, new Rect(startpos.x, startpos.y, uvsize.x, uvsize.y));
								
								if(Inventory[i].Amount > 1)
								{
									GUI.Label(drawitemrpos, "x" + Inventory[i].Amount);
								}
							}
						}
				// The selected slot is framed by drawing an empty window in the highlight style.
				if(i==selectedSlot)
				{
					GUI.Window(1, drawitemrpos, CursorInInv, "", SelectedSlotDesign);
				}
			}
			#endregion
			#endregion
		}
	}

	/// <summary>
	/// Empty window function; the windows that use it only show their style as a frame.
	/// </summary>
	void CursorInInv(int id)
	{

	}

	/// <summary>
	/// Builds the tooltip body from Items[displayiteminfoindex], adding damage only for weapons.
	/// </summary>
	void DrawItemInfo(int id)
	{
		string itemdescription = "";
		itemdescription += "Beschreibung: " + Items[displayiteminfoindex].Description;

		if(Items[displayiteminfoindex].ItemTyp == ItemDefine.ItemType.Weapon)
		{
			itemdescription += "\n\nSchaden: " + Items[displayiteminfoindex].AngriffsSchaden;
		}

		GUI.Label(new Rect(3, 15, Screen.height / 4, Screen.height / 4), itemdescription);
	}

	void DrawInventory(int id)
	{
		// Kept behind the tooltip and highlight windows so those draw on top.
		GUI.BringWindowToBack(id);

		#region Items and Blocks
		int slotid = 0;

			for(int y = 0; y < 5; y++)
			{
				for(int x = 0; x < 5; x++)
				{
					if(Inventory[slotid].Amount != 0 && Inventory[slotid].ItemId != 0)
					{
						Vector2 uvsize = new Vector2(0.0625f, 0.0625f);
						Vector2 startpos = new Vector2(0, 0.9375f);

						int currentitemid = Inventory[slotid].ItemId;
						int itemidminus = currentitemid;
						if(currentitemid > 256)
							{ itemidminus = itemidminus - 256;}

						if(itemidminus >= 17){
						for(int i = 17; i <=itemidminus; i = i + 16)
						{startpos.y = startpos.y - 0.0625f;

							startpos.x = ((itemidminus - i) * 0.0625f);
						}
						}else{
							startpos.x = (itemidminus-1) * 0.0625f;
						}

							if(currentitemid > 256)
							{
								GUI.DrawTextureWithTexCoords(SlotRects[slotid], ItemTexture, new Rect(startpos.x, startpos.y, uvsize.x, uvsize.y));
								
								if(Inventory[slotid].Amount > 1)
								{
									// The count label sits in the bottom-right fifth of the slot.
									GUI.Label(new Rect(SlotRects[slotid].x + (SlotRects[slotid].width / 5) * 4, SlotRects[slotid].y + (SlotRects[slotid].height / 5) * 4, 25, 25), "x" + Inventory[slotid].Amount);
								}
							}
							else
							{
								GUI.DrawTextureWithTexCoords(SlotRects[slotid], BlockTexture, new Rect(startpos.x, startpos.y, uvsize.x, uvsize.y));

								if(Inventory[slotid].Amount > 1)
								{
									GUI.Label(new Rect(SlotRects[slotid].x + (SlotRects[slotid].width / 5) * 4, SlotRects[slotid].y + (SlotRects[slotid].height / 5) * 4, 25, 25), "x" + Inventory[slotid].Amount);
								}
							}
					}

					slotid++;
				}
			}

		#endregion

		// With no argument, the whole window area acts as the drag handle.
		GUI.DragWindow();
	}

	/// <summary>
	/// Returns true only when the full amount was stored, and partial additions made before running
	/// out of room stay in place. The first pass tops up existing stacks of the same id and carries
	/// any overflow. The second fills empty slots. Example with MaxStack 99: adding 10 to a stack
	/// of 95 makes it 99 and puts the remaining 6 into the first empty slot.
	/// </summary>
	public bool AddItemToInventory(int itemid, int amount)
	{
		if(amount > 0)
		{
			int MaxStack = MaxStackSize;

			// Weapons, vehicles and tools never stack beyond one per slot.
			if(Items[itemid - 1].ItemTyp == ItemDefine.ItemType.Weapon || Items[itemid - 1].ItemTyp == ItemDefine.ItemType.Vehicle || Items[itemid - 1].ItemTyp == ItemDefine.ItemType.Werkzeug)
			{
				MaxStack = 1;
			}

		for(int i = 0; i < Inventory.Length; i++){
				if(Inventory[i].ItemId == itemid)
				{
					if(Inventory[i].Amount + amount > MaxStack)
					{
						// Overflow carries on, e.g. 95 + 10 over 99 leaves amount = 6 for later
						// slots.
						amount = (Inventory[i].Amount + amount) - MaxStack;
						Inventory[i].Amount = MaxStack;
					}else
					{
						Inventory[i].Amount += amount;
						return true;
					}
				}
		}

		for(int i = 0; i < Inventory.Length; i++){
				
				if(amount > 0)
				{
						// An id of 0 or less marks the slot as free.
						if(Inventory[i].ItemId <= 0)
						{
							Inventory[i].ItemId = itemid;
	
							if(amount > MaxStack)
							{
								amount -= MaxStack;
								Inventory[i].Amount = MaxStack;
							}
							else
							{
								Inventory[i].Amount = amount;
								return true;
							}	
						}
				}else{return true;}
		}
		}

		return false;
	}

	/// <summary>
	/// Lays out a 5x5 grid relative to the window width: margin w/16 + w/300, pitch w/5.35, size
	/// w/8 - w/79. For w = 810 that gives a margin of about 53.3, a pitch of about 151.4 and a size
	/// of 91. Rows are filled from y = 4 upward, so slots 0 to 4 (the hotbar) form the bottom row.
	/// </summary>
	public void CalculateSlots()
	{
		int slotid = 0;

			for(int y = 4; y >= 0; y--)
			{
				for(int x = 0; x < 5; x++)
				{
				SlotRects[slotid] = new Rect(inventoryPos.width/16 + x * (inventoryPos.width / 5.35f) + (inventoryPos.width / 300), inventoryPos.width/16 + y * (inventoryPos.width / 5.35f) + (inventoryPos.width / 300), (inventoryPos.width / 8) - (inventoryPos.width / 79), (inventoryPos.width / 8) - (inventoryPos.width / 79));
					slotid++;
				}
			}


	}

	/// <summary>
	/// Floors each component toward negative infinity to get cell coordinates, e.g. (-0.25, 2.75,
	/// 1.0) becomes (-1, 2, 1).
	/// </summary>
	public Vector3 FloorVectorToInt(Vector3 floorVec)
	{
		int x = Mathf.FloorToInt(floorVec.x);
		int y = Mathf.FloorToInt(floorVec.y);
		int z = Mathf.FloorToInt(floorVec.z);
		return new Vector3(x, y, z);
	}
}
