// Stand-in for the Unity engine: only the members that SG_preview and its host call. Nothing is
// rendered; animations are listed and printed, and coroutines run on a clock the host steps.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return scene.FindLast(o => o.name == name);
		}

		public virtual T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public virtual T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public virtual T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component
	{
		// Decimal, so that steps of 0.02 s add up to a wait's end exactly.
		public static decimal time;
		static List<(IEnumerator routine, decimal wake)> waiting = new List<(IEnumerator, decimal)>();

		public virtual void StartCoroutine(IEnumerator routine)
		{
			Resume(routine);
		}

		static void Resume(IEnumerator routine)
		{
			if ( routine.MoveNext() )
			{
				waiting.Add((routine, time + (decimal)((WaitForSeconds)routine.Current).seconds));
			}
		}

		// Called by the host once a frame.
		public static void Step(float seconds)
		{
			time += (decimal)seconds;
			foreach ( var wait in waiting.FindAll(w => w.wake <= time) )
			{
				waiting.Remove(wait);
				Resume(wait.routine);
			}
		}
	}

	public class Camera : Component
	{
		public float fieldOfView;
	}

	public class Renderer : Component
	{
		public bool enabled;
	}

	public class AnimationClip : Object
	{
	}

	public class Animation : Component
	{
		public List<string> played = new List<string>();

		public virtual void Play(string animation)
		{
			played.Add(animation);
			Console.WriteLine($"{MonoBehaviour.time:0.00} {gameObject.name}: {animation}");
		}

		// No fade is drawn.
		public virtual void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}
	}

	public static class GUI
	{
		// The label that the host clicks in this OnGUI call.
		public static string clicked;

		public static bool Button(Rect position, string text)
		{
			return text.Trim() == clicked;
		}
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height)
		{
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
