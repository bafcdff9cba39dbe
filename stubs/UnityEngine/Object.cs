// Stands in for the game engine's objects: Object, GameObject, Component, Behaviour, MonoBehaviour
// and the attributes the scripts put on them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		// (object, the Time.time at which it goes), taken at the end of a frame.
		static readonly List<KeyValuePair<Object, float>> dueDestroys = new List<KeyValuePair<Object, float>>();

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object counts as null.
		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Goes at the end of the frame, or t seconds of game time later.
		public static void Destroy(Object obj, float t = 0)
		{
			if ((object)obj != null)
				dueDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		internal static void RunDueDestroys()
		{
			foreach (var due in dueDestroys.ToArray()) {
				if (due.Value <= Time.time + 1e-4f) {
					dueDestroys.Remove(due);
					if (!due.Key.destroyed)
						due.Key.DestroyNow();
				}
			}
		}

		internal virtual void DestroyNow() { destroyed = true; }

		// The object stays when a level loads (with everything under its root).
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keep = true;
		}

		// Copies the original's GameObject with its children and components; fields of the copies
		// that point inside the original point at the matching copies.
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = source.Copy(null, map);
			copy.name = source.name + "(Clone)";
			foreach (object made in map.Values)
				if (made is Component)
					Repoint((Component)made, map);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)map[original];
		}

		internal Object Clone() { return (Object)MemberwiseClone(); }

		static void Repoint(Component c, Dictionary<object, object> map)
		{
			for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(c);
					object mapped;
					if (value is Array) {
						var array = (Array)((Array)value).Clone();
						if (typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
							for (int i = 0; i < array.Length; i++) {
								object item = array.GetValue(i);
								if (item != null && map.TryGetValue(item, out mapped))
									array.SetValue(mapped, i);
							}
						}
						f.SetValue(c, array);
					} else if (value is Object && map.TryGetValue(value, out mapped)) {
						f.SetValue(c, mapped);
					}
				}
			}
		}

		// The first component of that type (or a subclass) on an object active in the scene.
		public static Object FindObjectOfType(Type type)
		{
			Object[] found = FindObjectsOfType(type);
			return found.Length > 0 ? found[0] : null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			return Active<Component>().FindAll(type.IsInstanceOfType).ToArray();
		}

		// The components of that type on objects active in the scene, in creation order.
		internal static List<T> Active<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject go in GameObject.ActiveInScene())
				foreach (Component c in go.components)
					if (c is T)
						found.Add((T)c);
			return found;
		}
	}

	public class GameObject : Object
	{
		// Every live GameObject, prefabs too, in creation order.
		static readonly List<GameObject> all = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();
		bool active = true;
		internal bool prefab;
		internal bool keep;

		public string tag = "Untagged";

		// new GameObject("x", typeof(RectTransform)) gets a RectTransform as its transform.
		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			all.Add(this);
			bool rect = Array.IndexOf(components, typeof(RectTransform)) >= 0;
			transform = (Transform)AddComponent(rect ? typeof(RectTransform) : typeof(Transform));
			foreach (Type type in components)
				if (type != typeof(RectTransform))
					AddComponent(type);
		}

		GameObject() { all.Add(this); }

		// A GameObject kept out of the scene, for Instantiate: it and everything under it is never
		// found, awoken or updated.
		public static GameObject CreatePrefab(string name)
		{
			var go = new GameObject(name);
			go.prefab = true;
			return go;
		}

		Transform t;
		// As in the engine, a destroyed object's transform can't be reached.
		public Transform transform
		{
			get { if (destroyed) throw new MissingReferenceException("The GameObject " + name + " has been destroyed"); return t; }
			private set { t = value; }
		}
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && ((object)transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		internal bool inScene { get { return !destroyed && !transform.root.gameObject.prefab; } }

		// Live scene objects active in the hierarchy, in creation order.
		internal static List<GameObject> ActiveInScene()
		{
			var list = new List<GameObject>();
			foreach (GameObject go in all)
				if (go.inScene && go.activeInHierarchy)
					list.Add(go);
			return list;
		}

		// Every object whose root is not kept by DontDestroyOnLoad goes at once.
		internal static void DestroyScene()
		{
			foreach (GameObject go in all.ToArray())
				if (!go.destroyed && !go.transform.root.gameObject.keep)
					go.DestroyNow();
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		// Adds the [RequireComponent] types first; null public array fields become empty arrays.
		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.type) == null)
					AddComponent(required.type);
			var c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.FieldType.IsArray && f.GetValue(c) == null)
					f.SetValue(c, Array.CreateInstance(f.FieldType.GetElementType(), 0));
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T)
					return (T)(object)c;
			return default(T);
		}

		internal Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		// This object's and its active descendants' components of that type, depth first.
		public T[] GetComponentsInChildren<T>()
		{
			var found = new List<T>();
			AddInChildren(found);
			return found.ToArray();
		}

		void AddInChildren<T>(List<T> found)
		{
			if (!activeInHierarchy)
				return;
			foreach (Component c in components)
				if (c is T)
					found.Add((T)(object)c);
			foreach (Transform child in transform.children)
				child.gameObject.AddInChildren(found);
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject go in ActiveInScene())
				if (go.name == name)
					return go;
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			GameObject[] found = FindGameObjectsWithTag(tag);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return ActiveInScene().FindAll(go => go.tag == tag).ToArray();
		}

		// The copy for Instantiate, registered in map (original -> copy, objects and components).
		internal GameObject Copy(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject();
			copy.name = name;
			copy.tag = tag;
			copy.active = active;
			map[this] = copy;
			foreach (Component c in components) {
				var made = (Component)c.Clone();
				made.gameObject = copy;
				if (made is MonoBehaviour) {
					((MonoBehaviour)made).awoken = false;
					((MonoBehaviour)made).started = false;
				}
				copy.components.Add(made);
				map[c] = made;
			}
			copy.transform = (Transform)map[transform];
			copy.transform.children = new List<Transform>();
			copy.transform.parentTransform = parent;
			if ((object)parent != null)
				parent.children.Add(copy.transform);
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform, map);
			return copy;
		}

		internal override void DestroyNow()
		{
			if ((object)transform.parent != null)
				transform.parent.children.Remove(transform);
			DestroyTree();
		}

		void DestroyTree()
		{
			destroyed = true;
			all.Remove(this);
			foreach (Component c in components)
				c.destroyed = true;
			foreach (Transform child in t.children)
				child.gameObject.DestroyTree();
		}
	}

	public class MissingReferenceException : Exception
	{
		public MissingReferenceException(string message) : base(message) { }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T>() { return gameObject.GetComponentsInChildren<T>(); }

		internal override void DestroyNow()
		{
			destroyed = true;
			gameObject.components.Remove(this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	// The loop calls Awake, Start, Update, LateUpdate, OnGUI and OnTriggerEnter(Collider) where a
	// script declares them, at any access.
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal readonly Type type;

		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
