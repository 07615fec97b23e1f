// Stand-in for the Unity engine's scene objects (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): a flat scene of objects with children and components, and the messages
// (Awake, OnEnable, OnDisable, Start, Update, SendMessage) that the engine sends to scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		public virtual string name { get; set; }

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public static void Destroy(Object obj, float t = 0f) { Host.destroys.Add((obj, Time.time + t)); }

		/// <summary>
		/// Casts to GameObject, so passing a component throws InvalidCastException here; Unity's
		/// Instantiate also clones a component, together with its object.
		/// </summary>
		public static Object Instantiate(Object original)
		{
			Transform t = ((GameObject)original).transform;
			return Instantiate(original, t.position, t.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			GameObject.Switch(copy.Tree(), true);
			return copy;
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			if (obj is GameObject g) {
				List<GameObject> all = g.Tree().ToList();
				GameObject.Switch(all.Where(x => x.activeInHierarchy), false);
				g.transform.parent = null;
				// Objects are marked and dropped from the scene with no OnDestroy message, which
				// Unity sends to the scripts of destroyed objects that had been active.
				foreach (GameObject x in all) {
					x.destroyed = true;
					x.components.ForEach(c => c.destroyed = true);
					GameObject.scene.Remove(x);
				}
			} else if (obj is Component c) {
				if (c is MonoBehaviour b && c.gameObject.activeInHierarchy) b.Switch(false);
				c.gameObject.components.Remove(c);
				c.destroyed = true;
			}
		}
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		public bool activeSelf { get; private set; } = true;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			scene.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>A plain name is looked for among active objects; "A/B/C" takes the active root A,
		/// then B and C among the children, active or not.</summary>
		public static GameObject Find(string name)
		{
			string[] parts = name.Split('/');
			GameObject found = scene.FirstOrDefault(g => g.activeInHierarchy && g.name == parts[0] && (parts.Length == 1 || g.transform.parent is null));
			for (int i = 1; i < parts.Length && !(found is null); i++) {
				found = found.transform.children.Select(t => t.gameObject).FirstOrDefault(g => g.name == parts[i]);
			}
			return found;
		}

		public void SetActive(bool value)
		{
			if (value == activeSelf) return;
			List<GameObject> before = Tree().Where(g => g.activeInHierarchy).ToList();
			activeSelf = value;
			Switch(value ? Tree() : before, value);
		}

		public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() where T : Component { return components.OfType<T>().ToArray(); }

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				if (!components.Any(c => required.type.IsInstanceOfType(c))) AddComponent(required.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			if (component is MonoBehaviour b && activeInHierarchy) b.Switch(true);
			return component;
		}

		public void SendMessage(string methodName, object value)
		{
			// A method name that no script has is skipped silently here; Unity's SendMessage by
			// default logs an error when no receiver is found.
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList()) b.Send(methodName, value);
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(transform.children.ToList().SelectMany(t => t.gameObject.Tree()));
		}

		/// <summary>Wakes and enables, or disables, the scripts of those objects that are active in the hierarchy.</summary>
		internal static void Switch(IEnumerable<GameObject> objects, bool on)
		{
			foreach (GameObject g in objects.Where(g => !on || g.activeInHierarchy).ToList()) {
				foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToList()) b.Switch(on);
			}
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, activeSelf = activeSelf };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			// Components are copied field by field, so their references still point at the
			// original's objects; Unity's Instantiate remaps references within the cloned
			// hierarchy to the copies.
			foreach (Component c in components.Where(c => !(c is Transform))) copy.Attach(c.Copy());
			foreach (Transform child in transform.children) child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public T[] GetComponentsInChildren<T>() where T : Component { return gameObject.GetComponentsInChildren<T>(); }

		internal virtual Component Copy() { return (Component)MemberwiseClone(); }
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Vector3 position
		{
			// Adds only the parent's position, ignoring its rotation and scale; in Unity a
			// parent's rotation and scale also turn and stretch the child's position.
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation
		{
			get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
			set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set {
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				// Only the world position is kept here: localRotation is untouched, so the world
				// rotation shifts with the new parent, while Unity's parent setter keeps both.
				position = world;
			}
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set {
				if (value == isEnabled) return;
				isEnabled = value;
				if (this is MonoBehaviour b && b.awoken && gameObject.activeInHierarchy) b.Send(value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(routine, this);
			Host.coroutines.Add(coroutine);
			coroutine.Step();
			return coroutine;
		}

		public static void print(object message) { Debug.Log(message); }

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}

		internal void Switch(bool on)
		{
			if (on && !awoken) {
				awoken = true;
				Send("Awake");
			}
			if (awoken && enabled) Send(on ? "OnEnable" : "OnDisable");
		}

		/// <summary>Calls the script's method of that name, whatever its access; one that returns
		/// IEnumerator runs as a coroutine.</summary>
		internal void Send(string method, object arg = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			object[] args = m.GetParameters().Length == 0 ? null : new[] { arg };
			if (m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator routine) StartCoroutine(routine);
		}
	}
}
