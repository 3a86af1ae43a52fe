/*
 * Loads the menu scene directly and clicks its buttons by pointer position, checking each page by
 * the controls a shown frame prints.
 */
using Xunit;

public class MenuTests
{
	const string Buttons = "Button 133 100 532 60 Spiel starten\nButton 133 400 532 60 Einstellungen\nButton 133 500 532 60 Credits\n";

	[Fact]
	public void PagesOpenAndGoBack()
	{
		Program.Load("menu");
		Assert.Contains(Buttons, Host.Run("show"));

		// Pointer 400 420 lies inside Einstellungen, which spans 133 to 665 across and 400 to 460
		// down.
		string settings = Host.Run("click 400 420", "show");
		Assert.Contains("Box 0 0 800 20 Einstellungen\nButton 0 20 800 60 Zurück", settings);
		Assert.DoesNotContain("Credits", settings);
		Assert.Contains(Buttons, Host.Run("click 400 50", "show"));

		string credits = Host.Run("click 400 510", "show");
		Assert.Contains("Copyright by Nordlicht Studio\nButton 0 180 800 60 Zurück", credits);
		Assert.Contains(Buttons, Host.Run("click 400 200", "show"));
	}

	[Fact]
	public void SpielStartenLoadsTheGame()
	{
		Program.Load("menu");
		// The click loads the game after its frame, so the next shown frame has already built the
		// first chunk.
		string shown = Host.Run("click 400 110", "show");
		Assert.Contains("Label 0 0 800 600 1 / 4 Chunks", shown);
		Assert.DoesNotContain("Spiel starten", shown);
	}
}
