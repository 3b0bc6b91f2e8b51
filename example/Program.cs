using System;
using UnityEngine;

// Plays the Unity engine's part: builds the scene, clicks buttons by their labels and runs frames.
public class Program
{
	public static string[] models = { "SG_HP", "hands", "shell", "SGmesh" };

	public static SG_preview Scene()
	{
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Camera>().fieldOfView = 50;
		camera.AddComponent<Animation>();
		SG_preview preview = camera.AddComponent<SG_preview>();
		preview.target = new GameObject("shotgun");
		preview.target.AddComponent<Animation>();
		preview.pumplist = new AnimationClip[] { new AnimationClip { name = "pump" }, new AnimationClip { name = "pump2" } };
		foreach ( string model in models )
		{
			// The hands view is shown first, as the script's playerview = true says.
			new GameObject(model).AddComponent<Renderer>().enabled = model != "SG_HP";
		}
		return preview;
	}

	// One OnGUI call with the label clicked, then frames at 50 a second, two seconds by default.
	public static void Click(SG_preview preview, string label, int frames = 100)
	{
		GUI.clicked = label;
		preview.OnGUI();
		GUI.clicked = null;
		for ( int frame = 0; frame < frames; frame++ )
		{
			MonoBehaviour.Step(0.02f);
			preview.Update();
		}
	}

	public static void Main(string[] args)
	{
		SG_preview preview = Scene();
		foreach ( string label in args )
		{
			Click(preview, label);
			string shown = "";
			foreach ( string model in models )
			{
				if ( GameObject.Find(model).GetComponent<Renderer>().enabled )
				{
					shown += " " + model;
				}
			}
			Console.WriteLine($"after \"{label}\": field of view {preview.GetComponent<Camera>().fieldOfView}, shown:{shown}");
		}
	}
}
