using UnityEngine;
using System.Linq;

/// <summary>
/// Race referee, on the object "GameLogic" of each circuit beside GestionarSalida. It times the
/// race from the start, keeps the player's laps and, when the player has done the laps set in the
/// options, records the result and loads the result screen of the game mode.
/// </summary>
[System.Serializable]
public class GameLogic : MonoBehaviour
{
	//Pasos por meta de cada coche: "Player" es la entrada 0 y "PlayerN" la entrada N (los suma Posicionador).
	public static int[] ArrayVariablesContador = new int[16];
	
	//Puntos de los puestos 1 a 10 en el mundial.
	static readonly int[] PuntosPorPuesto = {25, 18, 15, 12, 10, 8, 6, 4, 2, 1};
	//Carreras ganadas en total que dan los logros 10 a 14.
	static readonly int[] CarrerasParaLogro = {50, 100, 250, 500, 1000};
	
	private GestionarSalida ScriptGestionarSalida;
	private int NumeroVueltas;
	private bool CarreraIniciada;
	private bool CarreraTerminada;
	private float TiempoInicioCarrera;
	private float TiempoInicioVuelta;
	private float TiempoVueltaRapida;
	private int VueltasPlayer;
	private int[] PasosVistos = new int[16];
	private float[] TiempoUltimoPaso = new float[16];
	
	void Awake ()
	{
		//Cada carrera empieza con los contadores a cero.
		ArrayVariablesContador = new int[16];
		ScriptGestionarSalida = (GestionarSalida)GetComponent(typeof(GestionarSalida));
		NumeroVueltas = PlayerPrefs.GetInt("NumeroVueltasCarreras", 1);
	}
	
	void Update ()
	{
		if(CarreraTerminada)
			return;
		
		//El crono arranca cuando el semaforo permite la salida.
		if(!CarreraIniciada)
		{
			if(!ScriptGestionarSalida.GetSalidaPermitida())
				return;
			CarreraIniciada = true;
			TiempoInicioCarrera = Time.time;
			TiempoInicioVuelta = Time.time;
		}
		
		//Se guarda cuando hizo cada coche su ultimo paso por meta, para desempatar.
		for(int i = 0; i < ArrayVariablesContador.Length; i++)
		{
			if(ArrayVariablesContador[i] != PasosVistos[i])
			{
				PasosVistos[i] = ArrayVariablesContador[i];
				TiempoUltimoPaso[i] = Time.time;
			}
		}
		
		//Cada nuevo paso del jugador cierra una vuelta.
		if(PasosVistos[0] > VueltasPlayer)
		{
			VueltasPlayer = PasosVistos[0];
			float TiempoVuelta = Time.time - TiempoInicioVuelta;
			if(VueltasPlayer == 1 || TiempoVuelta < TiempoVueltaRapida)
				TiempoVueltaRapida = TiempoVuelta;
			TiempoInicioVuelta = Time.time;
			
			if(VueltasPlayer >= NumeroVueltas)
				TerminarCarrera();
		}
	}
	
	void TerminarCarrera ()
	{
		CarreraTerminada = true;
		
		if(VariablesGlobales.ModoJuego == "VUELTA_RAPIDA")
		{
			VariablesGlobales.TiempoVueltaRapida = TiempoVueltaRapida;
			VariablesGlobales.TiempoTotalCarreraVueltaRapida = Time.time - TiempoInicioCarrera;
			VariablesGlobales.NumeroTotalVueltasCarreraVueltaRapida = VueltasPlayer;
			Application.LoadLevel("ESCENA_RESULT_VUELTA_RAPIDA");
		}
		else if(VariablesGlobales.ModoJuego == "WORLD_CHAMPIONSHIP")
		{
			int Circuito = PlayerPrefs.GetInt("CircuitoSiguienteMundial", 0);
			
			//Los diez camiones, primero los de mas pasos y a igualdad el que hizo antes el ultimo.
			int[] Clasificacion = Enumerable.Range(0, 10).OrderByDescending(c => PasosVistos[c]).ThenBy(c => TiempoUltimoPaso[c]).ToArray();
			
			for(int Puesto = 0; Puesto < Clasificacion.Length; Puesto++)
			{
				PlayerPrefs.SetInt("PUNTUACION_PLAYER_" + Clasificacion[Puesto] + "_CIRCUITO_" + Circuito, PuntosPorPuesto[Puesto]);
				if(Clasificacion[Puesto] == 0)
					VariablesGlobales.PosicionPlayerUltimaCarrera = Puesto + 1;
			}
			
			if(VariablesGlobales.PosicionPlayerUltimaCarrera == 1)
				ContarVictoria();
			
			if(Circuito == VariablesGlobales.NumeroUltimoCircuitoMundial())
			{
				PlayerPrefs.SetInt("Estado_Mundial", 2);
				PlayerPrefs.SetInt("BotonContinuarMundialActivado", 0);
			}
			else
			{
				PlayerPrefs.SetInt("CircuitoSiguienteMundial", Circuito + 1);
				PlayerPrefs.SetInt("Estado_Mundial", 1);
				PlayerPrefs.SetInt("BotonContinuarMundialActivado", 1);
			}
			
			Application.LoadLevel("ESCENA_RESULT_CLASIFICACION");
		}
	}
	
	//Suma la victoria a la dificultad actual y al total, y marca los logros que alcanza.
	void ContarVictoria ()
	{
		string Modo = PlayerPrefs.GetString("Dificultad", "Easy").ToUpper();
		string ClaveModo = "CarrerasGanadasCampeonatoActual_Modo_" + Modo;
		int GanadasModo = PlayerPrefs.GetInt(ClaveModo) + 1;
		PlayerPrefs.SetInt(ClaveModo, GanadasModo);
		int GanadasTotales = PlayerPrefs.GetInt("CarrerasGanadasTotales") + 1;
		PlayerPrefs.SetInt("CarrerasGanadasTotales", GanadasTotales);
		
		int PrimerLogroModo = 0;
		if(Modo == "EASY")
			PrimerLogroModo = 4;
		else if(Modo == "MEDIUM")
			PrimerLogroModo = 6;
		else if(Modo == "HARD")
			PrimerLogroModo = 8;
		
		if(PrimerLogroModo > 0 && GanadasModo >= 10)
			PlayerPrefs.SetString("Logro_" + PrimerLogroModo, "Conseguido");
		if(PrimerLogroModo > 0 && GanadasModo >= 18)
			PlayerPrefs.SetString("Logro_" + (PrimerLogroModo + 1), "Conseguido");
		
		for(int k = 0; k < CarrerasParaLogro.Length; k++)
		{
			if(GanadasTotales >= CarrerasParaLogro[k])
				PlayerPrefs.SetString("Logro_" + (10 + k), "Conseguido");
		}
	}
}
