// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, living in the one plain scene that Engine.cs runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;
		string objectName;

		public virtual string name { get => objectName; set => objectName = value; }

		static bool Gone(Object o) => (object)o == null || o.destroyed;

		// A destroyed object compares equal to null and is false as a bool, as in Unity.
		public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Gone(o);

		/// <summary>
		/// The argument is cast to GameObject, so destroying a component throws
		/// InvalidCastException here, where Unity removes just that component. DontDestroyOnLoad
		/// and Instantiate below make the same cast.
		/// </summary>
		public static void Destroy(Object obj, float t = 0f) => Engine.Destroy((GameObject)obj, t);

		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

		public static T Instantiate<T>(T original) where T : Object
		{
			var source = (GameObject)(Object)original;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			var copy = Engine.Copy((GameObject)(Object)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)(Object)copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;

		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public bool active => activeInHierarchy;
		internal bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public Transform transform { get; }
		public GameObject gameObject => this;

		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		/// <summary>
		/// This only flips the flag: no OnEnable or OnDisable is sent, unlike Unity, and a
		/// behaviour activated here gets Awake and Start only in the next Engine.Frame.
		/// </summary>
		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		internal Component AddComponent(Type type)
		{
			// Awake waits for the next Engine.Frame, where Unity calls it inside AddComponent on
			// an active object.
			var component = (Component)Activator.CreateInstance(type, true);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
		internal Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

		public T GetComponentInChildren<T>() where T : Component => (T)GetComponentInChildren(typeof(T));
		internal Component GetComponentInChildren(Type type) => GetComponent(type)
			?? transform.children.Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.GetComponentInChildren(type)).FirstOrDefault(c => (object)c != null);

		/// <summary>Calls the method on every behaviour of this object; with none, prints Unity's error.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(behaviour, methodName, value);
			if (!received)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);
		public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
		public void StopAllCoroutines() => Engine.StopCoroutines(this);
	}

	public class Transform : Component
	{
		internal Vector3 localPosition;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.position + parentTransform.rotation * localPosition;
			set => localPosition = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				var p = position;
				var r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 forward => rotation * new Vector3(0, 0, 1);
		public Vector3 up => rotation * new Vector3(0, 1, 0);

		public Transform GetChild(int index) => children[index];

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 worldPosition)
		{
			var d = worldPosition - position;
			if (d.magnitude > 0)
				rotation = Quaternion.LookRotation(d);
		}
	}
}
