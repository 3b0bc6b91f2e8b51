/*
 * Drives an animation preview: OnGUI draws a row of buttons whose handlers play or cross-fade
 * named clips on target, some as coroutines that wait between clips. The camera's own Animation
 * and field of view follow the aim state, and Update steps the field of view one degree per frame
 * while zoomStart or unZoom is set. The flags drawed, playerview and zoomIn carry toggle state
 * between clicks, and most non-aim actions reset the field of view to 50.
 */
using System;
using Boo.Lang;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class SG_preview : MonoBehaviour
{
	public GameObject target;
	/// <summary>
	/// Only indices 0 and 1 are used, because fire wraps pumpnumber back to 0 at 2, so the array
	/// needs at least two clips.
	/// </summary>
	public AnimationClip[] pumplist;
	public int pumpnumber;
	public bool drawed;
	public bool playerview;
	public bool zoomIn;
	public bool zoomStart;
	public bool unZoom;

	public SG_preview()
	{
		drawed = true;
		playerview = true;
		zoomIn = true;
	}

	public virtual void Update()
	{
		if ( zoomStart )
		{
			// From 50 this runs down one degree per frame and stops on the frame that reaches 30,
			// the first value below 31.
			GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView - 1;
			if ( !( GetComponent<Camera>().fieldOfView >= 31 ) )
			{
				zoomStart = false;
			}
		}
		if ( unZoom )
		{
			// From 30 this climbs one degree per frame and stops at 50, the first value above
			// 49.1.
			GetComponent<Camera>().fieldOfView = GetComponent<Camera>().fieldOfView + 1;
			if ( !( GetComponent<Camera>().fieldOfView <= 49.1f ) )
			{
				unZoom = false;
			}
		}
	}

	public virtual void OnGUI()
	{
		if ( GUI.Button(new Rect(10, 10, 120, 25), "random fire (3)") )
		{
			StartCoroutine(fire());
		}
		if ( GUI.Button(new Rect(140, 10, 70, 25), "reload") )
		{
			reload();
		}
		if ( GUI.Button(new Rect(220, 10, 115, 25), "draw/holster ") )
		{
			StartCoroutine(drawholster());
		}
		if ( GUI.Button(new Rect(345, 10, 30, 25), "run ") )
		{
			run();
		}
		if ( GUI.Button(new Rect(385, 10, 110, 25), "Aim in & out") )
		{
			StartCoroutine(aimInOut());
		}
		if ( GUI.Button(new Rect(505, 10, 80, 25), "Aim shot") )
		{
			StartCoroutine(aimshot());
		}
		if ( GUI.Button(new Rect(595, 10, 130, 25), "player/world model") )
		{
			switchview();
		}
	}

	public virtual IEnumerator fire()
	{
		GetComponent<Camera>().fieldOfView = 50;
		target.GetComponent<Animation>().Play("fire");
		yield return new WaitForSeconds(0.3f);
		target.GetComponent<Animation>().Play(pumplist[pumpnumber].name);
		pumpnumber++;
		// Alternates the pump clip on each shot: 0, 1, 0, 1.
		if ( pumpnumber == 2 )
		{
			pumpnumber = 0;
		}
		yield return new WaitForSeconds(0.8f);
		target.GetComponent<Animation>().Play("idle");
	}

	public virtual void reload()
	{
		GetComponent<Camera>().fieldOfView = 50;
		target.GetComponent<Animation>().Play("reloadStart");
		target.GetComponent<Animation>().CrossFade("reloadCycle", 0.65f);
	}

	public virtual void run()
	{
		GetComponent<Camera>().fieldOfView = 50;
		target.GetComponent<Animation>().Play("runStart");
		target.GetComponent<Animation>().CrossFade("running", 0.5f);
	}

	public virtual IEnumerator aimInOut()
	{
		// Aiming only responds in player view; in world view neither branch runs and the coroutine
		// ends at once.
		if ( zoomIn && playerview )
		{
			target.GetComponent<Animation>().Play("aimIn");
			zoomIn = false;
			// The half-second wait holds off the camera zoom while aimIn starts, and clearing
			// unZoom stops a running zoom-out from undoing the zoom-in.
			yield return new WaitForSeconds(0.5f);
			unZoom = false;
			zoomStart = true;
			GetComponent<Animation>().Play("camAimIn");
		}
		else if ( !zoomIn && playerview )
		{
			target.GetComponent<Animation>().Play("aimOut");
			zoomIn = true;
			zoomStart = false;
			unZoom = true;
			GetComponent<Animation>().Play("camAimOut");
		}
	}

	public virtual IEnumerator drawholster()
	{
		GetComponent<Camera>().fieldOfView = 50;
		if ( drawed == true )
		{
			target.GetComponent<Animation>().Play("holster");
			drawed = false;
		}
		else
		{
			target.GetComponent<Animation>().Play("draw");
			drawed = true;
			yield return new WaitForSeconds(1.3f);
			target.GetComponent<Animation>().Play("idle");
		}
	}

	public virtual IEnumerator aimshot()
	{
		// Already aimed fires at once; otherwise it aims in first, following the same steps as
		// aimInOut.
		if ( !zoomIn && playerview )
		{
			target.GetComponent<Animation>().Play("aimFire");
			target.GetComponent<Animation>().CrossFade("aimPump", 0.2f);
		}
		else if ( zoomIn && playerview )
		{
			target.GetComponent<Animation>().Play("aimIn");
			zoomIn = false;
			yield return new WaitForSeconds(0.5f);
			unZoom = false;
			zoomStart = true;
			GetComponent<Animation>().Play("camAimIn");
			// Gives the camera zoom time to run before firing from the aimed pose.
			yield return new WaitForSeconds(0.75f);
			target.GetComponent<Animation>().Play("aimFire");
			target.GetComponent<Animation>().CrossFade("aimPump", 0.2f);
		}
	}

	public virtual void switchview()
	{
		if ( playerview )
		{
			// GameObject.Find searches by name on every click, so each of these four objects must
			// exist and carry a Renderer, or the lookup chain fails.
			GameObject.Find("SG_HP").GetComponent<Renderer>().enabled = true;
			GameObject.Find("hands").GetComponent<Renderer>().enabled = false;
			GameObject.Find("shell").GetComponent<Renderer>().enabled = false;
			GameObject.Find("SGmesh").GetComponent<Renderer>().enabled = false;
			playerview = false;
		}
		else
		{
			GameObject.Find("SG_HP").GetComponent<Renderer>().enabled = false;
			GameObject.Find("hands").GetComponent<Renderer>().enabled = true;
			GameObject.Find("shell").GetComponent<Renderer>().enabled = true;
			GameObject.Find("SGmesh").GetComponent<Renderer>().enabled = true;
			playerview = true;
		}
	}

	public virtual void Main()
	{
	}
}
