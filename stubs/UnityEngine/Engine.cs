// Stand-in for the Unity player loop: it plays scenes built by the host's builders, one frame of
// 1/60 s at a time (Start before a behaviour's first Update, then Update on enabled behaviours of
// active objects, then coroutines), runs messages and coroutines by name, ends a coroutine once its
// behaviour's object is inactive or destroyed, changes scene at the end of the frame, and prints
// what a person would see or hear.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static string pendingLevel;

		/// <summary>Makes the scene of each name on its root object; the host fills it.</summary>
		public static readonly Dictionary<string, Action<GameObject>> Builders = new Dictionary<string, Action<GameObject>>();

		public static TextWriter Out = Console.Out;

		public static string SceneName { get; private set; }

		public static GameObject SceneRoot { get; private set; }

		public static int FrameCount { get; private set; }

		internal static double Now => FrameCount / 60.0;

		public static void Print(string line) => Out.WriteLine(line);

		/// <summary>Every object of the scene, parents before their children.</summary>
		public static IEnumerable<GameObject> AllObjects()
		{
			foreach (GameObject root in roots.ToList()) {
				foreach (GameObject o in WithChildren(root)) {
					yield return o;
				}
			}
		}

		static IEnumerable<GameObject> WithChildren(GameObject o)
		{
			yield return o;
			foreach (Transform child in o.transform.children.ToList()) {
				foreach (GameObject c in WithChildren(child.gameObject)) {
					yield return c;
				}
			}
		}

		/// <summary>Drops the old scene's objects and coroutines, builds the named one and starts it.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject o in roots.ToList()) {
				o.MarkDestroyed();
			}
			roots.Clear();
			behaviours.Clear();
			coroutines.Clear();
			pendingLevel = null;
			SceneName = name;
			Print("scene " + name);
			SceneRoot = new GameObject(name, true);
			Builders[name](SceneRoot);
			RunStarts();
		}

		internal static void RequestLevel(string name) => pendingLevel = name;

		/// <summary>Plays one frame; input, if given, is what the person does at its start.</summary>
		public static void Frame(Action input = null)
		{
			FrameCount++;
			input?.Invoke();
			RunStarts();
			foreach (MonoBehaviour mb in behaviours.ToList()) {
				if (mb.started && Runs(mb)) {
					mb.Call("Update");
				}
			}
			foreach (Coroutine co in coroutines.ToList()) {
				if (!co.done && Due(co)) {
					Step(co);
				}
			}
			coroutines.RemoveAll(co => co.done);
			if (pendingLevel != null) {
				LoadScene(pendingLevel);
			}
		}

		/// <summary>Plays frames for that much simulated time.</summary>
		public static void Wait(double seconds)
		{
			int frames = (int)Math.Round(seconds * 60);
			for (int i = 0; i < frames; i++) {
				Frame();
			}
		}

		static bool Runs(MonoBehaviour mb) => !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy;

		static void RunStarts()
		{
			foreach (MonoBehaviour mb in behaviours.ToList()) {
				if (!mb.started && Runs(mb)) {
					mb.started = true;
					mb.Call("Start");
				}
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			coroutines.Add(co);
			Step(co);
			return co;
		}

		static bool Due(Coroutine co) => FrameCount >= co.resumeFrame && Now >= co.resumeTime - 1e-5;

		/// <summary>As in Unity, a coroutine ends for good once its behaviour's object is inactive or destroyed.</summary>
		static bool Orphaned(Coroutine co) => !co.owner || !co.owner.gameObject.activeInHierarchy;

		internal static void EndOrphans()
		{
			foreach (Coroutine co in coroutines) {
				co.done |= Orphaned(co);
			}
		}

		/// <summary>Runs the routine to its next yield: WaitForSeconds waits simulated time, anything else a frame.</summary>
		static void Step(Coroutine co)
		{
			if (Orphaned(co) || !co.routine.MoveNext()) {
				co.done = true;
			} else if (co.routine.Current is WaitForSeconds w) {
				co.resumeFrame = 0;
				co.resumeTime = Now + w.seconds;
			} else {
				co.resumeFrame = FrameCount + 1;
				co.resumeTime = 0;
			}
		}

		/// <summary>
		/// Calls, on every behaviour of the object, the method of that name (private and
		/// base-class ones too) that takes the value, or none; an IEnumerator is started.
		/// </summary>
		internal static void SendMessage(GameObject target, string methodName, object value, bool hasValue)
		{
			bool received = false;
			foreach (Component c in target.components.ToList()) {
				if (!(c is MonoBehaviour mb)) {
					continue;
				}
				MethodInfo m = FindMethod(mb.GetType(), methodName, value, hasValue);
				if (m == null) {
					continue;
				}
				received = true;
				object result = m.Invoke(mb, m.GetParameters().Length == 1 ? new[] { value } : null);
				if (result is IEnumerator routine) {
					StartCoroutine(mb, routine);
				}
			}
			if (!received) {
				Print("SendMessage " + methodName + " has no receiver!");
			}
		}

		internal static MethodInfo FindMethod(Type type, string name, object value, bool hasValue)
		{
			MethodInfo none = null;
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType) {
				foreach (MethodInfo m in t.GetMethods(Members | BindingFlags.DeclaredOnly)) {
					if (m.Name != name) {
						continue;
					}
					ParameterInfo[] ps = m.GetParameters();
					if (hasValue && ps.Length == 1 && (value == null || ps[0].ParameterType.IsInstanceOfType(value))) {
						return m;
					}
					if (ps.Length == 0 && none == null) {
						none = m;
					}
				}
			}
			return none;
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies()) {
				Type t = a.GetTypes().FirstOrDefault(x => x.Name == name && typeof(Component).IsAssignableFrom(x));
				if (t != null) {
					return t;
				}
			}
			return null;
		}

		/// <summary>The scene stand-in's part, as Unity's serializer and the scene would do it.</summary>
		internal static void FillFields(MonoBehaviour mb)
		{
			foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)) {
				if (f.GetValue(mb) != null) {
					continue;
				}
				if (f.FieldType == typeof(string)) {
					f.SetValue(mb, "");
				} else if (f.FieldType == typeof(GameObject)) {
					f.SetValue(mb, SceneChild(f.Name));
				} else if (typeof(Component).IsAssignableFrom(f.FieldType)) {
					f.SetValue(mb, SceneChild(f.Name).GetComponent(f.FieldType));
				}
			}
		}

		static GameObject SceneChild(string name) => SceneRoot.transform.FindChild(name).gameObject;
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60f;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.RequestLevel(name);

		public static void OpenURL(string url) => Engine.Print("url " + url);
	}
}
