/*
 * Replays a recorded command session and checks the console text it leaves. Run sends the console
 * into a buffer, starts Program against a ProgressServer's address, and feeds each line of the
 * session file to Shell.Execute. It then returns what was printed, and each test looks for the
 * lines it expects.
 */
using System;
using System.IO;
using ProgressServerStandIn;
using Xunit;

public class ExampleTests
{
	static string Run(string session)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			using (var server = new ProgressServer())
			{
				Program.Start(server.Address);
				foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, session)))
				{
					// A false result ends the session there; the file's remaining lines are not
					// run.
					if (!Shell.Execute(line)) break;
				}
			}
		}
		finally
		{
			// Restored in finally so that a session that throws doesn't leave later tests writing
			// into this buffer.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	[Fact]
	public void TheFightSessionEndsOnTheWinBoard()
	{
		string output = Run("fight-session.txt");
		Assert.Contains("Player2 KO!", output);
		Assert.Contains("VictoryLoose: WINNER", output);
		Assert.Contains("Clear Table", output);
	}

	[Fact]
	public void TheLeagueSessionReachesTheLeagueFight()
	{
		string output = Run("league-session.txt");
		Assert.Contains("FighterName: Marco Valli", output);
		Assert.Contains("Row0: Sven Larsen | 1 | 0 | 1 | 3", output);
		Assert.Contains("PairingPlayer2: Arjun Rao", output);
		Assert.Contains("ScorePlayer2Name: Arjun Rao", output);
	}

	[Fact]
	public void AMissingSceneIsSaidSo()
	{
		string output = Run("missing-scene.txt");
		Assert.Contains("Scene 'Training' couldn't be loaded", output);
		Assert.Contains("? scene NAME", output);
	}
}
