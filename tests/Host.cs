using System;
using System.IO;
using Xunit;

// The jobs share the engine's static state, as one running game does
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Host
{
	// Types the commands into the start program and answers what it printed
	public static string Run(params string[] commands)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			foreach(string command in commands)
				Program.Command(command);
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	// The game scene, loaded, with the player above the ground looking down
	public static PlayerIO Play()
	{
		Program.Load("game");
		Run("wait 5");
		return PlayerIO.currentPlayerIO;
	}
}
