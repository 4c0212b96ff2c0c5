// Stand-in for the small parts of the Unity engine that the scripts call: Debug, Time, audio, UI, scenes and
// the GameCenter namespace. The console stands in for the log, the speaker and the screen.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogError (object message)
		{
			Console.Error.WriteLine (message);
		}
	}

	public static class Time
	{
		public static float realtimeSinceStartup { get { return (float)Engine.Realtime; } }
	}

	public class AudioClip : Object
	{
		public AudioClip (string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public int timesPlayed;

		public void PlayOneShot (AudioClip clip)
		{
			timesPlayed++;
			Debug.Log ("(sound) " + clip.name);
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Component
	{
		public bool interactable = true;
	}

	public class Text : Component
	{
		string shown;

		public string text {
			get { return shown; }
			set {
				shown = value;
				Debug.Log ("(screen) " + gameObject.name + ":" + value);
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
	}

	public static class SceneManager
	{
		internal static int active;

		public static Scene GetActiveScene ()
		{
			return new Scene { buildIndex = active };
		}

		// As in Unity, the scene changes on the next frame.
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.Schedule (null, 0, null, () => {
				Engine.Unload ();
				active = sceneBuildIndex;
				Debug.Log ("(scene) " + sceneBuildIndex);
			});
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform
	{
	}
}
