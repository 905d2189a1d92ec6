/*
 * Drives Player and the StartApp ad plugins frame by frame through Engine, with faked keys and
 * touches, and checks the resulting velocity, level reloads, quitting and logged ad lines. The
 * Player tests register their own builder for level "5", so every reload runs Nivel, which counts
 * the load and replaces the player. The ad tests compare the lines written to salida.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : Escena {
	Player player;
	/// <summary>
	/// Starts at -1 so the constructor's own call to Nivel leaves it at 0, and it then counts only
	/// reloads.
	/// </summary>
	int cargas = -1;

	public PlayerTests () {
		// Any load of level "5" now runs Nivel, which is how the tests count loads.
		Engine.levels ["5"] = Nivel;
		Nivel ();
	}

	void Nivel () {
		cargas++;
		GameObject o = new GameObject ("Player");
		o.AddComponent<Rigidbody2D> ();
		player = o.AddComponent<Player> ();
	}

	[Fact]
	public void AOrATouchSetsTheVelocity () {
		Engine.Frame (0.01f, KeyCode.A);
		Assert.Equal (new Vector2 (0, 20), player.rigidbody2D.velocity);
		// Cleared so the next assertion proves the touch alone sets the velocity again.
		player.rigidbody2D.velocity = new Vector2 ();
		Input.touchCount = 1;
		Engine.Frame (0.01f);
		Assert.Equal (new Vector2 (0, 20), player.rigidbody2D.velocity);
	}

	[Fact]
	public void LeavingTheBandOrACollisionLoadsLevel5 () {
		// 11.9 and -11.9 stay in the band, while 12.1 and -12.1 each cause a reload, so cargas
		// goes from 0 to 2.
		foreach (float y in new[] { 11.9f, -11.9f, 12.1f, -12.1f }) {
			player.transform.position = new Vector3 (0, y, 0);
			Engine.Frame (0.01f);
		}
		Assert.Equal (2, cargas);
		// An empty Collision2D is enough to cause the third load.
		player.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D ());
		Engine.Frame (0.01f);
		Assert.Equal (3, cargas);
	}

	[Fact]
	public void EscapeQuits () {
		Engine.Frame (0.01f, KeyCode.Escape);
		Assert.True (Application.quitCalled);
	}
}

public class AdPluginTests : Escena {
	[Theory]
	[InlineData (typeof (StartAppBackPlugin))]
	[InlineData (typeof (StartAppBackAndHomePlugin))]
	public void LettingGoOfEscapeShowsAnAdAndExits (Type plugin) {
		new GameObject ("StartApp").AddComponent (plugin);
		// The press alone must not quit; quitting comes on the next frame, once the key is
		// released.
		Engine.Frame (0.1f, KeyCode.Escape);
		Assert.False (Application.quitCalled);
		Engine.Frame (0.1f);
		Assert.True (Application.quitCalled);
		Assert.Equal (new[] { "StartApp: an ad would load", "StartApp: an ad would show, then the game exits" }, Lineas ());
	}

	[Theory]
	[InlineData (typeof (StartAppHomePlugin))]
	[InlineData (typeof (StartAppBackAndHomePlugin))]
	public void PausingShowsTheHomeAdAndResumingLoadsOne (Type plugin) {
		GameObject o = new GameObject ("StartApp");
		o.AddComponent (plugin);
		Engine.Frame (0.1f);
		o.SendMessage ("OnApplicationPause", true);
		o.SendMessage ("OnApplicationPause", false);
		Assert.Equal (new[] { "StartApp: an ad would load", "StartApp: the home ad would show", "StartApp: an ad would load" }, Lineas ());
	}

	string[] Lineas () {
		// Dropping empty entries keeps a trailing newline from adding a blank line.
		return salida.ToString ().Split ('\n', StringSplitOptions.RemoveEmptyEntries);
	}
}
