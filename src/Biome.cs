/*
 * Serializable pair of a display name and description text, with placeholder defaults.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Biome{
	public string name = "Unknown Biome";
	public string desc = "No desc";
}
