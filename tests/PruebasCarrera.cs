// The races, played through the host's circuit scene (example/Circuito.cs): the championship's
// places, points, last circuit and wins, the quick lap's result, the rivals' lap, the gauges, the
// touch controls of each mode, the glass of the player's truck, and two races driven by touches.
// Passes over the finish line are made by moving a truck onto the line for one frame.
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class PruebasCarrera : Prueba
{
	static GameObject Camion(string etiqueta) { return GameObject.FindGameObjectWithTag(etiqueta); }

	/// <summary>Runs until the lights let the race start; that frame's time is the race clock's zero.</summary>
	static float Salida()
	{
		GestionarSalida salida = Buscar("GameLogic").GetComponent<GestionarSalida>();
		while (!salida.GetSalidaPermitida()) Anfitrion.Esperar(0.02f);
		return Time.time;
	}

	/// <summary>Puts the truck on the finish line for one frame, then back where it was; returns that frame's time.</summary>
	static float Cruzar(string etiqueta)
	{
		GameObject camion = Camion(etiqueta);
		Vector3 antes = camion.transform.position;
		camion.transform.position = Escenas.PuntoCircuito(0);
		Anfitrion.Esperar(0.02f);
		camion.transform.position = antes;
		return Time.time;
	}

	/// <summary>A championship race on that circuit that the player wins at once.</summary>
	static void GanarCarrera(int circuito)
	{
		PlayerPrefs.SetInt("CircuitoSiguienteMundial", circuito);
		Cargar("CIRCUITO_MONACO");
		Salida();
		Cruzar("Player");
		Assert.Equal("ESCENA_RESULT_CLASIFICACION", Motor.EscenaActual);
		Assert.Equal(1, VariablesGlobales.PosicionPlayerUltimaCarrera);
	}

	/// <summary>A row that OnGUI drew, as the host prints it.</summary>
	static string Fila(params string[] celdas) { return "gui | " + string.Join(" | ", celdas) + " |"; }

	/// <summary>The result screen's time format: minutes, seconds and hundredths.</summary>
	static string Crono(float t) { return string.Format("{0:00}:{1:00}:{2:00}", (int)(t / 60), (int)(t % 60), (int)(t * 100 % 100)); }

	static float Aguja(string indicador)
	{
		Rect encuadre = Buscar(indicador).GetComponent<IndicadorAnalogico>().Encuadre;
		string linea = Anfitrion.Pantalla().Split('\n').Single(l => l.StartsWith("gui textura TexturaAguja " + encuadre + " giro "));
		return float.Parse(linea.Substring(linea.LastIndexOf(' ') + 1), CultureInfo.InvariantCulture);
	}

	[Fact]
	public void MundialPuestosEmpatesPuntosYSiguienteCircuito()
	{
		PlayerPrefs.SetString("NombrePiloto", "ANA");
		Cargar("CIRCUITO_AUSTRALIA");
		Salida();
		Cruzar("Player3");
		Cruzar("Player1");
		Cruzar("Player");

		// One pass each: who passed first goes ahead; the rest, with none, follow in truck order.
		Assert.Equal("ESCENA_RESULT_CLASIFICACION", Motor.EscenaActual);
		Assert.Equal(3, VariablesGlobales.PosicionPlayerUltimaCarrera);
		int[] puntos = { 15, 18, 12, 25, 10, 8, 6, 4, 2, 1 };
		for (int camion = 0; camion < 10; camion++)
			Assert.Equal(puntos[camion], PlayerPrefs.GetInt("PUNTUACION_PLAYER_" + camion + "_CIRCUITO_0"));
		Assert.Equal(0, PlayerPrefs.GetInt("CarrerasGanadasTotales"));

		Anfitrion.Esperar(0.02f);
		string pantalla = Anfitrion.Pantalla();
		// Each driver's row: name, the 18 circuits (points in AUS only) and the total.
		string FilaPiloto(string nombre, string puntos) { return Fila(new[] { nombre, puntos }.Concat(Enumerable.Repeat("0", 17)).Append(puntos).ToArray()); }
		Assert.Contains(FilaPiloto("ANA", "15"), pantalla);
		Assert.Contains(FilaPiloto("CALLAHAN", "18"), pantalla);

		Anfitrion.Tocar("BotonContinuarMundial");
		Assert.Equal("ESCENA_INTERMEDIA_CARRERA", Motor.EscenaActual);
		Anfitrion.Esperar(3.1f);
		Assert.Equal("CIRCUITO_MALASIA", Motor.EscenaActual);
	}

	[Fact]
	public void ElUltimoCircuitoCierraElMundialYLosDemasPasanAlSiguiente()
	{
		GanarCarrera(16);
		Assert.Equal(17, PlayerPrefs.GetInt("CircuitoSiguienteMundial"));
		Assert.Equal(1, PlayerPrefs.GetInt("Estado_Mundial"));
		Assert.Equal(1, PlayerPrefs.GetInt("BotonContinuarMundialActivado"));

		GanarCarrera(17);
		Assert.Equal(25, PlayerPrefs.GetInt("PUNTUACION_PLAYER_0_CIRCUITO_17"));
		Assert.Equal(17, PlayerPrefs.GetInt("CircuitoSiguienteMundial"));
		Assert.Equal(2, PlayerPrefs.GetInt("Estado_Mundial"));
		Assert.Equal(0, PlayerPrefs.GetInt("BotonContinuarMundialActivado"));
		// The standings count the title (the player leads with 50) and keep "continue" off.
		Assert.Equal(1, PlayerPrefs.GetInt("CampeonatosGanados"));
		Anfitrion.Tocar("BotonContinuarMundial");
		Assert.Equal("ESCENA_RESULT_CLASIFICACION", Motor.EscenaActual);
	}

	[Fact]
	public void UnaVictoriaCuentaEnSuDificultadYDaLosLogrosAlLlegar()
	{
		PlayerPrefs.SetString("Dificultad", "Medium");
		PlayerPrefs.SetInt("CarrerasGanadasCampeonatoActual_Modo_MEDIUM", 9);
		PlayerPrefs.SetInt("CarrerasGanadasCampeonatoActual_Modo_EASY", 3);
		PlayerPrefs.SetInt("CarrerasGanadasTotales", 49);
		GanarCarrera(4);

		Assert.Equal(10, PlayerPrefs.GetInt("CarrerasGanadasCampeonatoActual_Modo_MEDIUM"));
		Assert.Equal(3, PlayerPrefs.GetInt("CarrerasGanadasCampeonatoActual_Modo_EASY"));
		Assert.Equal(50, PlayerPrefs.GetInt("CarrerasGanadasTotales"));
		Assert.Equal("Conseguido", PlayerPrefs.GetString("Logro_6"));
		Assert.Equal("Conseguido", PlayerPrefs.GetString("Logro_10"));
		foreach (int logro in new[] { 4, 5, 7, 8, 11 })
			Assert.Equal("", PlayerPrefs.GetString("Logro_" + logro));
	}

	[Fact]
	public void VueltaRapidaMuestraLaMejorVueltaElTiempoTotalYLasVueltas()
	{
		VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
		VariablesGlobales.CircuitoVueltaRapida = "MONACO";
		PlayerPrefs.SetInt("NumeroVueltasCarreras", 3);
		Cargar("CIRCUITO_MONACO");
		float inicio = Salida();
		// Laps of about 34, 31 and 33 s (a finish-line trigger stays off 30 s after a pass).
		Anfitrion.Esperar(34);
		float primera = Cruzar("Player");
		Anfitrion.Esperar(31);
		float segunda = Cruzar("Player");
		Assert.Equal("CIRCUITO_MONACO", Motor.EscenaActual);
		Anfitrion.Esperar(33);
		float tercera = Cruzar("Player");

		Assert.Equal("ESCENA_RESULT_VUELTA_RAPIDA", Motor.EscenaActual);
		Anfitrion.Esperar(0.02f);
		string pantalla = Anfitrion.Pantalla();
		Assert.Contains(Fila("", "TOTAL LAPS", "3"), pantalla);
		Assert.Contains(Fila("", "CIRCUIT", "MONACO"), pantalla);
		Assert.Contains(Fila("", "FASTER LAP", Crono(segunda - primera)), pantalla);
		Assert.Contains(Fila("", "TOTAL TIME", Crono(tercera - inicio)), pantalla);
		Assert.StartsWith("00:31:0", Crono(segunda - primera));
		Assert.StartsWith("01:38:", Crono(tercera - inicio));
	}

	[Fact]
	public void LosRivalesDanLaVueltaPorLosWaypointsYPasanUnaVezPorMeta()
	{
		Cargar("CIRCUITO_CHINA");
		float inicio = Salida();
		GameObject[] rivales = Enumerable.Range(1, 9).Select(i => Camion("Player" + i)).ToArray();
		// The slowest rival (Easy, torque 80) ends its first lap about 49 s after the start.
		while (Time.time - inicio < 60 && Enumerable.Range(1, 9).Any(i => GameLogic.ArrayVariablesContador[i] == 0))
		{
			Anfitrion.Esperar(0.02f);
			foreach (GameObject rival in rivales)
			{
				Vector3 p = rival.transform.position;
				// Forward, never reversing, and on the ring road (30 m wide round the centre line).
				Assert.True(Vector3.Dot(rival.rigidbody.velocity, rival.transform.forward) >= 0, rival.tag + " da marcha atrás");
				Assert.InRange(System.Math.Abs(System.Math.Sqrt(p.x * p.x + p.z * p.z) - Escenas.RadioCircuito), 0, 15);
				if (Time.time - inicio > 2) Assert.True(rival.rigidbody.velocity.magnitude > 1, rival.tag + " parado");
			}
		}
		Anfitrion.Esperar(1);
		Assert.Equal(new[] { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1 }, GameLogic.ArrayVariablesContador.Take(10).ToArray());
		// Each minimap icon points the way its truck does.
		foreach (GameObject rival in rivales)
			Assert.True(Vector3.Distance(rival.transform.forward, Buscar("IconoMiniMap_" + rival.tag).transform.forward) < 0.01f, rival.tag);
		Assert.Equal("CIRCUITO_CHINA", Motor.EscenaActual);
	}

	[Fact]
	public void ElVelocimetroGiraConLaVelocidadYElNitroSeAgota()
	{
		VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
		Cargar("CIRCUITO_ITALIA");
		Salida();
		Assert.Equal(0, Aguja("IndicadorVelocimetro"));
		Anfitrion.Mantener(new[] { "ControlACELERADOR" }, 1);
		float antes = Aguja("IndicadorVelocimetro");
		Anfitrion.Mantener(new[] { "ControlACELERADOR" }, 2);
		float despues = Aguja("IndicadorVelocimetro");
		Assert.True(antes > 5 && despues > antes + 10, antes + " -> " + despues);
		// The needle turns one degree per km/h.
		float kmh = Camion("Player").rigidbody.velocity.magnitude * 3.6f;
		Assert.InRange(despues, kmh - 2, kmh + 2);
		Assert.Equal(0, Aguja("IndicadorNitroInyectado"));

		// One lap's tank lasts 48 s of nitro; held on after that, the injected nitro drains away.
		Anfitrion.Mantener(new[] { "ControlNITRO" }, 5);
		Assert.True(Aguja("IndicadorNitroInyectado") > 100);
		Anfitrion.Mantener(new[] { "ControlNITRO" }, 50);
		Assert.Equal("CIRCUITO_ITALIA", Motor.EscenaActual);
		Assert.InRange(Aguja("IndicadorNitroInyectado"), -2, 0);
	}

	[Theory]
	[InlineData("Botones", "ControlMITAD_IZQUIERDA,ControlMITAD_DERECHA",
		"ControlFRENAR (1079.8, 24, 182, 182) alfa 0.15", "ControlACELERADOR (1079.8, 240, 182, 182) alfa 0.15",
		"ControlIZQUIERDA (25, 24, 182, 182) alfa 0.15", "ControlDERECHA (283.1, 24, 182, 182) alfa 0.15")]
	[InlineData("Acelerometro", "ControlIZQUIERDA,ControlDERECHA",
		"ControlFRENAR (19.2, 240, 182, 182) alfa 0.15", "ControlACELERADOR (1079.8, 240, 182, 182) alfa 0.15",
		"ControlMITAD_IZQUIERDA (0, 0, 640, 720) alfa 0.5", "ControlMITAD_DERECHA (640, 0, 640, 720) alfa 0.5")]
	[InlineData("Volante", "ControlIZQUIERDA,ControlDERECHA",
		"ControlFRENAR (1079.8, 24, 182, 182) alfa 0.15", "ControlACELERADOR (1079.8, 240, 182, 182) alfa 0.15",
		"ControlMITAD_IZQUIERDA (25, 42, 213, 255.6) alfa 0.5", "ControlMITAD_DERECHA (238, 42, 213, 255.6) alfa 0.5")]
	public void LosControlesTactilesSeColocanSegunElModo(string control, string ocultos, params string[] visibles)
	{
		VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
		PlayerPrefs.SetString("Control", control);
		Cargar("CIRCUITO_SPAIN");
		Anfitrion.Esperar(0.02f);
		string pantalla = Anfitrion.Pantalla();
		foreach (string boton in visibles.Append("ControlNITRO (897.8, 144, 182, 182) alfa 0.5"))
			Assert.Contains("imagen " + boton + "\n", pantalla);
		foreach (string boton in ocultos.Split(','))
			Assert.DoesNotContain("imagen " + boton + " ", pantalla);
		// Only the Volante mode draws its wheel over the two halves.
		Assert.Equal(control == "Volante", pantalla.Contains("gui textura TexturaVolante (25, 422.4, 426, 255.6) giro 0\n"));
	}

	[Fact]
	public void UnaVueltaRapidaConducidaConInclinacionYAcelerador()
	{
		VariablesGlobales.ModoJuego = "VUELTA_RAPIDA";
		PlayerPrefs.SetString("Control", "Acelerometro");
		Cargar("CIRCUITO_MONACO");
		Anfitrion.Inclinar(0.2f);
		Anfitrion.Mantener(new[] { "ControlACELERADOR" }, 49);

		Assert.Equal("ESCENA_RESULT_VUELTA_RAPIDA", Motor.EscenaActual);
		string pantalla = Anfitrion.Pantalla();
		Assert.Contains(Fila("", "TOTAL LAPS", "1"), pantalla);
		string vuelta = pantalla.Split('\n').Single(l => l.Contains("| FASTER LAP | ")).Split(' ')[^2];
		Assert.Matches("^00:(3[0-9]|4[0-4]):[0-9][0-9]$", vuelta);
		Assert.Contains(Fila("", "TOTAL TIME", vuelta), pantalla);
	}

	[Fact]
	public void LosCristalesSeRompenPorEtapasConLosGolpesDeUnRival()
	{
		Cargar("CIRCUITO_BAHRAIN");
		GameObject player = Camion("Player"), rival = Camion("Player1");
		Assert.Equal("PlayerIA", rival.name);
		GameObject[] cristales = player.GetComponent<Collisionador>().Cristales;
		Vector3 sitio = rival.transform.position;
		Assert.Equal(new[] { true, false, false, false }, cristales.Select(c => c.activeSelf).ToArray());
		foreach (int etapa in new[] { 1, 1, 1, 2, 2, 2, 3 })
		{
			rival.transform.position = player.transform.position;
			Anfitrion.Esperar(0.02f);
			rival.transform.position = sitio;
			Anfitrion.Esperar(0.02f);
			Assert.Equal(Enumerable.Range(0, 4).Select(i => i == etapa).ToArray(), cristales.Select(c => c.activeSelf).ToArray());
		}
	}
}
