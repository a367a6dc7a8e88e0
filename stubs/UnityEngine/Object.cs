// Stand-in for the Unity engine (UnityEngine.dll): objects, the scene, components and their messages.
// Only what the game's scripts and the example host call; no rendering, no physics world.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		private string objectName = string.Empty;
		internal bool destroyed;
		internal bool keepOnLoad;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed;
			bool bNull = (object)b == null || b.destroyed;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		public override string ToString() { return name; }

		public static void Destroy(Object obj)
		{
			if ((object)obj != null && !obj.destroyed) EngineLoop.destroyQueue.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.Root().gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone(original, position, rotation);
		}
	}

	public class ScriptableObject : Object
	{
		public static T CreateInstance<T>() where T : ScriptableObject, new() { return new T(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		private bool active = true;
		internal bool inScene;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, true) { }

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = new Transform();
			transform.Attach(this);
			components.Add(transform);
			if (inScene) EngineLoop.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.Attach(this);
			components.Add(c);
			EngineLoop.Awake(c);
			return c;
		}

		public T GetComponent<T>() { return components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault(); }

		public T[] GetComponents<T>() { return components.Where(c => !c.destroyed).OfType<T>().ToArray(); }

		public T GetComponentInChildren<T>() { return GetComponentsInChildren<T>().FirstOrDefault(); }

		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}

		static void Collect<T>(GameObject go, List<T> found)
		{
			if (!go.activeInHierarchy) return;
			found.AddRange(go.components.Where(c => !c.destroyed).OfType<T>());
			foreach (Transform child in go.transform.children) Collect(child.gameObject, found);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m && !m.destroyed) Messages.Call(m, methodName, value);
		}

		public static GameObject Find(string name)
		{
			return EngineLoop.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return EngineLoop.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		private GameObject owner;

		internal void Attach(GameObject go) { owner = go; }

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }

		public T GetComponent<T>() { return owner.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return owner.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() { return owner.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this, routine = routine };
			if (routine.MoveNext()) EngineLoop.coroutines.Add(co);
			return co;
		}

		public void Invoke(string methodName, float time)
		{
			EngineLoop.invokes.Add(new KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>(this, new KeyValuePair<string, float>(methodName, Time.time + time)));
		}
	}

	/// <summary>Unity's messages: methods found by name on the script, any access.</summary>
	public static class Messages
	{
		static readonly Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

		public static bool Has(object target, string method) { return Find(target.GetType(), method) != null; }

		static MethodInfo Find(Type type, string method)
		{
			string key = type.FullName + ":" + method;
			MethodInfo found;
			if (!cache.TryGetValue(key, out found))
			{
				for (Type t = type; t != null && found == null && t != typeof(MonoBehaviour); t = t.BaseType)
					found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(m => m.Name == method);
				cache[key] = found;
			}
			return found;
		}

		public static void Call(object target, string method, params object[] args)
		{
			MethodInfo m = Find(target.GetType(), method);
			if (m == null) return;
			int count = m.GetParameters().Length;
			object[] pass = count == 0 ? null : args.Take(count).ToArray();
			try { m.Invoke(target, pass); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}
	}

	/// <summary>Copies an object tree the way Instantiate does: serialized fields, references inside the tree pointed at the copies.</summary>
	static class Cloner
	{
		public static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			List<Component> created = new List<Component>();
			GameObject copy = CopyObject(source, null, map, created);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> pair in map.ToArray())
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			if (position.HasValue)
			{
				copy.transform.position = position.Value;
				copy.transform.rotation = rotation.Value;
			}
			else
			{
				copy.transform.localPosition = source.transform.position;
				copy.transform.localRotation = source.transform.rotation;
			}
			foreach (Component c in created) EngineLoop.Awake(c);
			return original is GameObject ? (Object)copy : (Object)map[original];
		}

		static GameObject CopyObject(GameObject source, Transform parent, Dictionary<object, object> map, List<Component> created)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null) copy.transform.SetParentLocal(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component d = (Component)Activator.CreateInstance(c.GetType(), true);
				d.Attach(copy);
				copy.components.Add(d);
				map[c] = d;
				created.Add(d);
			}
			foreach (Transform child in source.transform.children.ToArray()) CopyObject(child.gameObject, copy.transform, map, created);
			return copy;
		}

		static void CopyFields(object source, object target, Dictionary<object, object> map)
		{
			for (Type t = source.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Cloner).Assembly;
				if (t == typeof(Component) || t == typeof(Object) || t == typeof(MonoBehaviour)) continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
					if (!engineType && !f.IsPublic && !f.IsDefined(typeof(SerializeField))) continue;
					if (!engineType && !Serializable(f.FieldType)) continue;
					f.SetValue(target, CloneValue(f.GetValue(source), map));
				}
			}
		}

		static bool Serializable(Type t)
		{
			if (t.IsArray) return Serializable(t.GetElementType());
			return t.IsPrimitive || t.IsEnum || t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsDefined(typeof(SerializableAttribute), false);
		}

		static object CloneValue(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			object mapped;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(CloneValue(array.GetValue(i), map), i);
				return copy;
			}
			Type t = value.GetType();
			if (t.IsValueType || t == typeof(string)) return value;
			object instance = Activator.CreateInstance(t, true);
			CopyFields(value, instance, map);
			return instance;
		}
	}

	/// <summary>The player loop that Unity runs: the host calls RunFrame once a frame.</summary>
	public static class EngineLoop
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>Host: every object in the scene, active or not.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>> invokes = new List<KeyValuePair<MonoBehaviour, KeyValuePair<string, float>>>();

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour m && c.gameObject.inScene && c.gameObject.activeInHierarchy) Messages.Call(m, "Awake");
		}

		/// <summary>Takes a tree out of the scene: a prefab, seen by no Find and sent no message.</summary>
		public static GameObject MakePrefab(GameObject root)
		{
			foreach (Transform t in root.transform.AllInTree())
			{
				t.gameObject.inScene = false;
				objects.Remove(t.gameObject);
			}
			return root;
		}

		static bool Live(MonoBehaviour m)
		{
			return !m.destroyed && m.enabled && m.gameObject.inScene && m.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Scripts()
		{
			return objects.ToArray().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>().ToList();
		}

		public static void SendToAll(string message, params object[] args)
		{
			foreach (MonoBehaviour m in Scripts())
				if (Live(m)) Messages.Call(m, message, args);
		}

		/// <summary>Start, once, for scripts not yet started: before the updates, and again before OnGUI for those made since.</summary>
		static void StartNew()
		{
			foreach (MonoBehaviour m in Scripts())
				if (!m.started && Live(m)) { m.started = true; Messages.Call(m, "Start"); }
		}

		public static void RunFrame()
		{
			Rigidbody.Step();
			StartNew();
			foreach (string message in new[] { "FixedUpdate", "Update" })
				foreach (MonoBehaviour m in Scripts())
					if (m.started && Live(m)) Messages.Call(m, message);
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) { coroutines.Remove(co); continue; }
				if (!co.routine.MoveNext()) coroutines.Remove(co);
			}
			foreach (var invoke in invokes.ToArray())
			{
				if (invoke.Key.destroyed) { invokes.Remove(invoke); continue; }
				if (Time.time >= invoke.Value.Value) { invokes.Remove(invoke); Messages.Call(invoke.Key, invoke.Value.Key); }
			}
			AudioSource.Step();
			StartNew();
			GUI.BeginFrame();
			foreach (MonoBehaviour m in Scripts())
				if (m.started && Live(m)) Messages.Call(m, "OnGUI");
			foreach (Object o in destroyQueue.ToArray()) DestroyNow(o);
			destroyQueue.Clear();
			SceneManager.LoadPending();
			Input.EndFrame();
			Time.Advance();
		}

		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour m && m.started && !m.destroyed) Messages.Call(m, "OnDestroy");
				foreach (Component c in go.components) c.destroyed = true;
				go.transform.SetParentLocal(null);
				objects.Remove(go);
			}
			else if (o is Component c)
			{
				c.gameObject.components.Remove(c);
				if (c.gameObject.inScene && c is MonoBehaviour m && m.started) Messages.Call(m, "OnDestroy");
			}
			o.destroyed = true;
		}

		internal static void ClearScene()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.keepOnLoad) DestroyNow(go);
			destroyQueue.Clear();
		}
	}
}
