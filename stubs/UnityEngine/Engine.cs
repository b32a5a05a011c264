// Stand-in for Unity's player loop: the scene, the frame order, coroutines, physics and triggers,
// Destroy, Instantiate and level loading. The host drives it through Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	static class Engine
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int yieldFrame;
			public bool done;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly List<(GameObject target, double at)> destroys = new List<(GameObject, double)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static string pendingLevel;
		static double time;
		static int frame;

		internal static List<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToList();

		internal static List<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		internal static void Frame(float length)
		{
			Time.deltaTime = length * Time.timeScale;
			time += Time.deltaTime;
			frame++;

			while (true)
			{
				var awake = Behaviours().Where(b => !b.awoken).ToList();
				foreach (var b in awake)
				{
					b.awoken = true;
					Call(b, "Awake");
				}
				var start = Behaviours().Where(b => b.awoken && !b.started && b.enabled).ToList();
				if (awake.Count == 0 && start.Count == 0)
					break;
				foreach (var b in start)
				{
					b.started = true;
					Call(b, "Start");
				}
			}

			foreach (var b in Behaviours())
				if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy)
					Call(b, "Update");

			foreach (var r in routines.ToList())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy)
					r.done = true;
				if (!r.done && frame > r.yieldFrame && time >= r.resumeAt)
					Step(r);
			}
			routines.RemoveAll(r => r.done);

			// Animations and bodies advance here, after Update and the coroutines, once per frame
			// by the scaled frame length. Unity moves rigidbodies in fixed physics steps that run
			// before Update.
			foreach (var g in Live())
				foreach (var c in g.components.ToList())
				{
					if (c is Animation animation)
						animation.Advance(Time.deltaTime);
					if (c is Rigidbody body)
					{
						if (body.useGravity)
							body.velocity.y -= 9.81f * Time.deltaTime;
						g.transform.position += body.velocity * Time.deltaTime;
					}
				}
			Triggers();

			foreach (var due in destroys.Where(d => d.at <= time).ToList())
			{
				destroys.Remove(due);
				Kill(due.target);
			}

			if (pendingLevel != null)
			{
				Application.loadedLevelName = pendingLevel;
				pendingLevel = null;
				foreach (var g in objects.Where(g => !Root(g).kept).ToList())
					Kill(g);
				foreach (var b in Behaviours())
					Call(b, "OnLevelWasLoaded");
			}

			ClearInput();
		}

		static void ClearInput()
		{
			Input.keys.Clear();
			Input.axes.Clear();
			Input.click = false;
		}

		static GameObject Root(GameObject g) => g.transform.parent == null ? g : Root(g.transform.parent.gameObject);

		/// <summary>Sends OnTriggerEnter to both objects when two colliders begin to overlap.</summary>
		static void Triggers()
		{
			// Any two overlapping colliders trigger, even with no Rigidbody on either and none
			// marked as a trigger, and only OnTriggerEnter is ever sent. Unity requires a trigger
			// and at least one Rigidbody, and also sends OnTriggerStay and OnTriggerExit.
			var colliders = Live().SelectMany(g => g.components.OfType<Collider>()).ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius)
						continue;
					now.Add((a, b));
					if (touching.Contains((a, b)))
						continue;
					foreach (var behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToList())
						Call(behaviour, "OnTriggerEnter", b);
					foreach (var behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToList())
						Call(behaviour, "OnTriggerEnter", a);
				}
			touching = now;
		}

		/// <summary>Calls a message method, private or public, by name; false when there is none.</summary>
		internal static bool Call(object target, string name, object arg = null)
		{
			var key = (target.GetType(), name);
			if (!methods.TryGetValue(key, out var method))
			{
				for (var type = key.Item1; method == null && type != null; type = type.BaseType)
					method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name);
				methods[key] = method;
			}
			if (method == null)
				return false;
			try
			{
				method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { arg });
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Step(r);
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (var r in routines.Where(r => r.owner == (object)owner))
				r.done = true;
		}

		/// <summary>Runs a coroutine to its next yield.</summary>
		static void Step(Routine r)
		{
			if (!r.steps.MoveNext())
			{
				r.done = true;
				return;
			}
			r.yieldFrame = frame;
			r.resumeAt = time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
		}

		internal static void Destroy(GameObject target, float t) => destroys.Add((target, time + t));

		/// <summary>Destroys an object with its children and takes it out of the scene.</summary>
		internal static void Kill(GameObject g)
		{
			if (g.destroyed)
				return;
			g.destroyed = true;
			g.components.ForEach(c => c.destroyed = true);
			objects.Remove(g);
			g.transform.children.ToList().ForEach(c => Kill(c.gameObject));
		}

		internal static void Remove(GameObject g)
		{
			objects.Remove(g);
			g.transform.children.ForEach(c => Remove(c.gameObject));
		}

		/// <summary>
		/// Copies a hierarchy with its active and enabled states and each component's public fields; a
		/// reference into the copied hierarchy points at the copy.
		/// </summary>
		internal static GameObject Copy(GameObject original)
		{
			var map = new Dictionary<Object, Object>();
			var root = Clone(original, null, map);
			root.name = original.name + "(Clone)";
			foreach (var pair in map)
			{
				if (!(pair.Key is Component from) || from is Transform)
					continue;
				if (from is Behaviour behaviour)
					((Behaviour)pair.Value).enabled = behaviour.enabled;
				foreach (var field in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					field.SetValue(pair.Value, Remap(field.GetValue(from), map));
			}
			return root;
		}

		static GameObject Clone(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var g = new GameObject(source.name) { tag = source.tag };
			g.SetActive(source.activeSelf);
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			foreach (var c in source.components.Where(c => !(c is Transform)))
				map[c] = g.AddComponent(c.GetType());
			foreach (var child in source.transform.children)
				Clone(child.gameObject, g.transform, map);
			return g;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out var copy))
				return copy;
			if (!(value is Array array))
				return value;
			var copied = (Array)array.Clone();
			for (int i = 0; i < array.Length; i++)
				copied.SetValue(Remap(array.GetValue(i), map), i);
			return copied;
		}

		internal static void Reset()
		{
			objects.ToList().ForEach(Kill);
			routines.Clear();
			destroys.Clear();
			touching.Clear();
			pendingLevel = null;
			Application.loadedLevelName = null;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			time = 0;
			frame = 0;
			ClearInput();
		}
	}
}
