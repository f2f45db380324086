// Stand-in for the Unity engine (UnityEngine): the player loop. It keeps the scene's objects, sends
// Awake, Start, Update, OnGUI (a layout and a repaint pass a frame) and OnCollisionEnter by name as
// Unity does (a script's exception is logged and the frame goes on), runs coroutines and invokes on
// the game clock, removes destroyed objects at the end of the frame and loads scenes. Host holds
// what the editor and the device would do: register and load scenes, step frames, press keys, make
// prefabs, reset for a test.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>Everything the game logged, in order: Debug.Log lines, errors and exceptions.</summary>
		public static readonly List<string> Log = new List<string>();

		public static void RegisterScene(string name, Action build) { Engine.scenes[name] = build; }

		public static void LoadScene(string name) { Engine.LoadScene(name); }

		/// <summary>Runs one frame that lasts the given seconds of real time.</summary>
		public static void Step(float seconds) { Engine.Frame(seconds); }

		/// <summary>Holds the key down for the next frame.</summary>
		public static void PressKey(KeyCode key) { Input.pending.Add(key); }

		/// <summary>Turns an inactive hierarchy into a prefab asset: out of the scene, no messages.</summary>
		public static GameObject Prefab(GameObject root)
		{
			foreach (GameObject go in Engine.Hierarchy(root))
			{
				go.asset = true;
				Engine.objects.Remove(go);
				foreach (Component c in go.components)
					Engine.Unregister(c);
			}
			root.SetActiveSilently(true);
			return root;
		}

		/// <summary>Clears the scene, the clock, input, PlayerPrefs and the log.</summary>
		public static void Reset()
		{
			Engine.Clear();
			Engine.loading = null;
			Application.loadedLevelName = "";
			Time.time = Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Time.frameCount = 0;
			Input.pending.Clear();
			Input.held.Clear();
			PlayerPrefs.DeleteAll();
			Random.seed = 0;
			Screen.lockCursor = false;
			GUI.skin = new GUISkin();
			Log.Clear();
		}
	}

	internal static class Engine
	{
		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float due;
		}

		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
		internal static readonly List<MonoBehaviour> startQueue = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Object> pendingDestroy = new List<Object>();
		internal static readonly Dictionary<Object, float> destroyLater = new Dictionary<Object, float>(ReferenceEqualityComparer.Instance);
		internal static AsyncOperation loading;
		internal static string loadingName;

		static readonly Dictionary<Type, Dictionary<string, MethodInfo>> messages = new Dictionary<Type, Dictionary<string, MethodInfo>>();

		internal static void Register(Component c)
		{
			if (c is MonoBehaviour) behaviours.Add((MonoBehaviour)c);
			if (c is Collider) colliders.Add((Collider)c);
			if (c is Rigidbody) bodies.Add((Rigidbody)c);
		}

		internal static void Unregister(Component c)
		{
			if (c is MonoBehaviour) { behaviours.Remove((MonoBehaviour)c); startQueue.Remove((MonoBehaviour)c); }
			if (c is Collider) colliders.Remove((Collider)c);
			if (c is Rigidbody) bodies.Remove((Rigidbody)c);
		}

		internal static IEnumerable<GameObject> Hierarchy(GameObject root)
		{
			yield return root;
			foreach (Transform child in root.transform.children.ToArray())
				foreach (GameObject go in Hierarchy(child.gameObject))
					yield return go;
		}

		/// <summary>Awake once the object is active, then Start is queued.</summary>
		internal static void Wake(MonoBehaviour b)
		{
			// No OnEnable follows Awake; Unity sends OnEnable right after Awake and on each later
			// enabling, and OnDisable on disabling, and this loop sends neither.
			if (!b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake", null);
			}
			if (!b.started && b.enabled)
				startQueue.Add(b);
		}

		internal static void ActiveChanged(GameObject root, bool nowActive)
		{
			foreach (GameObject go in Hierarchy(root))
			{
				if (nowActive && go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour)
							Wake((MonoBehaviour)c);
			}
			if (!nowActive)
				foreach (Coroutine c in coroutines)
					if (!c.owner.gameObject.activeInHierarchy)
						c.done = true;
		}

		/// <summary>Finds a message by name on the script's class or its bases, private ones too.</summary>
		static MethodInfo Message(Type type, string name)
		{
			Dictionary<string, MethodInfo> byName;
			if (!messages.TryGetValue(type, out byName))
				messages[type] = byName = new Dictionary<string, MethodInfo>();
			MethodInfo found;
			if (byName.TryGetValue(name, out found))
				return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1)
					{
						found = m;
						break;
					}
			return byName[name] = found;
		}

		/// <summary>Sends a message; false when the script has no such method.</summary>
		internal static bool Call(MonoBehaviour b, string name, object arg)
		{
			MethodInfo m = Message(b.GetType(), name);
			if (m == null)
				return false;
			try
			{
				m.Invoke(b, m.GetParameters().Length == 1 ? new object[] { arg } : null);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		static bool Ready(MonoBehaviour b)
		{
			return !b.destroyed && b.started && b.enabled && b.gameObject.activeInHierarchy;
		}

		internal static void Frame(float seconds)
		{
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Input.held.Clear();
			Input.held.UnionWith(Input.pending);
			Input.pending.Clear();

			for (int pass = 0; pass < 100 && startQueue.Count > 0; pass++)
			{
				MonoBehaviour[] batch = startQueue.ToArray();
				startQueue.Clear();
				foreach (MonoBehaviour b in batch)
				{
					if (b.started || b.destroyed || !b.enabled || !b.gameObject.activeInHierarchy)
						continue;
					b.started = true;
					Call(b, "Start", null);
				}
			}

			// Physics moves once a frame by the whole frame's time, and FixedUpdate is never sent;
			// Unity steps physics at a fixed interval, zero or more times a frame, with
			// FixedUpdate before each step.
			Physics.Step(Time.deltaTime);

			// Only Update is sent; Unity also sends LateUpdate after all Updates, which scripts
			// here never receive.
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (Ready(b))
					Call(b, "Update", null);

			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.owner.destroyed || !c.owner.gameObject.activeInHierarchy)
					c.done = true;
				else if (Time.frameCount >= c.resumeFrame && Time.time >= c.resumeTime)
					c.Advance();
			}
			coroutines.RemoveAll(c => c.done);

			foreach (Invocation i in invokes.ToArray())
				if (!i.owner.destroyed && Time.time >= i.due)
				{
					invokes.Remove(i);
					Call(i.owner, i.method, null);
				}

			foreach (EventType pass in new[] { EventType.Layout, EventType.Repaint })
			{
				Event.current = new Event { type = pass };
				foreach (MonoBehaviour b in behaviours.ToArray())
					if (Ready(b))
						Call(b, "OnGUI", null);
			}

			if (loading != null)
			{
				// Progress grows 0.3 a frame up to 0.9, and the frame after that loads the scene:
				// from 0 it reads 0.3, 0.6 and 0.9, and the fourth frame loads; Unity's progress
				// follows the real loading.
				if (loading.progress < 0.9f)
					loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
				else
				{
					AsyncOperation done = loading;
					loading = null;
					LoadScene(loadingName);
					done.progress = 1f;
					done.isDone = true;
				}
			}

			foreach (KeyValuePair<Object, float> later in new List<KeyValuePair<Object, float>>(destroyLater))
				if (Time.time >= later.Value)
				{
					destroyLater.Remove(later.Key);
					pendingDestroy.Add(later.Key);
				}
			foreach (Object o in pendingDestroy.ToArray())
				DestroyNow(o);
			pendingDestroy.Clear();
			Compact();
		}

		/// <summary>
		/// Destroying sends no OnDestroy or OnDisable, and Clear sends none on a scene change
		/// either; Unity sends OnDestroy to destroyed scripts.
		/// </summary>
		static void DestroyNow(Object o)
		{
			if (o.destroyed)
				return;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				c.destroyed = true;
				c.go.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			go.destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.children.Remove(go.transform);
		}

		static void Compact()
		{
			objects.RemoveAll(o => o.destroyed);
			behaviours.RemoveAll(b => b.destroyed);
			colliders.RemoveAll(c => c.destroyed);
			bodies.RemoveAll(b => b.destroyed);
			coroutines.RemoveAll(c => c.owner.destroyed);
			invokes.RemoveAll(i => i.owner.destroyed);
			foreach (Object o in new List<Object>(destroyLater.Keys))
				if (o.destroyed)
					destroyLater.Remove(o);
		}

		internal static void Clear()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			objects.Clear();
			behaviours.Clear();
			colliders.Clear();
			bodies.Clear();
			startQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			pendingDestroy.Clear();
			destroyLater.Clear();
		}

		internal static void LoadScene(string name)
		{
			Clear();
			Application.loadedLevelName = name;
			scenes[name]();
		}

		/// <summary>
		/// Copies the source hierarchy: every component with its public and [SerializeField] fields,
		/// references into the hierarchy pointed at the copies. The copy wakes if it is active.
		/// </summary>
		internal static Object Clone(GameObject source, Object original, Vector3 position, Quaternion rotation)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
			GameObject copy = CloneObject(source, null, map, pairs);
			foreach (KeyValuePair<Component, Component> pair in pairs)
				for (Type t = pair.Key.GetType(); t != typeof(Object); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
							f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (GameObject go in Hierarchy(copy))
			{
				objects.Add(go);
				foreach (Component c in go.components)
					Register(c);
			}
			if (copy.activeInHierarchy)
				ActiveChanged(copy, true);
			return map[original];
		}

		static GameObject CloneObject(GameObject source, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			GameObject copy = new GameObject(source.name, false);
			copy.tag = source.tag;
			copy.SetActiveSilently(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.SetParentLocal(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.go = copy;
				copy.components.Add(cc);
				map[c] = cc;
				pairs.Add(new KeyValuePair<Component, Component>(c, cc));
			}
			foreach (Transform child in source.transform.children)
				CloneObject(child.gameObject, copy.transform, map, pairs);
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if (!ReferenceEquals(o, null))
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			Array array = value as Array;
			if (array != null)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(Remap(item, map));
				return copy;
			}
			// Any other value, such as an instance of a serializable class, ends up shared by the
			// original and the copy; Unity's Instantiate gives the copy its own such instance and
			// does not copy dictionaries at all.
			return value;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal readonly MonoBehaviour owner;
		readonly IEnumerator routine;
		internal bool done;
		internal int resumeFrame;
		internal float resumeTime;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine)
		{
			this.owner = owner;
			this.routine = routine;
		}

		/// <summary>Runs to the next yield: null waits a frame, WaitForSeconds that much game time.</summary>
		internal void Advance()
		{
			try
			{
				if (!routine.MoveNext())
				{
					done = true;
					return;
				}
			}
			catch (Exception e)
			{
				Debug.LogException(e);
				done = true;
				return;
			}
			resumeFrame = Time.frameCount + 1;
			// Any yield other than WaitForSeconds, a started Coroutine included, waits one frame;
			// Unity makes a yielded Coroutine wait until that coroutine ends.
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			resumeTime = wait != null ? Time.time + wait.seconds : 0f;
		}
	}
}
