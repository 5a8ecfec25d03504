// Stand-in for the Unity engine, not Unity itself: scene loading goes to the scenes the host
// registered with Engine.AddScene.
namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }

		public static Scene GetActiveScene() { return new Scene { name = Engine.SceneName }; }
	}
}
