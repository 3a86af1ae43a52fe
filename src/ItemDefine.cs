/*
 * Serializable definition of one item or block, holding its categories, durability, damage,
 * destroy time and the per-block time reductions a tool grants while mining.
 */
using System;
using UnityEngine;

[Serializable] 
public class ItemDefine {
	public enum BlockType {
		Blätter,
		Gestein,
		Wolle,
		Holz,
		Erze,
		Erzblock,
		Erde,
		Dekoration,
		Fahrzeuge,
		Undestroyable
	};

	public enum ItemType {
		Weapon,
		Werkzeug,
		Vehicle,
		Construct,
		Use,
		Crafting,
		Fuel,
		None
	};

	public string ItemName;
	public ItemType ItemTyp;
	[Multiline]
	public string Description;
	public BlockType BlockTyp;
	public int MaxZustand;
	public int AngriffsSchaden;
	public int DestroyTime;
	public ItemIncreaseTime[] IncreaseTimeAtBlock;
	/// <summary>
	/// When false, the block can only be mined while the selected item has an IncreaseTimeAtBlock
	/// entry for its id.
	/// </summary>
	public bool DestroyWithoutIncreaseTime = true;
}
