// Stand-in for Unity's player loop, plus Time, Application and Debug. The start program builds a scene,
// calls LoadScene, then Step once a simulated frame: Start, Update, coroutines, tickers (tweens),
// animations, OnGUI, deferred Destroy. Script exceptions are logged as Unity's console does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public enum LogType { Error, Assert, Warning, Log, Exception }
	/// <summary>
	/// Only these five values exist here, so any other LANG gives Unknown; Unity's enum lists many
	/// more languages.
	/// </summary>
	public enum SystemLanguage { Chinese, ChineseSimplified, ChineseTraditional, English, Unknown }

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		public static event LogCallback logMessageReceived;
		static string dataPath;

		/// <summary>The setting UNITY_PERSISTENT_DATA_PATH, else ~/.big2; tests set it.</summary>
		public static string persistentDataPath
		{
			get
			{
				if (dataPath == null)
					dataPath = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")
						?? System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".big2");
				System.IO.Directory.CreateDirectory(dataPath);
				return dataPath;
			}
			// Settable here; Unity's persistentDataPath is read-only.
			set { dataPath = value; }
		}

		/// <summary>From the LANG environment variable: zh_TW and zh_HK are Traditional, zh_CN and zh_SG Simplified, other zh… Chinese.</summary>
		public static SystemLanguage systemLanguage
		{
			get
			{
				string lang = Environment.GetEnvironmentVariable("LANG") ?? "";
				if (lang.StartsWith("zh_TW") || lang.StartsWith("zh_HK")) return SystemLanguage.ChineseTraditional;
				if (lang.StartsWith("zh_CN") || lang.StartsWith("zh_SG")) return SystemLanguage.ChineseSimplified;
				if (lang.StartsWith("zh")) return SystemLanguage.Chinese;
				return lang.StartsWith("en") ? SystemLanguage.English : SystemLanguage.Unknown;
			}
		}

		internal static void Log(string condition, string stackTrace, LogType type)
		{
			Console.WriteLine(condition);
			if (type == LogType.Exception && stackTrace.Length > 0) Console.WriteLine(stackTrace);
			logMessageReceived?.Invoke(condition, stackTrace, type);
		}
	}

	public class Debug
	{
		/// <summary>
		/// A null message logs an empty line here; Unity's Debug.Log prints Null.
		/// </summary>
		public static void Log(object message) { Application.Log(message + "", "", LogType.Log); }
		public static void LogWarning(object message) { Application.Log(message + "", "", LogType.Warning); }
		public static void LogError(object message) { Application.Log(message + "", "", LogType.Error); }
		public static void LogException(Exception exception)
		{
			if (exception is TargetInvocationException && exception.InnerException != null) exception = exception.InnerException;
			Application.Log(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
		}
	}

	public static class EngineLoop
	{
		/// <summary>The simulated frame length.</summary>
		public static float step = 1f / 60f;
		public static int frameCount { get; private set; }
		static bool loaded;
		static readonly List<Component> behaviours = new List<Component>();
		static readonly List<Func<float, bool>> tickers = new List<Func<float, bool>>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<Object> toDestroy = new List<Object>();
		internal static readonly List<BoxCollider> colliders = new List<BoxCollider>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		/// <summary>Drops every object, ticker and coroutine (a fresh scene).</summary>
		public static void Clear()
		{
			behaviours.Clear(); tickers.Clear(); coroutines.Clear(); toDestroy.Clear(); colliders.Clear();
			loaded = false; frameCount = 0; Time.time = 0; Time.deltaTime = 0;
			Input.SetFrame(null, false, Vector3.zero);
			Camera.allCameras.Clear();
		}

		/// <summary>Awake and OnEnable for every behaviour under the roots, in that order, as a scene load does.</summary>
		public static void LoadScene(params GameObject[] roots)
		{
			loaded = true;
			foreach (GameObject root in roots) Activate(root.transform);
		}

		public static void AddTicker(Func<float, bool> tick) { tickers.Add(tick); }

		internal static void Added(Component component)
		{
			if (component is BoxCollider box) colliders.Add(box);
			if (component is Behaviour) behaviours.Add(component);
			if (loaded && component.gameObject.activeInHierarchy) Wake(component);
		}

		static void Wake(Component c)
		{
			if (!c.awoken) { c.awoken = true; Guard(c.EngineAwake); }
			if (!c.enabledCalled && c.IsEnabled && !c.destroyed && c.gameObject.activeInHierarchy) { c.enabledCalled = true; Guard(c.EngineEnable); }
		}

		static void Activate(Transform t)
		{
			if (!t.gameObject.activeInHierarchy) return;
			foreach (Component c in new List<Component>(t.gameObject.components)) if (c is Behaviour) Wake(c);
			foreach (Transform child in new List<Transform>(t.children)) Activate(child);
		}

		static void Deactivate(Transform t)
		{
			foreach (Component c in new List<Component>(t.gameObject.components))
				if (c.enabledCalled && (!c.gameObject.activeInHierarchy || !c.IsEnabled)) { c.enabledCalled = false; Guard(c.EngineDisable); }
			foreach (Transform child in new List<Transform>(t.children)) Deactivate(child);
		}

		/// <summary>Runs a change of active state or parent, then OnEnable/OnDisable for what it changed.</summary>
		internal static void ChangeHierarchy(GameObject root, Action change)
		{
			change();
			if (!loaded) return;
			Deactivate(root.transform);
			Activate(root.transform);
		}

		internal static void Refresh(Behaviour b)
		{
			if (!loaded) return;
			if (b.enabled) Activate(b.transform); else Deactivate(b.transform);
		}

		internal static void DestroyLater(Object obj) { toDestroy.Add(obj); }

		/// <summary>One simulated frame.</summary>
		public static void Step()
		{
			// No FixedUpdate or LateUpdate calls are made in this loop, and OnGUI runs once per
			// frame; Unity calls all three, OnGUI once per GUI event.
			frameCount++;
			Time.deltaTime = step;
			Time.time += step;
			List<Component> live = behaviours.FindAll(b => b.enabledCalled && !b.destroyed);
			foreach (Component c in live)
				if (c is MonoBehaviour m && !m.started && m.enabledCalled) { m.started = true; Call(m, "Start"); }
			foreach (Component c in live)
				if (c is MonoBehaviour m && m.started && m.enabledCalled) Call(m, "Update");
			foreach (Coroutine co in new List<Coroutine>(coroutines)) if (!co.done) Resume(co, false);
			coroutines.RemoveAll(co => co.done);
			foreach (Func<float, bool> tick in new List<Func<float, bool>>(tickers))
			{
				bool more = false;
				try { more = tick(step); } catch (Exception e) { Debug.LogException(e); }
				if (!more) tickers.Remove(tick);
			}
			foreach (Component c in live)
				if (c is Animation a && a.enabledCalled) Guard(() => a.Advance(step));
			foreach (Component c in live)
				if (c is MonoBehaviour m && m.started && m.enabledCalled) Call(m, "OnGUI");
			foreach (Object o in toDestroy) o.DestroyNow();
			toDestroy.Clear();
			behaviours.RemoveAll(b => b.destroyed);
			colliders.RemoveAll(b => b.destroyed);
		}

		static void Guard(Action action)
		{
			try { action(); } catch (Exception e) { Debug.LogException(e); }
		}

		/// <summary>Calls a script's message method (any access, declared on the class or a base), as Unity does.</summary>
		internal static void Call(MonoBehaviour target, string method)
		{
			Type type = target.GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo info))
			{
				for (Type t = type; t != null && info == null; t = t.BaseType)
					info = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[(type, method)] = info;
			}
			if (info == null) return;
			try
			{
				object result = info.Invoke(target, null);
				if (result is IEnumerator routine) StartCoroutine(target, routine);
			}
			catch (Exception e) { Debug.LogException(e); }
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			owner.coroutines.Add(co);
			coroutines.Add(co);
			Resume(co, true);
			return co;
		}

		internal static IEnumerator InvokeLater(MonoBehaviour owner, string method, float time)
		{
			yield return new WaitForSeconds(time);
			Call(owner, method);
		}

		/// <summary>Runs a coroutine to its next yield; what it yields says when it goes on.</summary>
		static void Resume(Coroutine co, bool first)
		{
			if (!first)
			{
				if (co.frame == frameCount) return;
				if (co.waitingOn is Coroutine inner && !inner.done) return;
				if (co.waitingOn is WWW www && !www.isDone) return;
				if (Time.time + 1e-5f < co.resumeTime) return;
			}
			co.waitingOn = null;
			co.resumeTime = 0;
			co.frame = frameCount;
			while (co.stack.Count > 0)
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { co.done = true; return; }
				IEnumerator top = co.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Debug.LogException(e); co.done = true; return; }
				if (!more) { co.stack.Pop(); continue; }
				object yielded = top.Current;
				if (yielded is IEnumerator nested) { co.stack.Push(nested); continue; }
				if (yielded is WaitForSeconds wait) co.resumeTime = Time.time + wait.seconds;
				co.waitingOn = yielded;
				return;
			}
			co.done = true;
			co.owner.coroutines.Remove(co);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
