// Stand-in for the Unity engine, not Unity itself: the host's side of it. The host registers its
// scenes, then drives frames at a fixed step; each frame runs the pending Starts, the Updates, the
// host's animation pass and the coroutines, in Unity's order. Scripts never call this class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static string pendingScene;
		static bool loading;

		/// <summary>Seconds of host time a frame takes, before Time.timeScale.</summary>
		public static float FrameStep = 1f / 60f;
		static int Frame;
		internal static double ScaledTime;
		public static string SceneName { get; private set; } = "";

		/// <summary>The host's animation pass, run each frame after the Updates.</summary>
		public static Action Animate;

		/// <summary>Exceptions the scripts threw; Unity logs them and carries on, and so does this.</summary>
		public static readonly List<string> Errors = new List<string>();

		internal static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }

		public static void AddScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Looks an object of the scene up by name, inactive ones too.</summary>
		public static GameObject Find(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		internal static void Register(GameObject o) { objects.Add(o); }
		internal static void Unregister(GameObject o) { objects.Remove(o); }

		internal static void RequestScene(string name) { pendingScene = name; }

		/// <summary>Runs one frame.</summary>
		public static void Step()
		{
			LoadPendingScene();
			Frame++;
			ScaledTime += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && script.awoken && script.enabled && script.IsAlive && script.gameObject.activeInHierarchy)
				{
					script.started = true;
					Call(script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.started && script.enabled && script.IsAlive && script.gameObject.activeInHierarchy) Call(script, "Update");
			}
			Animate?.Invoke();
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (!co.owner.IsAlive || !co.owner.gameObject.activeInHierarchy) co.done = true;
				else if (co.yieldFrame != Frame && Ready(co)) Advance(co);
			}
			coroutines.RemoveAll(co => co.done);
			Input.EndFrame();
			LoadPendingScene();
		}

		/// <summary>Runs frames for the given seconds of host time.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameStep);
			for (int i = 0; i < frames; i++) Step();
		}

		/// <summary>OnApplicationQuit to every script, as Unity does when the game closes.</summary>
		public static void Quit()
		{
			foreach (MonoBehaviour script in Scripts()) Call(script, "OnApplicationQuit");
		}

		/// <summary>Empties the engine: scenes, objects, prefs, assets, time, input and ads.</summary>
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			scenes.Clear();
			Errors.Clear();
			pendingScene = null;
			SceneName = "";
			Animate = null;
			Frame = 0;
			ScaledTime = 0;
			Time.timeScale = 1f;
			PlayerPrefs.DeleteAll();
			Resources.Clear();
			Input.Clear();
			Advertisement.Reset();
		}

		static void LoadPendingScene()
		{
			if (pendingScene == null) return;
			string name = pendingScene;
			pendingScene = null;
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.Log("Scene '" + name + "' couldn't be loaded: it is not in this build.");
				return;
			}
			foreach (GameObject o in objects.ToArray()) Object.Destroy(o);
			coroutines.Clear();
			Animate = null;
			SceneName = name;
			loading = true;
			try { build(); }
			finally { loading = false; }
			foreach (GameObject o in objects.ToArray())
			{
				if (o.activeInHierarchy) ActiveChanged(o, true);
			}
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			return objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());
		}

		internal static void ActiveChanged(GameObject o, bool active)
		{
			foreach (Component c in o.components.ToArray())
			{
				if (active) Wake(c);
				else if (c is Behaviour b) Sleep(b);
			}
			if (!active) coroutines.RemoveAll(co => co.owner.gameObject == o);
		}

		/// <summary>Awake, then OnEnable when enabled; held back while the host builds a scene.</summary>
		internal static void Wake(Component c)
		{
			if (loading || !(c is Behaviour b) || !b.gameObject.activeInHierarchy) return;
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			if (b.enabled && !b.live && b.IsAlive && b.gameObject.activeInHierarchy)
			{
				b.live = true;
				Call(b, "OnEnable");
			}
		}

		internal static void Sleep(Behaviour b)
		{
			if (!b.live) return;
			b.live = false;
			Call(b, "OnDisable");
		}

		/// <summary>Calls a parameterless message, as Unity calls Awake, Start or Update.</summary>
		internal static void Call(Component c, string message)
		{
			MethodInfo method = Method(c.GetType(), message, 0);
			if (method == null) return;
			object result = Invoke(c, method, null);
			if (result is IEnumerator routine && c is MonoBehaviour script) StartCoroutine(script, routine);
		}

		internal static void Send(GameObject o, string message, object value)
		{
			if (!o || !o.activeInHierarchy) return;
			bool received = false;
			foreach (MonoBehaviour script in o.components.OfType<MonoBehaviour>().ToArray())
			{
				MethodInfo method = Method(script.GetType(), message, 1) ?? Method(script.GetType(), message, 0);
				if (method == null) continue;
				received = true;
				ParameterInfo[] parameters = method.GetParameters();
				object[] args = parameters.Length == 0 ? null : new[] { Convert(value, parameters[0].ParameterType) };
				Invoke(script, method, args);
			}
			if (!received) Debug.Log("SendMessage " + message + " has no receiver!");
		}

		static object Convert(object value, Type type)
		{
			if (value == null || type.IsInstanceOfType(value)) return value;
			return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
		}

		static MethodInfo Method(Type type, string name, int parameterCount)
		{
			if (methods.TryGetValue((type, name + parameterCount), out MethodInfo cached)) return cached;
			MethodInfo found = null;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameterCount);
			}
			methods[(type, name + parameterCount)] = found;
			return found;
		}

		static object Invoke(object target, MethodInfo method, object[] args)
		{
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException);
				return null;
			}
		}

		/// <summary>Prints and collects an exception a script threw, the host's calls' too.</summary>
		public static void Report(Exception e)
		{
			string where = e.StackTrace?.Split('\n').FirstOrDefault()?.Trim() ?? "";
			string line = e.GetType().Name + ": " + e.Message + " " + where;
			Errors.Add(line);
			Console.WriteLine(line);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var co = new Coroutine { owner = owner, routine = routine };
			if (!owner.gameObject.activeInHierarchy)
			{
				Debug.Log("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return co;
			}
			Advance(co);
			if (!co.done) coroutines.Add(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			try
			{
				if (!co.routine.MoveNext())
				{
					co.done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Report(e);
				co.done = true;
				return;
			}
			co.waitingOn = co.routine.Current;
			co.yieldFrame = Frame;
			if (co.waitingOn is WaitForSeconds wait) co.resumeAt = ScaledTime + wait.seconds;
		}

		static bool Ready(Coroutine co)
		{
			switch (co.waitingOn)
			{
				case WaitForSeconds _: return ScaledTime >= co.resumeAt - 1e-6;
				case WWW www: return www.isDone;
				default: return true;
			}
		}
	}
}
