/*
 * Serializable per-block mining rule for a tool: a time reduction, plus an optional replacement
 * block and dropped item.
 */
using System;
using UnityEngine;

[Serializable] 
public class ItemIncreaseTime
{
	public int BlockID;
	public int IncreaseTimeBy;
	public bool ChangeBlockAfterDestroy;
	public int otherBlockId;
	public int otherItemID;
}
