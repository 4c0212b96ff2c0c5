// The start: one launch of the game. The engine's part only: load the home scene, run 1 s, deliver
// each step of the command line, then quit (PlayerPrefs are saved to PlayerPrefs.txt).
//   Name.Method or Name.Method:value  sends that message to the active object of that name (a number
//                                     goes as an int), as a button's click does, then runs 1 s
//   wait:S                            runs the engine S seconds
//   focus:false / focus:true          leaves the app / comes back, then runs 1 s
using System.Globalization;
using UnityEngine;

HomeScene.Load();
Engine.Update(1);
foreach (string step in args)
{
	string[] parts = step.Split(':', 2);
	if (parts[0] == "wait")
	{
		Engine.Update(float.Parse(parts[1], CultureInfo.InvariantCulture));
		continue;
	}
	if (parts[0] == "focus")
	{
		Engine.Focus(bool.Parse(parts[1]));
	}
	else
	{
		int dot = parts[0].LastIndexOf('.');
		object value = parts.Length < 2 ? null : int.TryParse(parts[1], out int number) ? number : parts[1];
		GameObject target = GameObject.Find(parts[0].Substring(0, dot));
		if (target == null)
		{
			Debug.LogError("No active object named " + parts[0].Substring(0, dot));
			continue;
		}
		target.SendMessage(parts[0].Substring(dot + 1), value);
	}
	Engine.Update(1);
}
Engine.Quit();
