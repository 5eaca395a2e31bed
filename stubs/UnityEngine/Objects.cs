// Stand-in for the Unity engine's object model: GameObject, its components and the built-in
// components that src/ uses. Only the members that src/ calls, plus what the scene loop needs.
// Scene stand-in (scenes are not written): adding a behaviour makes its null public strings "",
// and fills each null public GameObject field with the scene root's child of that name (made if
// absent) and each null public component field with such a child holding that component.
// GetComponent<T>() and GetComponent("T") add the component when the object has none, and
// Transform.FindChild(name) makes the child when absent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable CS0660, CS0661
	public class Object
	{
		public string name;

		public static implicit operator bool(Object o) => o != null;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b) => (a is null || a.destroyed) ? (b is null || b.destroyed) : ReferenceEquals(a, b);

		public static bool operator !=(Object a, Object b) => !(a == b);

		internal bool destroyed;

		internal Object Copy() => (Object)MemberwiseClone();

		public static Object Instantiate(Object original) => Instantiate(original, null, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Instantiate(original, (Vector3?)position, rotation);

		static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			if (original is GameObject go) {
				GameObject copy = go.Clone(null);
				copy.name = go.name + "(Clone)";
				if (position.HasValue) {
					copy.transform.localPosition = position.Value;
					copy.transform.localRotation = rotation.Value;
				}
				copy.AwakeAll();
				return copy;
			}
			// Copies only the component, not attached to any object; Unity's Instantiate of a
			// component clones its whole GameObject.
			Object clone = original.Copy();
			clone.name = original.name + "(Clone)";
			return clone;
		}

		public static void Destroy(Object obj)
		{
			if (obj is GameObject go) {
				// Destroys at once; Unity defers destruction to the end of the frame.
				go.transform.parent = null;
				Engine.roots.Remove(go);
				go.MarkDestroyed();
			} else if (obj is Component c) {
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				Engine.behaviours.Remove(c as MonoBehaviour);
			}
		}

		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelf = true;
		public string tag = "Untagged";

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			components.Add(new Transform { gameObject = this });
			if (inScene) {
				Engine.roots.Add(this);
			}
		}

		public Transform transform => (Transform)components[0];

		public GameObject gameObject => this;

		public Renderer renderer => GetComponent<Renderer>();

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// Calls no OnEnable or OnDisable, which Unity calls on the object's behaviours.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			if (!value) {
				Engine.EndOrphans();
			}
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component GetComponent(Type type)
		{
			foreach (Component c in components) {
				if (type.IsInstanceOfType(c)) {
					return c;
				}
			}
			return AddComponent(type);
		}

		public Component GetComponent(string type) => GetComponent(Engine.FindType(type));

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour mb) {
				Engine.FillFields(mb);
				Engine.behaviours.Add(mb);
				// Awake runs at once even on an inactive object; Unity waits until the object is
				// active.
				mb.Call("Awake");
			}
			return c;
		}

		public void SendMessage(string methodName) => Engine.SendMessage(this, methodName, null, false);

		public void SendMessage(string methodName, object value) => Engine.SendMessage(this, methodName, value, true);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.AllObjects().Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name, parent == null);
			copy.activeSelf = activeSelf;
			copy.tag = tag;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.parent = parent;
			foreach (Component c in components.Skip(1)) {
				Component cc = (Component)c.Copy();
				cc.gameObject = copy;
				if (cc is MonoBehaviour mb) {
					mb.started = false;
				}
				copy.components.Add(cc);
			}
			foreach (Transform child in transform.children.ToList()) {
				child.gameObject.Clone(copy.transform);
			}
			return copy;
		}

		internal void AwakeAll()
		{
			foreach (Component c in components) {
				if (c is MonoBehaviour mb) {
					Engine.behaviours.Add(mb);
					mb.Call("Awake");
				}
			}
			foreach (Transform child in transform.children.ToList()) {
				child.gameObject.AwakeAll();
			}
		}

		internal void MarkDestroyed()
		{
			destroyed = true;
			foreach (Component c in components) {
				c.destroyed = true;
			}
			foreach (Transform child in transform.children) {
				child.gameObject.MarkDestroyed();
			}
		}
	}

	public class Component : Object
	{
		internal GameObject gameObjectField;

		public GameObject gameObject { get => gameObjectField; internal set { gameObjectField = value; name = value.name; } }

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal double resumeTime;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public Coroutine StartCoroutine(string methodName) => Engine.StartCoroutine(this, (IEnumerator)Call(methodName));

		internal object Call(string methodName)
		{
			MethodInfo m = Engine.FindMethod(GetType(), methodName, null, false);
			return m?.Invoke(this, null);
		}
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentField;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get => parentField;
			set {
				parentField?.children.Remove(this);
				parentField = value;
				if (value != null) {
					Engine.roots.Remove(gameObject);
					value.children.Add(this);
				}
			}
		}

		public Transform root => parent == null ? this : parent.root;

		public Vector3 position
		{
			// Ignores the parents' rotation and scale, which Unity applies to world positions.
			get => parent == null ? localPosition : parent.position + localPosition;
			set => localPosition = parent == null ? value : value - parent.position;
		}

		/// <summary>
		/// Returns the local rotation; Unity combines the parents' rotations.
		/// </summary>
		public Quaternion rotation => localRotation;

		public Transform FindChild(string childName)
		{
			foreach (Transform child in children) {
				if (child.gameObject.name == childName) {
					return child;
				}
			}
			GameObject made = new GameObject(childName, false);
			made.transform.parent = this;
			return made.transform;
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
	}

	public class AudioSource : Behaviour
	{
		public void Play()
		{
			Engine.Print("audio " + gameObject.name);
		}

		/// <summary>
		/// Does nothing, unlike Unity, which stops the playing clip.
		/// </summary>
		public void Stop()
		{
		}
	}

	public class ParticleSystem : Component
	{
	}

	public class HideInInspector : Attribute
	{
	}

	public class Renderer : Component
	{
		public Material material;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class TextAsset : Object
	{
		public string text;
	}
}
