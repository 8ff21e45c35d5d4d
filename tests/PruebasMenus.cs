// The menus driven as a player would, through the host's scene builders.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// These tests drive each menu scene through touches, keys, typing and the slider. They check the
/// scene that follows and the PlayerPrefs or VariablesGlobales values that each choice leaves
/// behind.
/// </summary>
public class PruebasMenus : Prueba
{
	/// <summary>
	/// Both values are stored before the load, so they are already in place when the main menu
	/// starts.
	/// </summary>
	static void MenuPrincipal(int estadoMundial, int continuarActivado)
	{
		PlayerPrefs.SetInt("Estado_Mundial", estadoMundial);
		PlayerPrefs.SetInt("BotonContinuarMundialActivado", continuarActivado);
		Cargar("MENU_PRINCIPAL");
	}

	/// <summary>
	/// Each row gives the button, Estado_Mundial, BotonContinuarMundialActivado and the scene
	/// expected after the touch. Rows with state 2 and "continue" off expect the touch to leave the
	/// player on the main menu.
	/// </summary>
	[Theory]
	[InlineData("BotonConsigueVueltaRapida", 0, 0, "MENU_CARS")]
	[InlineData("BotonNuevoMundial", 1, 1, "ESCENA_ALERTA_BORRAR_DATOS")]
	[InlineData("BotonContinuarMundial", 1, 1, "ESCENA_INTERMEDIA_CARRERA")]
	[InlineData("BotonContinuarMundial", 2, 0, "MENU_PRINCIPAL")]
	[InlineData("BotonClasificacionMundial", 1, 1, "ESCENA_RESULT_CLASIFICACION")]
	[InlineData("BotonClasificacionMundial", 2, 0, "MENU_PRINCIPAL")]
	[InlineData("BotonLogros", 0, 0, "ESCENA_LOGROS")]
	[InlineData("BotonRankingCircuitos", 0, 0, "MENU_RANKING_CIRCUITOS")]
	[InlineData("BotonOptions", 0, 0, "MENU_OPTIONS")]
	public void CadaBotonDelMenuPrincipalLlevaASuEscena(string boton, int estadoMundial, int continuarActivado, string escena)
	{
		MenuPrincipal(estadoMundial, continuarActivado);
		// This score is stored after the menu has loaded and checked after the touch, which proves
		// that none of these buttons clears championship points.
		PlayerPrefs.SetInt("PUNTUACION_PLAYER_0_CIRCUITO_3", 25);
		Anfitrion.Tocar(boton);
		Assert.Equal(escena, Motor.EscenaActual);
		Assert.Equal(25, PlayerPrefs.GetInt("PUNTUACION_PLAYER_0_CIRCUITO_3"));
		if (boton == "BotonConsigueVueltaRapida") Assert.Equal("VUELTA_RAPIDA", VariablesGlobales.ModoJuego);
	}

	[Fact]
	public void UnMundialNuevoSinOtroGuardadoBorraLosPuntosYPideElNombre()
	{
		MenuPrincipal(0, 0);
		PlayerPrefs.SetInt("PUNTUACION_PLAYER_0_CIRCUITO_3", 25);
		// The mode is switched away first, so the WORLD_CHAMPIONSHIP check proves that the button
		// sets the mode itself and is not just keeping the value the base constructor put there.
		VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
		Anfitrion.Tocar("BotonNuevoMundial");
		Assert.Equal("ESCENA_INTRODUCIR_NOMBRE_PARA_MUNDIAL", Motor.EscenaActual);
		Assert.Equal("WORLD_CHAMPIONSHIP", VariablesGlobales.ModoJuego);
		Assert.Equal(0, PlayerPrefs.GetInt("PUNTUACION_PLAYER_0_CIRCUITO_3"));
	}

	[Fact]
	public void SalirVersionProYMasJuegosNoCambianDeEscena()
	{
		MenuPrincipal(0, 0);
		Anfitrion.Tocar("BotonGetVersionPRO");
		Anfitrion.Tocar("BotonMasJuegos");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		// Between them, the two buttons must log exactly one store link and one interstitial
		// request, and neither may change the scene.
		Assert.Single(Motor.Registro, l => l.StartsWith("url: https://play.google.com/store/apps/details?id="));
		Assert.Single(Motor.Registro, l => l == "anuncio: AppBrain ShowInterstitial False");
		Anfitrion.Tocar("BotonSalir");
		// The Salir button must stop the engine, and "quit" must be the last log entry.
		Assert.True(Motor.Terminado);
		Assert.Equal("quit", Motor.Registro.Last());
	}

	[Fact]
	public void ElSiDeLaAlertaBorraElMundialYPideElNombre()
	{
		PlayerPrefs.SetInt("Estado_Mundial", 1);
		Cargar("ESCENA_ALERTA_BORRAR_DATOS");
		Anfitrion.Tocar("BotonYesNuevoMundial");
		Assert.Equal("ESCENA_INTRODUCIR_NOMBRE_PARA_MUNDIAL", Motor.EscenaActual);
		// The default of -1 tells a deleted key apart from a stored 0. The alert has to write 0,
		// because a removed key would read as -1 and fail.
		Assert.Equal(0, PlayerPrefs.GetInt("Estado_Mundial", -1));
	}

	[Fact]
	public void ElNombreEscritoSeGuardaCortadoADiezLetrasYLlevaAlMenuDeCamiones()
	{
		Cargar("ESCENA_INTRODUCIR_NOMBRE_PARA_MUNDIAL");
		// "ALEJANDRO MAGNO" has 15 characters. The field and the saved name keep only the first
		// ten, "ALEJANDRO ", including the trailing space.
		Anfitrion.Teclear("ALEJANDRO MAGNO");
		Assert.Contains("[campo: ALEJANDRO ]", Motor.RegistroGUI);
		Anfitrion.Tocar("BotonContinuar");
		Assert.Equal("ALEJANDRO ", PlayerPrefs.GetString("NombrePiloto"));
		Assert.Equal("MENU_CARS", Motor.EscenaActual);
	}

	/// <summary>
	/// Uses activeSelf, so an object counts when its own flag is on, whatever its parents' state.
	/// </summary>
	static string[] Activos(string prefijo)
	{
		return Motor.Objetos.Where(g => g.name.StartsWith(prefijo) && g.activeSelf).Select(g => g.name).ToArray();
	}

	[Fact]
	public void LasFlechasDelMenuDeCamionesDanLaVueltaYContinuarGuardaElCamionDelMundial()
	{
		// Next circuit 1 is why "continue" leads to CIRCUITO_MALASIA.
		PlayerPrefs.SetInt("CircuitoSiguienteMundial", 1);
		Cargar("MENU_CARS");
		// The arrows wrap around. Left from the first truck gives RB, the last one. Two rights
		// then give index 0 and then index 1, which is RN, and "continue" saves that 1.
		Anfitrion.Tocar("BotonFlechaIzquierda");
		Assert.Equal(new[] { "Modelo_RB" }, Activos("Modelo_"));
		Assert.Equal(new[] { "MenuGUI_RB" }, Activos("MenuGUI_"));
		Anfitrion.Tocar("BotonFlechaDerecha");
		Anfitrion.Tocar("BotonFlechaDerecha");
		Assert.Equal(new[] { "Modelo_RN" }, Activos("Modelo_"));
		Anfitrion.Tocar("BotonContinuarFlecha");
		Assert.Equal(1, PlayerPrefs.GetInt("ModeloCocheMundial"));
		Assert.Equal("CIRCUITO_MALASIA", Motor.EscenaActual);
	}

	[Fact]
	public void EnVueltaRapidaContinuarRecuerdaElCamionYLlevaALosCircuitos()
	{
		VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
		Cargar("MENU_CARS");
		// One right arrow from the first truck selects model 1. In this mode the choice goes to
		// VariablesGlobales, not to PlayerPrefs.
		Anfitrion.Tocar("BotonFlechaDerecha");
		Anfitrion.Tocar("BotonContinuarFlecha");
		Assert.Equal(1, VariablesGlobales.ModeloCocheVueltaRapida);
		Assert.Equal("MENU_CIRCUITOS", Motor.EscenaActual);
	}

	[Fact]
	public void UnCircuitoTocadoSeAtenuaYSeCargaTrasUnSegundo()
	{
		VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
		Cargar("MENU_CIRCUITOS");
		// The touch is set by hand for a single frame and then cleared, so it counts as one tap.
		// That tap dims MONACO to half alpha and leaves SPAIN untouched.
		Motor.Toques = new[] { new Touch { phase = TouchPhase.Began, position = Anfitrion.Centro("MONACO") } };
		Motor.EjecutarFrame();
		Assert.Equal(0.5f, Buscar("MONACO").renderer.material.color.a);
		Assert.Equal(1f, Buscar("SPAIN").renderer.material.color.a);
		Motor.Toques = new Touch[0];
		Anfitrion.Esperar(0.9f);
		Assert.Equal("MENU_CIRCUITOS", Motor.EscenaActual);
		// After 0.9 s the scene is still the circuit menu and MONACO's alpha is back to 1, while
		// the load is still pending.
		Assert.Equal(1f, Buscar("MONACO").renderer.material.color.a);
		// Another track touched during the wait is not kept.
		Anfitrion.Tocar("SPAIN");
		Anfitrion.Esperar(0.06f);
		Assert.Equal("CIRCUITO_MONACO", Motor.EscenaActual);
		Assert.Equal("MONACO", VariablesGlobales.CircuitoVueltaRapida);
		Assert.Equal("MONACO", VariablesGlobales.CircuitoRanking);
	}

	[Fact]
	public void LaPantallaIntermediaCargaElSiguienteCircuitoDelMundialALosTresSegundos()
	{
		// Circuit 17 leads to CIRCUITO_BRASIL. The switch has to happen between 2.9 s and 3.1 s
		// after the load.
		PlayerPrefs.SetInt("CircuitoSiguienteMundial", 17);
		Cargar("ESCENA_INTERMEDIA_CARRERA");
		Anfitrion.Esperar(2.9f);
		Assert.Equal("ESCENA_INTERMEDIA_CARRERA", Motor.EscenaActual);
		Anfitrion.Esperar(0.2f);
		Assert.Equal("CIRCUITO_BRASIL", Motor.EscenaActual);
	}

	[Fact]
	public void LasOpcionesLlevanASusPantallas()
	{
		Cargar("MENU_OPTIONS");
		Anfitrion.Tocar("BotonOptionsRacing");
		Assert.Equal("MENU_OPTIONS_RACING", Motor.EscenaActual);
		Anfitrion.Tocar("ImagenBotonMainMenu");
		Cargar("MENU_OPTIONS");
		Anfitrion.Tocar("BotonControlSettings");
		Assert.Equal("MENU_OPTIONS_CONTROL_SETTINGS", Motor.EscenaActual);
		Anfitrion.Tocar("ImagenBotonBack");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
	}

	[Fact]
	public void LasOpcionesDeCarreraGuardanVueltasYDificultadYMarcanLaElegida()
	{
		Cargar("MENU_OPTIONS_RACING");
		// With no saved choice, the one-lap mark is the one shown.
		Assert.True(Buscar("ImagenSimboloActivo_1_Vuelta").guiTexture.enabled);
		Anfitrion.Tocar("ImagenBoton_5_Vuelta");
		Anfitrion.Tocar("ImagenBotonDificultadMedium");
		// The two touches save 5 laps and Medium, and each group's marks move to the new choice.
		Assert.Equal(5, PlayerPrefs.GetInt("NumeroVueltasCarreras"));
		Assert.Equal("Medium", PlayerPrefs.GetString("Dificultad"));
		Assert.False(Buscar("ImagenSimboloActivo_1_Vuelta").guiTexture.enabled);
		Assert.True(Buscar("ImagenSimboloActivo_5_Vuelta").guiTexture.enabled);
		Assert.True(Buscar("ImagenSimboloActivoMedium").guiTexture.enabled);
		Assert.False(Buscar("ImagenSimboloActivoEasy").guiTexture.enabled);
	}

	[Fact]
	public void LosAjustesDeControlGuardanElModoYLaSensibilidad()
	{
		Cargar("MENU_OPTIONS_CONTROL_SETTINGS");
		Anfitrion.Tocar("ImagenBotonControlVolanteJoystick");
		Assert.Equal("Volante", PlayerPrefs.GetString("Control"));
		Assert.True(Buscar("ImagenSimboloActivoJoystick").guiTexture.enabled);
		Assert.False(Buscar("ImagenSimboloActivoButtons").guiTexture.enabled);
		// The slider value is stored as a float and also drawn in the GUI log.
		Anfitrion.Deslizar(0.9f);
		Assert.Equal(0.9f, PlayerPrefs.GetFloat("SensibilidadControles"));
		Assert.Contains("| [deslizador 0.9] |", Motor.RegistroGUI);
	}

	[Fact]
	public void LaPantallaDeAnunciosMuestraElIntersticialPedidoYVuelveAlMenu()
	{
		Cargar("ESCENA_INTERMEDIA_INTERSTICIAL");
		Anfitrion.Esperar(0.02f);
		// Within one frame of loading, the scene must request the interstitial.
		Assert.Equal("anuncio: AdMob displayInterstital", Motor.Registro.Last());
		Cargar("ESCENA_INTERMEDIA_INTERSTICIAL");
		// The second load stays put for 1.98 s and is on the main menu by 2.02 s. Across both
		// loads, the log must hold the interstitial line only once.
		Anfitrion.Esperar(1.98f);
		Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Motor.EscenaActual);
		Anfitrion.Esperar(0.04f);
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
		Assert.Single(Motor.Registro, l => l == "anuncio: AdMob displayInterstital");
	}

	[Theory]
	[InlineData(KeyCode.Escape, "MENU_PRINCIPAL", false)]
	[InlineData(KeyCode.Home, "MENU_OPTIONS", true)]
	[InlineData(KeyCode.Menu, "MENU_OPTIONS", true)]
	public void LasTeclasDelTelefonoVuelvenAlMenuOSalen(KeyCode tecla, string escena, bool sale)
	{
		// Escape goes back to the main menu without quitting. Home and Menu end the game while the
		// scene stays as it was.
		Cargar("MENU_OPTIONS");
		Anfitrion.Tecla(tecla);
		Assert.Equal(escena, Motor.EscenaActual);
		Assert.Equal(sale, Motor.Terminado);
	}

	[Fact]
	public void LosLogrosMuestranActivosLosConseguidos()
	{
		// With three titles and Logro_4 stored, the first five images drawn must show achievements
		// 1, 2 and 4 active and 3 and 5 inactive.
		PlayerPrefs.SetInt("CampeonatosGanados", 3);
		PlayerPrefs.SetString("Logro_4", "Conseguido");
		Cargar("ESCENA_LOGROS");
		Anfitrion.Esperar(0.02f);
		string[] imagenes = Motor.RegistroGUI.Select(f => f.Split(" | ")[1]).ToArray();
		Assert.Equal(new[] { "[ImagenLogro_1_Activo]", "[ImagenLogro_2_Activo]", "[ImagenLogroInactivo]", "[ImagenLogro_4_Activo]", "[ImagenLogroInactivo]" },
			imagenes.Take(5));
		Anfitrion.Tocar("ImagenBotonMainMenu");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
	}

	[Theory]
	[InlineData(25, 18, 1)]
	[InlineData(18, 25, 0)]
	public void LaClasificacionSumaLosPuntosYCuentaElTituloSoloAlGanador(int puntosPlayer, int puntosRival, int titulos)
	{
		// Player 0 has the given points at circuit 0 plus 10 at circuit 17, and truck 3 has its
		// points plus 10 at circuit 1. So the totals are 35 against 28 in the first row and 28
		// against 35 in the second, and only the first row counts a title.
		PlayerPrefs.SetString("NombrePiloto", "PEPE");
		PlayerPrefs.SetInt("Estado_Mundial", 2);
		PlayerPrefs.SetInt("PUNTUACION_PLAYER_0_CIRCUITO_0", puntosPlayer);
		PlayerPrefs.SetInt("PUNTUACION_PLAYER_0_CIRCUITO_17", 10);
		PlayerPrefs.SetInt("PUNTUACION_PLAYER_3_CIRCUITO_0", puntosRival);
		PlayerPrefs.SetInt("PUNTUACION_PLAYER_3_CIRCUITO_1", 10);
		Cargar("ESCENA_RESULT_CLASIFICACION");
		Anfitrion.Esperar(0.02f);
		Assert.Equal(titulos, PlayerPrefs.GetInt("CampeonatosGanados"));
		// Row 1 is the player's row. It starts with the name, circuit 0's points and circuit 1's
		// zero, and ends with circuit 17's 10 and the total.
		Assert.StartsWith("| PEPE | " + puntosPlayer + " | 0 |", Motor.RegistroGUI[1]);
		Assert.EndsWith("| 10 | " + (puntosPlayer + 10) + " |", Motor.RegistroGUI[1]);
		// With Estado_Mundial at 2, "continue" must leave the standings where they are, while
		// BotonInicio moves on to the interstitial screen.
		Anfitrion.Tocar("BotonContinuarMundial");
		Assert.Equal("ESCENA_RESULT_CLASIFICACION", Motor.EscenaActual);
		Anfitrion.Tocar("BotonInicio");
		Assert.Equal("ESCENA_INTERMEDIA_INTERSTICIAL", Motor.EscenaActual);
	}
}
