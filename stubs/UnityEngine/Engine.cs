// Stand-in for the Unity engine's player loop, on a simulated clock: the host (the example or a test)
// drives frames, focus and quit as the engine and the phone would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		const float frameSeconds = 0.1f;

		internal class Pending
		{
			public double due;
			public MonoBehaviour owner;
			public string name;
			public Action action;
		}

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Pending> pending = new List<Pending> ();
		static double time, away;
		static bool focused = true;

		// Seconds since the start by the phone's clock, which goes on while the app is in the background.
		internal static double Realtime { get { return time + away; } }

		// Runs frames until the clock has moved on by the given seconds: pending Starts, then Updates,
		// then due coroutine steps, Invokes and queued messages. In the background no frame runs.
		public static void Update (float seconds)
		{
			if (!focused) {
				away += seconds;
				return;
			}
			for (double end = time + seconds; time < end - 1e-6;) {
				time += Math.Min (frameSeconds, end - time);
				foreach (Component component in Live ().Where (c => !c.started)) {
					component.started = true;
					Call (component, "Start");
				}
				foreach (Component component in Live ()) {
					Call (component, "Update");
				}
				foreach (Pending work in pending.Where (p => p.due <= time + 1e-6).ToList ()) {
					if (pending.Remove (work)) {
						work.action ();
					}
				}
			}
		}

		// The player leaves the app (false) or comes back to it (true).
		public static void Focus (bool focus)
		{
			focused = focus;
			foreach (Component component in Live ()) {
				Call (component, "OnApplicationFocus", focus);
			}
		}

		// The app is closed: every object is destroyed, pending work dropped and the clock restarts with
		// the next launch; PlayerPrefs are saved.
		public static void Quit ()
		{
			objects.ToList ().ForEach (o => o.Remove ());
			pending.Clear ();
			time = away = 0;
			focused = true;
			SceneManagement.SceneManager.active = 0;
			PlayerPrefs.Save ();
		}

		internal static void Unload ()
		{
			objects.Where (o => !o.keptOnLoad).ToList ().ForEach (o => o.Remove ());
		}

		// Work for a later frame; with no owner it is a message from outside the scripts.
		internal static void Schedule (MonoBehaviour owner, float delay, string name, Action action)
		{
			pending.Add (new Pending { due = time + delay, owner = owner, name = name, action = action });
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				float wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
				Schedule (owner, wait, null, () => Step (owner, routine));
			}
		}

		static List<MonoBehaviour> Live ()
		{
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		// Calls a method by name, public or not, as the engine calls Awake, Start, Update and messages.
		internal static void Call (Component target, string methodName, params object[] args)
		{
			if (target.destroyed) {
				return;
			}
			var key = (target.GetType (), methodName);
			if (!methods.TryGetValue (key, out MethodInfo method)) {
				for (Type type = key.Item1; method == null && type != null; type = type.BaseType) {
					method = type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == methodName);
				}
				methods [key] = method;
			}
			method?.Invoke (target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters ().Length == 0 ? null : args, null);
		}
	}
}
