/*
 * Checks the preview's buttons by clicking labels through Program.Click, then comparing the
 * animation names recorded on the gun and the camera, the camera's field of view, and which model
 * renderers are enabled. Each test builds its own scene, and each click advances the shared clock
 * by its frames.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests, which share the stand-in's scene and clock, run one after another.
public class ButtonTests
{
	/// <summary>
	/// xUnit makes a new instance for each test, and GameObject.Find returns the last object with a
	/// name, so Find-based reads here see this test's objects.
	/// </summary>
	SG_preview preview = Program.Scene();

	string[] Played(GameObject gameObject)
	{
		return gameObject.GetComponent<Animation>().played.ToArray();
	}

	float FieldOfView()
	{
		return preview.GetComponent<Camera>().fieldOfView;
	}

	[Fact]
	public void RandomFireAlternatesPumpsAndUnzooms()
	{
		// Each click runs 100 frames of 0.02 s, two seconds, and idle is expected within that
		// time.
		Program.Click(preview, "random fire (3)");
		Program.Click(preview, "random fire (3)");
		Assert.Equal(new[] { "fire", "pump", "idle", "fire", "pump2", "idle" }, Played(preview.target));
		Program.Click(preview, "Aim in & out");
		Program.Click(preview, "random fire (3)");
		Assert.Equal(50, FieldOfView());
	}

	[Fact]
	public void Reload()
	{
		Program.Click(preview, "reload");
		Assert.Equal(new[] { "reloadStart", "reloadCycle" }, Played(preview.target));
	}

	[Fact]
	public void DrawHolsterToggles()
	{
		Program.Click(preview, "draw/holster");
		Program.Click(preview, "draw/holster");
		Assert.Equal(new[] { "holster", "draw", "idle" }, Played(preview.target));
	}

	[Fact]
	public void Run()
	{
		Program.Click(preview, "run");
		Assert.Equal(new[] { "runStart", "running" }, Played(preview.target));
	}

	[Fact]
	public void AimInAndOutZoomsTheCamera()
	{
		Program.Click(preview, "Aim in & out");
		Assert.Equal(30, FieldOfView());
		Assert.Equal(new[] { "camAimIn" }, Played(preview.gameObject));
		Program.Click(preview, "Aim in & out");
		Assert.Equal(50, FieldOfView());
		Assert.Equal(new[] { "camAimIn", "camAimOut" }, Played(preview.gameObject));
		// Aiming out while the zoom-in is still stepping.
		Program.Click(preview, "Aim in & out", 30);
		Program.Click(preview, "Aim in & out");
		Assert.Equal(50, FieldOfView());
	}

	[Fact]
	public void AimShotAimsFromTheHipThenFires()
	{
		Program.Click(preview, "Aim shot");
		Assert.Equal(new[] { "aimIn", "aimFire", "aimPump" }, Played(preview.target));
		Assert.Equal(30, FieldOfView());
		Program.Click(preview, "Aim shot");
		Assert.Equal(new[] { "aimIn", "aimFire", "aimPump", "aimFire", "aimPump" }, Played(preview.target));
	}

	[Fact]
	public void PlayerWorldModelSwitchesViewAndBlocksAiming()
	{
		Program.Click(preview, "player/world model");
		// Same order as Program.models: only SG_HP, the world model, is shown.
		Assert.Equal(new[] { true, false, false, false }, Shown());
		Program.Click(preview, "Aim in & out");
		Assert.Empty(Played(preview.target));
		Assert.Empty(Played(preview.gameObject));
		Program.Click(preview, "player/world model");
		Assert.Equal(new[] { false, true, true, true }, Shown());
	}

	bool[] Shown()
	{
		// One flag per name in Program.models, in that order.
		return System.Array.ConvertAll(Program.models, model => GameObject.Find(model).GetComponent<Renderer>().enabled);
	}
}
