// The host's part, which the engine does for the game: builds the flying game's level "5" and runs it,
// one frame (1/60 s) for each line of standard input. A line holds the names of the keys held in that
// frame (A, Escape), none when empty; "hit" hands the bird OnTriggerEnter2D, as the physics would when
// a pill touches it.
using System;
using UnityEngine;

public static class Program {
	/// <summary>
	/// The bird of the level built last.
	/// </summary>
	public static TxoriScript txori;

	public static void Main () {
		Engine.levels ["5"] = Nivel5;
		Nivel5 ();
		KeyCode[] teclas = new KeyCode[0];
		string linea, visto = null;
		// The game quits once Escape is let go, as the ad plug-in shows its exit ad then.
		while (!(Application.quitCalled && teclas.Length == 0) && (linea = Console.ReadLine ()) != null) {
			teclas = new KeyCode[0];
			if (linea == "hit")
				txori.gameObject.SendMessage ("OnTriggerEnter2D", null);
			else
				teclas = Array.ConvertAll (linea.Split (' ', StringSplitOptions.RemoveEmptyEntries), Enum.Parse<KeyCode>);
			Engine.Frame (1 / 60f, teclas);
			string ahora = string.Format ("y {0:0.0} | score {1} | {2} | {3} | {4}", txori.transform.position.y,
			                              txori.crono.text, txori.play.text, txori.replay.text, txori.highScoreText.text);
			if (ahora != visto)
				Console.WriteLine (visto = ahora);
		}
	}

	/// <summary>
	/// Level "5": the bird with its texts, the PrimerPlano layer, the spawner with its prefabs and the
	/// ad plug-in.
	/// </summary>
	public static void Nivel5 () {
		GameObject pajaro = new GameObject ("Txori");
		pajaro.AddComponent<Rigidbody2D> ();
		pajaro.AddComponent<SpriteRenderer> ();
		txori = pajaro.AddComponent<TxoriScript> ();
		txori.txorisound = pajaro.AddComponent<AudioSource> ();
		txori.crono = Texto ("crono");
		txori.play = Texto ("play");
		txori.replay = Texto ("replay");
		txori.highScoreText = Texto ("highScoreText");
		txori.fondoHighScore = new GameObject ("fondoHighScore").AddComponent<GUITexture> ();
		txori.fingertap = new GameObject ("fingertap").AddComponent<GUITexture> ();
		// Blank placeholders for the art.
		txori.pedos = new Sprite ();
		txori.culonormal = new Sprite ();

		crearpildora pildoras = new GameObject ("crearpildora").AddComponent<crearpildora> ();
		pildoras.PrimerPlano = new GameObject ("PrimerPlano");
		pildoras.pill1 = Prefab<pill1> ("pill1");
		pildoras.pill2 = Prefab<pill2> ("pill2");
		pildoras.pill3 = Prefab<pill2> ("pill3");
		pildoras.pill4 = Prefab<pill4> ("pill4");
		pildoras.pill5 = Prefab<pill5> ("pill5");
		pildoras.pill6 = Prefab<pill6> ("pill6");
		pildoras.pill7 = Prefab<pill7> ("pill7");
		pildoras.pill8 = Prefab<pillMov> ("pill8");
		pildoras.pill9 = Prefab<pillMovRapid> ("pill9");
		pildoras.cloud2 = Prefab<cloudmov> ("cloud2");

		new GameObject ("StartApp").AddComponent<StartAppBackAndHomePlugin> ();
	}

	static GUIText Texto (string nombre) {
		return new GameObject (nombre).AddComponent<GUIText> ();
	}

	/// <summary>
	/// An object kept out of the scene, to instantiate: a body that gravity leaves alone and its
	/// drifting script.
	/// </summary>
	static GameObject Prefab<T> (string nombre) where T : Component {
		GameObject prefab = new GameObject (nombre);
		prefab.AddComponent<Rigidbody2D> ().gravityScale = 0;
		prefab.AddComponent<T> ();
		Engine.objects.Remove (prefab);
		return prefab;
	}
}
