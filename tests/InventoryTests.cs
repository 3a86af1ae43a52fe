/*
 * Checks the inventory window, hotbar, item info box and slot choice in a fresh game scene. The
 * tests type commands through Host and match the lines that shown frames print, or read PlayerIO's
 * slots directly.
 */
using System.Linq;
using Xunit;

public class InventoryTests
{
	[Fact]
	public void IOpensAndClosesTheInventory()
	{
		Host.Play();
		string open = Host.Run("key I", "show");
		Assert.Contains("Cursor free", open);
		Assert.Contains("Window 0 0 450 450 Inventory", open);
		string closed = Host.Run("key I", "show");
		Assert.Contains("Cursor locked", closed);
		Assert.DoesNotContain("Inventory", closed);
	}

	[Fact]
	public void SetAddsItemsToSlotsAndHotbar()
	{
		Host.Play();
		// 120 of block 3 are spread as one stack of 99 and a second of 21, as the x99 and x21
		// labels show.
		string shown = Host.Run("key I", "click 50 10", "type 3", "click 50 35", "type 120", "click 50 60", "show");
		Assert.Contains("DrawTextureWithTexCoords 197.8493 366.0736 50.5538 50.5538 Blöcke 0.125 0.9375 0.0625 0.0625\nLabel 238.2923 406.5167 25 25 x99", shown);
		Assert.Contains("Label 322.4045 406.5167 25 25 x21", shown);
		Assert.Contains("DrawTextureWithTexCoords 380.8 540 40 46.875 Blöcke 0.125 0.9375 0.0625 0.0625\nLabel 380.8 540 40 46.875 x99", Host.Run("key I", "show"));
	}

	[Fact]
	public void AddItemToInventoryFillsStacksThenEmptySlots()
	{
		PlayerIO io = Host.Play();
		Assert.True(io.AddItemToInventory(3, 150));
		Assert.True(io.AddItemToInventory(3, 10));
		// 150 fills one stack to 99 and leaves 51, and the next 10 raise that stack to 61.
		Assert.Equal(new[] { 99, 61 }, io.Inventory.Where(s => s.ItemId == 3).Select(s => s.Amount));
		Assert.True(io.AddItemToInventory(258, 2));
		// Swords are one to a slot, so the two new ones take two more slots beside the one in slot
		// 1.
		Assert.Equal(3, io.Inventory.Count(s => s.ItemId == 258 && s.Amount == 1));
		// An amount of zero is refused and adds nothing.
		Assert.False(io.AddItemToInventory(4, 0));
		Assert.DoesNotContain(io.Inventory, s => s.ItemId == 4);
		// More than the free room is refused, yet the test sees every slot filled.
		Assert.False(io.AddItemToInventory(4, 99 * 25));
		Assert.Equal(0, io.Inventory.Count(s => s.ItemId == 0));
	}

	[Fact]
	public void DraggedWindowStaysWithinTheBorder()
	{
		Host.Play();
		// The 450-pixel window keeps 30 pixels on the 800 by 600 screen: 800 − 30 = 770, and 30 −
		// 450 = −420.
		Assert.Contains("Window 770 570 450 450 Inventory", Host.Run("key I", "mouse 100 100", "drag 2000 2000", "show"));
		Assert.Contains("Window -420 -420 450 450 Inventory", Host.Run("mouse 780 580", "drag -2000 -2000", "show"));
	}

	[Fact]
	public void HoveringASlotShowsTheItem()
	{
		Host.Play();
		string weapon = Host.Run("key I", "mouse 140 390", "show");
		Assert.Contains("Window 140 390 150 150 Schwert x1\nLabel 143 405 150 150 Beschreibung: Eine scharfe Klinge.\\n\\nSchaden: 5", weapon);
		Assert.Contains("Window 113.7372 366.0736 50.5538 50.5538 \n", weapon);
		string tool = Host.Run("mouse 60 390", "show");
		Assert.Contains("Spitzhacke x1", tool);
		Assert.DoesNotContain("Schaden", tool);
	}

	[Fact]
	public void KeysAndWheelChooseTheSlot()
	{
		PlayerIO io = Host.Play();
		// Across five hotbar slots, scroll −1 from slot 4 wraps to 0 and scroll 1 from 0 wraps
		// back to 4.
		Host.Run("key 5", "scroll -1");
		Assert.Equal(0, io.selectedSlot);
		Host.Run("scroll 1");
		Assert.Equal(4, io.selectedSlot);
		Assert.Contains("Window 316.8 540 40 46.875 \n", Host.Run("key 2", "show"));
	}
}
