/*
 * Plays the bird level built by Program.Nivel5 in 0.1-second frames and checks its texts,
 * velocity, timeScale, sound, saved score and ads. Each test builds the level itself, and the
 * constructor registers the same builder under "5" so a tap after game over reloads it. The txori
 * property reads Program.txori on every use, so it follows the bird a reload creates. The best
 * score is read back from Score.txt in Application.persistentDataPath.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// The flying game, on level "5" as the example builds it.
/// </summary>
public class TxoriTests : Escena {
	/// <summary>
	/// A property, not a field, because a reload replaces Program.txori, which the NotSame check
	/// depends on.
	/// </summary>
	TxoriScript txori { get { return Program.txori; } }
	string score { get { return Path.Combine (Application.persistentDataPath, "Score.txt"); } }

	public TxoriTests () {
		Engine.levels ["5"] = Program.Nivel5;
	}

	[Fact]
	public void TapFliesCountsTheScoreAndAFallSavesIt () {
		Program.Nivel5 ();
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		Assert.Equal ("Tap to Fly", txori.play.text);
		Assert.Equal ("0", txori.crono.text);

		Engine.Frame (0.1f, KeyCode.A);
		Assert.Equal ("", txori.play.text);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (new Vector2 (0, 15), txori.rigidbody2D.velocity);
		Assert.Equal ("1", txori.crono.text);
		Engine.Frame (0.1f);
		Assert.Equal ("2", txori.crono.text);

		// Waits at most 100 frames, or 10 seconds of game time, for the bird to fall and game over
		// to set replay.
		for (int i = 0; i < 100 && txori.replay.text == null; i++)
			Engine.Frame (0.1f);
		Assert.Equal ("Tap to fly again", txori.replay.text);
		Assert.True (txori.transform.position.y < -12);
		// Trim lets the file end with a newline.
		Assert.Equal (txori.crono.text, File.ReadAllText (score).Trim ());
	}

	[Fact]
	public void OnlyABetterScoreIsSavedAndATapReloadsTheLevelWithIt () {
		File.WriteAllText (score, "3");
		Program.Nivel5 ();
		// The score reaches 3, equal to the stored best rather than better, so the file keeps "3"
		// and the text stays black.
		Jugar (3);
		Assert.Equal ("Tap to fly again", txori.replay.text);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (Color.black, txori.highScoreText.color);
		Assert.Equal ("3", File.ReadAllText (score).Trim ());

		Engine.Frame (0.1f, KeyCode.A);
		// This time the score reaches 4, beating 3, so it is saved and crono turns green.
		Jugar (4);
		Assert.Equal ("3", txori.highScoreText.text);
		Assert.Equal (Color.green, txori.crono.color);
		Assert.Equal ("4", File.ReadAllText (score).Trim ());
	}

	[Fact]
	public void AHeldTouchPlaysTheSoundThroughAndLeavesTheGameOverScreenUpUntilANewTouch () {
		Program.Nivel5 ();
		Engine.Frame (0.1f);
		Input.touchCount = 1;
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		Assert.True (txori.txorisound.time > 0);

		for (int i = 0; i < 20 && txori.replay.text == null; i++)
			Engine.Frame (0.1f);
		// Taken after game over; the held touch must not restart play, so with timeScale 0 the
		// bird stays at y.
		float y = txori.transform.position.y;
		Engine.Frame (0.1f);
		Engine.Frame (0.1f);
		Assert.Equal ("Tap to fly again", txori.replay.text);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (y, txori.transform.position.y);

		TxoriScript anterior = txori;
		// A reload needs the touch released and then a new one.
		Input.touchCount = 0;
		Engine.Frame (0.1f);
		Input.touchCount = 1;
		Engine.Frame (0.1f);
		Assert.NotSame (anterior, txori);
	}

	[Fact]
	public void EveryFifthGameOverShowsAnAd () {
		Program.Nivel5 ();
		Engine.Frame (0.1f);
		// The count is static and other tests move it: game overs up to an ad first.
		for (int i = 0; !GameOverConAnuncio (); i++)
			Assert.True (i < 5);
		for (int i = 0; i < 4; i++)
			Assert.False (GameOverConAnuncio ());
		Assert.True (GameOverConAnuncio ());
	}

	[Fact]
	public void AScoreFileWithoutANumberGivesABestOfZero () {
		File.WriteAllText (score, "mucho");
		Program.Nivel5 ();
		Engine.Frame (0.1f);
		Assert.Equal (0, txori.scorefromscript);
	}

	[Fact]
	public void EscapeQuits () {
		Program.Nivel5 ();
		Engine.Frame (0.1f, KeyCode.Escape);
		Assert.True (Application.quitCalled);
	}

	/// <summary>
	/// Starts, taps, lets the score reach frames and hands the bird a trigger.
	/// </summary>
	void Jugar (int frames) {
		Engine.Frame (0.1f);
		Engine.Frame (0.1f, KeyCode.A);
		// Starts at 1 because the tap frame already makes crono "1"; for Jugar(3), the tap gives 1
		// and two more frames give 3.
		for (int i = 1; i < frames; i++)
			Engine.Frame (0.1f);
		txori.gameObject.SendMessage ("OnTriggerEnter2D", null);
	}

	/// <summary>
	/// A trigger, then a tap that reloads the level and a frame that starts it.
	/// </summary>
	bool GameOverConAnuncio () {
		// Cleared so only this game over's output is searched.
		salida.GetStringBuilder ().Clear ();
		txori.gameObject.SendMessage ("OnTriggerEnter2D", null);
		Engine.Frame (0.1f, KeyCode.A);
		Engine.Frame (0.1f);
		return salida.ToString ().Contains ("an ad would show");
	}
}
