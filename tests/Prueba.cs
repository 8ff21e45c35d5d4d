// Base of the tests: each starts the game afresh through the host, with its own PlayerPrefs file.
// The engine's state is static, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Prueba : IDisposable
{
	protected readonly string Preferencias = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");

	protected Prueba()
	{
		VariablesGlobales.ModoJuego = "WORLD_CHAMPIONSHIP";
		VariablesGlobales.ModeloCocheVueltaRapida = 0;
		VariablesGlobales.NumeroTotalVueltasCarreraVueltaRapida = 0;
		Anfitrion.Iniciar(Preferencias);
	}

	public virtual void Dispose() { File.Delete(Preferencias); }

	/// <summary>Loads a scene as the game would at the end of a frame, and runs that frame.</summary>
	protected static void Cargar(string escena)
	{
		Application.LoadLevel(escena);
		Anfitrion.Esperar(0.02f);
		Assert.Equal(escena, Motor.EscenaActual);
	}

	protected static GameObject Buscar(string nombre) { return Motor.Objetos.First(g => g.name == nombre); }

	protected static float Alfa(string nombre) { return Buscar(nombre).guiTexture.color.a; }
}
