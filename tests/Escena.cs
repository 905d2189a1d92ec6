using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene, with a data folder of its own and the console's lines kept.
/// </summary>
public abstract class Escena {
	protected StringWriter salida = new StringWriter ();

	protected Escena () {
		Engine.Reset ();
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		Console.SetOut (salida);
	}
}
