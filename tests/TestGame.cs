using System.Linq;
using ProgressServerStandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game as the example does and loads a scene built by the example's own scene code.
/// </summary>
static class TestGame
{
	/// <summary>No server listens here: posts fail at once.</summary>
	public const string NoServer = "http://127.0.0.1:9";

	public static void Load(string scene, string server = NoServer)
	{
		Program.Start(server);
		SceneManager.LoadScene(scene);
		Engine.Step();
	}

	public static GameObject Find(string name) { return Engine.Find(name); }
	public static T Get<T>(string name) { return Engine.Find(name).GetComponent<T>(); }
	public static string Text(string name) { return Get<Text>(name).text; }

	/// <summary>Runs commands as the example reads them.</summary>
	public static void Do(params string[] commands)
	{
		foreach (string c in commands) Shell.Execute(c);
	}

	public static void NoErrors()
	{
		Assert.Empty(Engine.Errors);
	}
}
