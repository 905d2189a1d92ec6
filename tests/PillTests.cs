/*
 * Runs level 5 through whole frames and checks what the spawner puts under PrimerPlano, that
 * nothing spawns while time is stopped, the velocity each drifting script gives its body, and
 * Pac's movement and collision log.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PillTests : Escena {
	[Fact]
	public void PillsFastPillsAndCloudsComeUpUnderPrimerPlano () {
		Program.Nivel5 ();
		// Without the bird, whose Start stops time until a tap.
		Engine.objects.Remove (Program.txori.gameObject);
		Transform primerPlano = Engine.objects.Find (o => o.name == "PrimerPlano").transform;
		Engine.Frame (0);
		List<GameObject> vistos = new List<GameObject> ();
		SortedSet<string> nombres = new SortedSet<string> ();
		for (int segundo = 1; segundo <= 100; segundo++) {
			Engine.Frame (1);
			List<GameObject> nuevos = Engine.objects.FindAll (o => o.transform.parent == primerPlano && !vistos.Contains (o));
			// Each 1 s frame brings one object, plus one on every fifth second and one on every
			// eighth: second 40 brings 3. Names match prefab names because Instantiate copies the
			// original's name.
			Assert.Equal (1 + (segundo % 5 == 0 ? 1 : 0) + (segundo % 8 == 0 ? 1 : 0), nuevos.Count);
			foreach (GameObject o in nuevos) {
				Vector3 p = o.transform.position;
				int[] alturas = o.name == "cloud2" ? new[] { -2, 5 } : o.name == "pill8" || o.name == "pill9" ? new[] { -1, 4 } : new[] { -3, 6 };
				Assert.True (p.x == 10 && p.z == 7 && p.y >= alturas [0] && p.y <= alturas [1], o.name + " at " + p.y);
				nombres.Add (o.name);
			}
			vistos.AddRange (nuevos);
		}
		Assert.Equal (new[] { "cloud2", "pill1", "pill2", "pill3", "pill4", "pill5", "pill6", "pill7", "pill8", "pill9" }, nombres);
	}

	[Fact]
	public void NothingComesUpWhileTheBirdWaitsForATap () {
		Program.Nivel5 ();
		Engine.Frame (0);
		int objetos = Engine.objects.Count;
		for (int segundo = 1; segundo <= 10; segundo++)
			Engine.Frame (1);
		// With timeScale 0, Time.time stays put, so no WaitForSeconds coroutine ever resumes.
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (objetos, Engine.objects.Count);
	}

	[Fact]
	public void DriftingObjectsHoldTheirOwnVelocity () {
		(Type, float, float)[] casos = {
			(typeof (pill1), -7, 0), (typeof (pill2), -7, 0), (typeof (pill4), -7, 0), (typeof (pill5), -7, 0),
			(typeof (pill6), -7, 0), (typeof (pill7), -3, 0), (typeof (pillMov), -10, 0), (typeof (pillMovRapid), -12, 0),
			(typeof (cloudmov), -1, 0), (typeof (ZepelinScript), -12, 0), (typeof (CoheteScript), -10, 0),
			(typeof (DeltaScript), -7, 0), (typeof (PlaneScript), -7, 0), (typeof (PlanetillaScript), -9, -1),
			(typeof (SatelitScript), -7, 0), (typeof (SaturnScript), -7, 0), (typeof (SolScript), -7, 0),
			(typeof (PacmanScript), -7, 0),
		};
		foreach ((Type script, float x, float y) in casos) {
			GameObject o = new GameObject (script.Name);
			o.AddComponent<Rigidbody2D> ();
			o.AddComponent (script);
		}
		// The exact y values hold only if each script sets its velocity after this frame's physics
		// step or turns gravity off, since that step lowers velocity.y by 9.81 × gravityScale ×
		// 0.1.
		Engine.Frame (0.1f);
		for (int i = 0; i < casos.Length; i++)
			Assert.Equal ((casos [i].Item1.Name, new Vector2 (casos [i].Item2, casos [i].Item3)), (Engine.objects [i].name, Engine.objects [i].rigidbody2D.velocity));
	}

	[Fact]
	public void PacMovesByVelocidadTimesDireccionAndLogsACollision () {
		GameObject o = new GameObject ("Pac");
		o.AddComponent<Rigidbody2D> ();
		Pac pac = o.AddComponent<Pac> ();
		Engine.Frame (0.1f);
		Assert.Equal (new Vector2 (-5, 0), o.rigidbody2D.velocity);
		pac.velocidad = new Vector2 (2, 3);
		pac.direccion = new Vector2 (4, -1);
		Engine.Frame (0.1f);
		// Component by component: (2 × 4, 3 × −1) = (8, −3).
		Assert.Equal (new Vector2 (8, -3), o.rigidbody2D.velocity);
		o.SendMessage ("OnCollisionEnter2D", new Collision2D ());
		Assert.Contains ("Colision", salida.ToString ());
	}
}
