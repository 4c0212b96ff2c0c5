// Stand-in for the Unity engine's objects: Object, GameObject, Component, Transform, MonoBehaviour.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		// As in Unity, a destroyed object equals null.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}

		/// <summary>
		/// Destroys at once and takes only a GameObject, unlike Unity, which destroys at the end of
		/// the frame and can also destroy a single component.
		/// </summary>
		public static void Destroy (Object obj)
		{
			((GameObject)obj).Remove ();
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).keptOnLoad = true;
		}

		// Copies the component's object and its components, fields as they are, inactive like the original.
		public static T Instantiate<T> (T original) where T : Component
		{
			GameObject source = original.gameObject;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.SetActive (false);
			foreach (Component component in source.components) {
				// Fields are copied shallowly, so an array field is shared with the original,
				// unlike Unity, which copies it.
				copy.Attach (component.Copy (copy));
			}
			copy.SetActive (source.activeSelf);
			return (T)copy.components [source.components.IndexOf (original)];
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool keptOnLoad;

		public bool activeSelf { get; private set; }
		public Transform transform { get; }

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Attach (new T { gameObject = this });
		}

		internal Component Attach (Component component)
		{
			components.Add (component);
			if (activeSelf) {
				component.Wake ();
			}
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		// Awake runs for each component when its object is first activated.
		public void SetActive (bool value)
		{
			activeSelf = value;
			if (value) {
				components.ToList ().ForEach (c => c.Wake ());
			}
		}

		/// <summary>
		/// A method that no component has is skipped silently, unlike Unity, which by default logs
		/// an error for a message with no receiver.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				Engine.Call (behaviour, methodName, value);
			}
		}

		internal void Remove ()
		{
			if (destroyed) {
				return;
			}
			destroyed = true;
			Engine.objects.Remove (this);
			Engine.pending.RemoveAll (p => ReferenceEquals (p.owner?.gameObject, this));
			foreach (Component component in components) {
				if (component.awoken) {
					Engine.Call (component, "OnDestroy");
				}
				component.destroyed = true;
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal void Wake ()
		{
			if (!awoken) {
				awoken = true;
				Engine.Call (this, "Awake");
			}
		}

		internal Component Copy (GameObject owner)
		{
			Component copy = (Component)MemberwiseClone ();
			copy.gameObject = owner;
			copy.awoken = copy.started = false;
			return copy;
		}
	}

	public class Transform : Component
	{
	}

	public class MonoBehaviour : Component
	{
		// Runs the routine to its first yield at once; the engine resumes it when its wait is over.
		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Step (this, routine);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.Schedule (this, time, methodName, () => Engine.Call (this, methodName));
		}

		public void CancelInvoke (string methodName)
		{
			Engine.pending.RemoveAll (p => p.owner == this && p.name == methodName);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
