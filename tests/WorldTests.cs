/*
 * Checks loading, the block marker, mining and building in a fresh game scene, reading bricks from
 * the chunk at the origin and marker positions from printed renderers.
 */
using UnityEngine;
using Xunit;

public class WorldTests
{
	static byte Brick(float x, float y, float z)
	{
		// Chunk 0 is made first and covers x and z from 0 to 8.
		return Chunk.chunks[0].GetByte(new Vector3(x, y, z));
	}

	[Fact]
	public void LoadingCountsUpThenPlayStarts()
	{
		Program.Load("game");
		string first = Host.Run("show");
		Assert.Contains("Cursor free", first);
		// The first frame draws the loading screen with one chunk built, and each later frame
		// builds one more.
		Assert.Contains("DrawTexture 0 0 800 600 Ladebild\nLabel 0 0 800 600 1 / 4 Chunks", first);
		Assert.Contains("2 / 4 Chunks", Host.Run("show"));
		string playing = Host.Run("wait 2", "show");
		Assert.Contains("Cursor locked", playing);
		Assert.Contains("DrawTexture 385 285 30 30 Fadenkreuz", playing);
		Assert.DoesNotContain("Chunks", playing);
	}

	[Fact]
	public void SelectedBlockMarksTheBlockLookedAt()
	{
		Host.Play();
		// Looking down from y 5.5, the ray meets the grass top at y 4 first, so the marked brick
		// is centred at 3.5.
		Assert.Contains("Renderer SelectedBlock at 4.5 3.5 4.5", Host.Run("show"));
		Assert.Contains("Renderer SelectedBlock at 0.5 1.5 4.5", Host.Run("at -2 1.5 4.5", "look 1 0 0", "show"));
		Assert.DoesNotContain("SelectedBlock", Host.Run("look 0 1 0", "show"));
	}

	[Fact]
	public void MiningShowsTheStagesThenTakesTheBlock()
	{
		PlayerIO io = Host.Play();
		// Key 3 picks the empty slot 2, so this is mining by hand; grass breaks after 12 held
		// frames but not after 4.
		Assert.Contains("SelectedBlock at 4.5 3.5 4.5 texture Riss2", Host.Run("key 3", "hold 4", "show"));
		Assert.Equal(3, Brick(4.5f, 3.5f, 4.5f));
		Host.Run("hold 8");
		Assert.Equal(0, Brick(4.5f, 3.5f, 4.5f));
		Assert.Equal(3, io.Inventory[2].ItemId);
		// Once the grass is gone, the stone below is marked.
		Assert.Contains("SelectedBlock at 4.5 2.5 4.5 texture Auswahl", Host.Run("wait 1", "show"));
	}

	[Fact]
	public void BlocksBreakOnlyAsTheirRulesAllow()
	{
		PlayerIO io = Host.Play();
		// By hand, neither bedrock nor stone breaks in 40 held frames.
		Host.Run("key 3", "at -2 0.5 4.5", "look 1 0 0", "hold 40");
		Assert.Equal(1, Brick(0.5f, 0.5f, 4.5f));
		Host.Run("at -2 1.5 4.5", "hold 40");
		Assert.Equal(2, Brick(0.5f, 1.5f, 4.5f));
		// The tool takes a second off the stone's two
		Host.Run("key 1", "hold 12");
		Assert.Equal(0, Brick(0.5f, 1.5f, 4.5f));
		Assert.Equal(2, io.Inventory[2].ItemId);
	}

	[Fact]
	public void ToolChangesGrasIntoErde()
	{
		PlayerIO io = Host.Play();
		// Slot 0 holds the pickaxe, so grass turns into Erde and drops a Grassode.
		Host.Run("hold 12");
		Assert.Equal(4, Brick(4.5f, 3.5f, 4.5f));
		Assert.Equal(5, io.Inventory[2].ItemId);
		Assert.Equal(1, io.Inventory[2].Amount);
	}

	[Fact]
	public void BuildingPutsTheSelectedBlock()
	{
		PlayerIO io = Host.Play();
		io.AddItemToInventory(3, 2);
		Host.Run("key 3", "use");
		// Nothing is built straight below the player.
		Assert.Equal(0, Brick(4.5f, 4.5f, 4.5f));
		Host.Run("look 2 -1.5 0", "use");
		Assert.Equal(3, Brick(6.5f, 4.5f, 4.5f));
		Assert.Equal(1, io.Inventory[2].Amount);

		// The pickaxe is no block, so using it builds nothing.
		Host.Run("look -2 -1.5 0", "key 1", "use");
		Assert.Equal(0, Brick(2.5f, 4.5f, 4.5f));
		Host.Run("key 3", "use");
		Assert.Equal(3, Brick(2.5f, 4.5f, 4.5f));
		// The second Erde used empties the slot back to id 0.
		Assert.Equal(0, io.Inventory[2].ItemId);
	}
}
