// Stand-in for the engine: its objects, components and player loop. It renders nothing; it runs
// the scripts' messages, coroutines and timers frame by frame as the host tells it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 0.02f;
		public static readonly List<GameObject> Objects = new List<GameObject>();
		internal static List<KeyValuePair<string, Action>> Scenes;
		internal static string Loading;
		static readonly List<Timer> timers = new List<Timer>();
		static readonly List<GameObject> doomed = new List<GameObject>();
		static long frame;
		internal static double Now { get { return frame * (double)FrameTime; } }

		internal class Timer { public MonoBehaviour owner; public IEnumerator routine; public string method; public double due, rate; }

		/// <summary>Clears everything, takes the scenes in build order and loads the first.</summary>
		public static void Boot(params KeyValuePair<string, Action>[] scenes)
		{
			foreach (GameObject o in Objects.ToArray()) Kill(o);
			timers.Clear();
			doomed.Clear();
			Scenes = scenes.ToList();
			Load(scenes[0].Key);
		}

		/// <summary>One frame: Start, the press (OnMouseDown to down, OnMouseDrag to drag), Update,
		/// coroutines and timers, OnGUI with the click, then what Destroy and LoadLevel asked for, and
		/// Start for what the frame enabled.</summary>
		public static void Frame(GameObject down = null, GameObject drag = null, Vector2? click = null)
		{
			frame++;
			StartNew();
			Press(down, "OnMouseDown");
			Press(drag, "OnMouseDrag");
			foreach (MonoBehaviour b in Live()) Send(b, "Update");
			foreach (Timer t in timers.ToArray())
			{
				if (!t.owner) timers.Remove(t);
				else if (Now >= t.due - 1e-6 && t.owner.enabled && t.owner.gameObject.activeInHierarchy)
				{
					if (t.routine != null) Resume(t);
					else { t.due += t.rate; Send(t.owner, t.method); }
				}
			}
			GUI.click = click;
			foreach (MonoBehaviour b in Live())
			{
				GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
				Send(b, "OnGUI");
			}
			foreach (GameObject o in doomed)
				foreach (GameObject d in Objects.Where(x => x.transform.Below(o.transform)).ToArray()) Kill(d);
			doomed.Clear();
			if (Loading != null) { Load(Loading); Loading = null; }
			StartNew();
		}

		/// <summary>Start, once, for each behaviour that is newly enabled on an active object.</summary>
		static void StartNew()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started) { b.started = true; Send(b, "Start"); }
		}

		static void Press(GameObject o, string message)
		{
			if (o && o.activeInHierarchy && o.GetComponent<Collider2D>() && o.GetComponent<Collider2D>().enabled)
				foreach (MonoBehaviour b in o.Components.OfType<MonoBehaviour>().Where(b => b.enabled).ToArray()) Send(b, message);
		}

		static IEnumerable<MonoBehaviour> Live()
		{
			return Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.Components.OfType<MonoBehaviour>()).Where(b => b.enabled).ToArray();
		}

		static void Load(string name)
		{
			int index = Scenes.FindIndex(s => s.Key == name);
			if (index < 0) { Console.WriteLine("no scene " + name); return; }
			foreach (GameObject o in Objects.Where(o => !o.kept).ToArray()) Kill(o);
			Application.loadedLevelName = name;
			Application.loadedLevel = index;
			Scenes[index].Value();
			foreach (MonoBehaviour b in Live()) Send(b, "OnLevelWasLoaded", index);
		}

		internal static void Destroy(GameObject o) { doomed.Add(o); }

		static void Kill(GameObject o)
		{
			o.destroyed = true;
			foreach (Component c in o.Components) c.destroyed = true;
			Objects.Remove(o);
		}

		internal static void Schedule(MonoBehaviour owner, IEnumerator routine, string method, double delay, double rate)
		{
			Timer t = new Timer { owner = owner, routine = routine, method = method, due = Now + delay, rate = rate };
			timers.Add(t);
			if (routine != null) Resume(t);
		}

		static void Resume(Timer t)
		{
			try
			{
				if (!t.routine.MoveNext()) { timers.Remove(t); return; }
			}
			catch (Exception e) { Console.WriteLine(e.GetType().Name + " in a coroutine: " + e.Message); timers.Remove(t); return; }
			WaitForSeconds wait = t.routine.Current as WaitForSeconds;
			t.due = Now + (wait != null ? wait.seconds : FrameTime);
		}

		/// <summary>Calls the component's own method of that name, private too, with the argument
		/// when it takes one; an exception is printed and the frame goes on.</summary>
		internal static void Send(Component c, string name, object arg = null)
		{
			MethodInfo m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			try { m.Invoke(c, m.GetParameters().Length == 1 ? new[] { arg } : null); }
			catch (TargetInvocationException e) { Console.WriteLine(e.InnerException.GetType().Name + " in " + c.GetType().Name + "." + name + ": " + e.InnerException.Message); }
		}
	}

	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator ==(Object a, Object b) { return a ? ReferenceEquals(a, b) : !b; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		/// <summary>Takes effect at the frame's end.</summary>
		public static void Destroy(Object o) { Engine.Destroy((GameObject)o); }
		/// <summary>
		/// Destroy above and this method both cast to GameObject, so passing a component throws
		/// here. Unity accepts a component, destroying only it or keeping its object.
		/// </summary>
		public static void DontDestroyOnLoad(Object o) { ((GameObject)o).kept = true; }
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly List<Component> Components = new List<Component>();
		public readonly Transform transform;
		internal bool kept;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.Objects.Add(this);
		}

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public GameObject gameObject { get { return this; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		/// <summary>
		/// Unity runs Awake and OnEnable at once. Here nothing runs until the next StartNew sends
		/// Start.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			Components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component { return Components.OfType<T>().FirstOrDefault(); }
		/// <summary>
		/// This only sets the flag, whereas Unity also sends OnEnable and OnDisable to the object's
		/// behaviours.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		/// <summary>The first active object of that name, or null.</summary>
		public static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }

		/// <summary>
		/// Options is ignored here; in Unity, RequireReceiver logs an error when nothing receives
		/// the message.
		/// </summary>
		public void SendMessageUpwards(string method, object value, SendMessageOptions options)
		{
			for (Transform t = transform; t != null; t = t.parent)
				foreach (MonoBehaviour b in t.gameObject.Components.OfType<MonoBehaviour>().ToArray()) Engine.Send(b, method, value);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine) { Engine.Schedule(this, routine, null, 0, 0); }
		public void InvokeRepeating(string method, float time, float repeatRate) { Engine.Schedule(this, null, method, time, repeatRate); }
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		/// <summary>
		/// Setting parent leaves localPosition as it was, whereas Unity's parent setter keeps the
		/// world position.
		/// </summary>
		public Transform parent;

		public Vector3 position
		{
			// Only the parents' offsets add up here; Unity also applies their rotation and scale.
			get { return parent ? parent.position + localPosition : localPosition; }
			set { localPosition = parent ? value - parent.position : value; }
		}

		/// <summary>
		/// Angles add without wrapping, whereas Unity keeps eulerAngles between 0 and 360.
		/// </summary>
		public void Rotate(Vector3 angles) { eulerAngles = eulerAngles + angles; }

		internal bool Below(Transform t) { return this == t || (parent != null && parent.Below(t)); }
	}
}
