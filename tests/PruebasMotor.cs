// The engine behaviour that the jobs rest on, checked through the game's own scripts.
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasMotor : Prueba
{
	[Fact]
	public void LaPresentacionLlevaAlMenuPrincipalALosDosSegundosDeJuegoYNoAntes()
	{
		Anfitrion.Esperar(1.98f);
		Assert.Equal("ESCENA_PRESENTACION", Motor.EscenaActual);
		Anfitrion.Esperar(0.04f);
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Contains("anuncio: AppBrain Init", Motor.Registro);
	}

	[Fact]
	public void UnToqueQueEmpiezaEnUnBotonLoAtenuaYSoltarloCargaLaEscenaAlFinalDeEseFrame()
	{
		// Loading the alert scene directly puts the tap on a known button without going through
		// the intro first.
		Cargar("ESCENA_ALERTA_BORRAR_DATOS");
		Vector2 p = Anfitrion.Centro("BotonNotNuevoMundial");
		// A touch that begins at the button's centre, run for one frame, must already drop that
		// button's alpha to 0.5.
		Motor.Toques = new[] { new Touch { phase = TouchPhase.Began, position = p } };
		Motor.EjecutarFrame();
		Assert.Equal(0.5f, Alfa("BotonNotNuevoMundial"));
		// The release is a separate frame, then Toques is emptied for one more frame so the Ended
		// touch is not replayed; the scene is checked only after that extra frame.
		Motor.Toques = new[] { new Touch { phase = TouchPhase.Ended, position = p } };
		Motor.EjecutarFrame();
		Motor.Toques = new Touch[0];
		Motor.EjecutarFrame();
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Equal(0.7f, Alfa("BotonNuevoMundial"));
	}

	[Fact]
	public void LaMusicaYLosBotonesDelSistemaQuedanUnaSolaVezTrasCadaCarga()
	{
		// 2.1 seconds is past the two-second intro, so the main menu and its music object exist
		// before the round trip through options.
		Anfitrion.Esperar(2.1f);
		GameObject musica = GameObject.FindGameObjectWithTag("ObjetoMusicaFondo");
		Anfitrion.Tocar("BotonOptions");
		Anfitrion.Tocar("BotonMainMenu");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		// Right after the return there are two music objects, the kept one and the new scene's
		// copy; one 0.02-second step later only the first one found remains, and it is still
		// playing.
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo").Length);
		Anfitrion.Esperar(0.02f);
		Assert.Same(musica, GameObject.FindGameObjectsWithTag("ObjetoMusicaFondo").Single());
		Assert.True(musica.audio.isPlaying);
		Assert.Single(GameObject.FindGameObjectsWithTag("BotonesHard"));
	}

	[Fact]
	public void LasPreferenciasSeGuardanEnSuFicheroYOtraPartidaSigueDondeQuedo()
	{
		// The preferences are set before Anfitrion.Iniciar(Preferencias), so the float reads back
		// unchanged after the restart and the continue flags light the continue button at 0.7 once
		// the intro ends.
		PlayerPrefs.SetInt("Estado_Mundial", 1);
		PlayerPrefs.SetInt("BotonContinuarMundialActivado", 1);
		PlayerPrefs.SetFloat("SensibilidadControles", 0.25f);
		Anfitrion.Iniciar(Preferencias);
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("SensibilidadControles"));
		Anfitrion.Esperar(2.1f);
		Assert.Equal(0.7f, Alfa("BotonContinuarMundial"));
	}

	[Fact]
	public void UnNombreDeEscenaQueNoExisteSeAnunciaYNoCargaNada()
	{
		Cargar("MENU_OPTIONS");
		// After an unknown scene name and one short step, the options menu stays loaded and the
		// only trace is the error line in the log.
		Application.LoadLevel("CIRCUITO_ATLANTIDA");
		Anfitrion.Esperar(0.02f);
		Assert.Equal("MENU_OPTIONS", Motor.EscenaActual);
		Assert.Contains("error: la escena CIRCUITO_ATLANTIDA no existe", Motor.Registro);
	}
}
