/*
 * Checks the controlled walkers and the spline scripts against exact numbers, each test starting
 * from the empty engine that Escena leaves. ControlTests feeds person1 or controlcamion one key
 * per 0.1 s frame and reads the position and the last clip played. SplineTests builds a three-node
 * spline in its constructor and adds one spline script per test.
 */
using System;
using UnityEngine;
using Xunit;

public class ControlTests : Escena {
	[Theory]
	[InlineData (typeof (person1))]
	[InlineData (typeof (controlcamion))]
	public void KeysWalkRunTurnAndBackUp (Type script) {
		GameObject o = new GameObject (script.Name);
		Animation animacion = o.AddComponent<Animation> ();
		o.AddComponent (script);
		// One 0.1 s frame of W ends 0.3 ahead on z, so walking is 3 units a second; R then adds
		// 1.0 (10 a second), and S takes 0.3 back with the idle clip.
		Engine.Frame (0.1f, KeyCode.W);
		Cerca (new Vector3 (0, 0, 0.3f), o.transform.position);
		Assert.Equal ("walk", animacion.playing);
		Engine.Frame (0.1f, KeyCode.R);
		Cerca (new Vector3 (0, 0, 1.3f), o.transform.position);
		Assert.Equal ("run", animacion.playing);
		Engine.Frame (0.1f, KeyCode.S);
		Cerca (new Vector3 (0, 0, 1), o.transform.position);
		Assert.Equal ("idle", animacion.playing);

		// One D frame turns 2.3 degrees, so the next W step lands at (0.3 sin 2.3°, 0, 1 + 0.3 cos
		// 2.3°); two A frames turn to −2.3°, and that W step cancels x and adds z again.
		float x = 0.3f * (float)Math.Sin (2.3 * Math.PI / 180), z = 0.3f * (float)Math.Cos (2.3 * Math.PI / 180);
		Engine.Frame (0.1f, KeyCode.D);
		Engine.Frame (0.1f, KeyCode.W);
		Cerca (new Vector3 (x, 0, 1 + z), o.transform.position);
		Engine.Frame (0.1f, KeyCode.A);
		Engine.Frame (0.1f, KeyCode.A);
		Engine.Frame (0.1f, KeyCode.W);
		Cerca (new Vector3 (0, 0, 1 + 2 * z), o.transform.position);

		Engine.Frame (0.1f, KeyCode.Space);
		Assert.Equal ("idle", animacion.playing);
		// No key is held here, so Input.GetKeyUp(Space) is true in this frame; only person1 is
		// expected to show jump then.
		Engine.Frame (0.1f);
		Assert.Equal (script == typeof (person1) ? "jump" : "idle", animacion.playing);
	}

	/// <summary>
	/// Each axis is compared as doubles within 0.01, so values that pass through sine, cosine and
	/// float steps still match.
	/// </summary>
	internal static void Cerca (Vector3 esperado, Vector3 real) {
		Assert.Equal (esperado.x, real.x, 0.01);
		Assert.Equal (esperado.y, real.y, 0.01);
		Assert.Equal (esperado.z, real.z, 0.01);
	}
}

/// <summary>
/// On a spline from (0, 0, 0) up to (10, 5, 0) and down to (20, 0, 0), with custom values 0, 0.5 and 1.
/// </summary>
public class SplineTests : Escena {
	Spline spline = new GameObject ("Spline").AddComponent<Spline> ();

	public SplineTests () {
		spline.nodes = new[] { new SplineNode (new Vector3 (0, 0, 0), 0), new SplineNode (new Vector3 (10, 5, 0), 0.5f), new SplineNode (new Vector3 (20, 0, 0), 1) };
	}

	[Fact]
	public void SplineAnimatorFollowsTheWrappedTime () {
		SplineAnimator clamp = new GameObject ("Clamp").AddComponent<SplineAnimator> ();
		SplineAnimator loop = new GameObject ("Loop").AddComponent<SplineAnimator> ();
		clamp.spline = loop.spline = spline;
		clamp.offSet = loop.offSet = 0.25f;
		loop.wrapMode = WrapMode.Loop;
		// The expected t is offSet plus scaled time: 0.25 + 0.5 = 0.75, then 0.25 + 1.5 = 1.75,
		// which Clamp holds at 1 (the last node) and Loop wraps back to 0.75.
		Engine.Frame (0.5f);
		Assert.Equal (spline.GetPositionOnSpline (0.75f), clamp.transform.position);
		Assert.Equal (spline.GetOrientationOnSpline (0.75f), clamp.transform.rotation);
		Engine.Frame (1);
		ControlTests.Cerca (new Vector3 (20, 0, 0), clamp.transform.position);
		Assert.Equal (spline.GetPositionOnSpline (0.75f), loop.transform.position);
	}

	[Fact]
	public void SplineAnimatorClosestPointFollowsItsTarget () {
		SplineAnimatorClosestPoint seguidor = new GameObject ("Seguidor").AddComponent<SplineAnimatorClosestPoint> ();
		seguidor.spline = spline;
		seguidor.transform.position = new Vector3 (3, 3, 3);
		Engine.Frame (0.1f);
		Assert.Equal (new Vector3 (3, 3, 3), seguidor.transform.position);
		seguidor.target = new GameObject ("Objetivo").transform;
		// The curve is symmetric about the middle node, so its top, (10, 5, 0), is the point
		// nearest a target 3 units above it.
		seguidor.target.position = new Vector3 (10, 8, 0);
		Engine.Frame (0.1f);
		ControlTests.Cerca (new Vector3 (10, 5, 0), seguidor.transform.position);
	}

	[Fact]
	public void SplineAnimatorCustomValueColoursFromRedToBlue () {
		SplineAnimatorCustomValue colores = new GameObject ("Colores").AddComponent<SplineAnimatorCustomValue> ();
		colores.spline = spline;
		Engine.Frame (0);
		Assert.Equal (Color.red, colores.GetComponent<MeshRenderer> ().material.color);
		Engine.Frame (0.5f);
		// Custom value 0.5 gives (1, 0, 0, 1) × 0.5 + (0, 0, 1, 1) × 0.5 = (0.5, 0, 0.5, 1).
		Assert.Equal (new Color (0.5f, 0, 0.5f, 1), colores.GetComponent<MeshRenderer> ().material.color);
		Engine.Frame (0.5f);
		Assert.Equal (Color.blue, colores.GetComponent<MeshRenderer> ().material.color);
	}

	[Fact]
	public void CarAnimatorDrivesLeftOfTheSplineByHalfTheCustomValue () {
		CarAnimator coche = new GameObject ("Coche").AddComponent<CarAnimator> ();
		coche.spline = spline;
		Engine.Frame (0.5f);
		// At t 0.5 the spline is at its middle node with custom value 0.5, and half of that is
		// 0.25 along z.
		ControlTests.Cerca (new Vector3 (10, 5, 0.25f), coche.transform.position);
	}

	[Fact]
	public void SplineGravitySimulatorPullsTowardTheSpline () {
		GameObject o = new GameObject ("Cuerpo");
		o.transform.position = new Vector3 (10, 7, 0);
		Rigidbody cuerpo = o.AddComponent<Rigidbody> ();
		o.AddComponent<SplineGravitySimulator> ().spline = spline;
		Engine.Frame (0.1f);
		// The velocity check needs gravity off before this frame's physics step, which follows
		// Start and FixedUpdate; otherwise velocity.y would lose a further 0.981.
		Assert.False (cuerpo.useGravity);
		// Two units above the spline: 9.81 / 2 squared, for 0.1 s.
		ControlTests.Cerca (new Vector3 (0, -9.81f / 4 * 0.1f, 0), cuerpo.velocity);
	}
}
