/*
 * One inventory slot, holding an item id (0 means empty), a count, a condition value and string
 * parameters.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemStack
{
	public int ItemId;
	public int Amount;
	public int AktuellerZustand;
	public string[] parameter;
}
