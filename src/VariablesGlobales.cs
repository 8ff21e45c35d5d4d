using UnityEngine;

/// <summary>
/// Static fields keep their values across scene loads until the app exits; none of them is written
/// to PlayerPrefs.
/// </summary>
[System.Serializable]
public class VariablesGlobales : MonoBehaviour
{
	[System.NonSerialized]
	public static string CircuitoVueltaRapida= string.Empty;
	[System.NonSerialized]
	public static int ModeloCocheVueltaRapida;
	[System.NonSerialized]
	public static float TiempoVueltaRapida;
	[System.NonSerialized]
	public static float TiempoTotalCarreraVueltaRapida;
	[System.NonSerialized]
	public static int NumeroTotalVueltasCarreraVueltaRapida;
	[System.NonSerialized]
	public static string EscenaACargar= "MENU_PRINCIPAL";
	[System.NonSerialized]
	public static bool ReproducirMusica= true;
	[System.NonSerialized]
	public static string ModoJuego= "WORLD_CHAMPIONSHIP";
	[System.NonSerialized]
	public static int PosicionPlayerUltimaCarrera;
	[System.NonSerialized]
	public static string CircuitoRanking= "CANADA";
	[System.NonSerialized]
	public static bool PruebaProyecto;
	
	//Returns the number of the last world cup circuit
	public static int NumeroUltimoCircuitoMundial ()
	{
		// Zero-based index of the last circuit. The loader maps 0 to CIRCUITO_AUSTRALIA up to 17
		// to CIRCUITO_BRASIL, and the score reset covers circuits 0 to 17. A missing
		// CircuitoSiguienteMundial key reads as 0, and any value outside 0 to 17 loads no scene.
		return 17;
	}
	
    //Restart the current world championship
    public static void  ReiniciarCampeonato ()
    {
      //The number of races won in the relative mode is reset to 0 for each mode
      PlayerPrefs.SetInt("CarrerasGanadasCampeonatoActual_Modo_EASY",0);
      // Each difficulty keeps its own win count, so all three are cleared.
      PlayerPrefs.SetInt("CarrerasGanadasCampeonatoActual_Modo_MEDIUM",0);
      PlayerPrefs.SetInt("CarrerasGanadasCampeonatoActual_Modo_HARD",0);
      //The game state is reset
      PlayerPrefs.SetInt("Estado_Mundial",0);
      //The level to load is reset
      PlayerPrefs.SetInt("CircuitoSiguienteMundial",0);
      //ContinueButtonWorldCupDeactivated
      PlayerPrefs.SetInt("BotonContinuarMundialActivado",0);
      
      //The points obtained by the player and the rest of the cars are reset
      string ClavePuntuacion= null;
      //RanksAre
      for(var R= 0; R<16;++R)
      {
        //Circuits
        for(var Circuito= 0; Circuito<18;++Circuito)
        {
          //ObjectKey
          ClavePuntuacion ="PUNTUACION_PLAYER_"+R+"_CIRCUITO_"+Circuito;
          // Writes 0 to 16 × 18 = 288 keys, e.g. "PUNTUACION_PLAYER_3_CIRCUITO_17". Writing 0
          // instead of deleting the key gives the same GetInt result as a missing key. The circuit
          // bound must stay NumeroUltimoCircuitoMundial() + 1.
          PlayerPrefs.SetInt(ClavePuntuacion,0);
        }
      }
    }

    //Assigns the name of the circuit to be loaded according to the number of the circuit being traveled in the current world cup
    public static void  GestionarCargaSiguienteCircuitoMundial ()
    {
      //*******************AustraliaCircuit*******************
      if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==0)
        Application.LoadLevel("CIRCUITO_AUSTRALIA");//AustraliaCircuit  //Australia
      //*****************MalaysiaCircuit*********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==1)
        Application.LoadLevel("CIRCUITO_MALASIA");//MalaysiaCircuit  //Malaysia
      //****************ChinaCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==2)
        Application.LoadLevel("CIRCUITO_CHINA");//ChinaCircuit  //China
      //*******************BahrainCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==3)
        Application.LoadLevel("CIRCUITO_BAHRAIN");//BahrainCircuit  //Bahrain
      //*******************SpainCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==4)
        Application.LoadLevel("CIRCUITO_SPAIN");//SpainCircuit  //Spain
      //*******************MonacoCity**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==5)
        Application.LoadLevel("CIRCUITO_MONACO");//MonacoCircuit  //Monaco
      //*******************CanadaCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==6)
        Application.LoadLevel("CIRCUITO_CANADA");//CanadaCircuit  //Canada
      //*******************TurkeyCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==7)
        Application.LoadLevel("CIRCUITO_TURQUIA");//TurkeyCircuit  //Turkey
      //*******************UKCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==8)
        Application.LoadLevel("CIRCUITO_GRAN_BRETANA");//UKCircuit   //UnitedKingdom
      //*******************HungaryCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==9)
        Application.LoadLevel("CIRCUITO_HUNGRIA");//HungaryCircuit  //Hungary
      //*******************BelgiumCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==10)
        Application.LoadLevel("CIRCUITO_BELGICA");//BelgiumCircuit  //Belgica
      //*******************ItalyCity**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==11)
        Application.LoadLevel("CIRCUITO_ITALIA");//ItalyCircuit   //Italy
      //*******************SingaporeCity**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==12)
        Application.LoadLevel("CIRCUITO_SINGAPUR");//SingaporeCircuit    //Singapore
      //*******************KoreaCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==13)
        Application.LoadLevel("CIRCUITO_COREA");//KoreaCircuit      //Korea
      //*******************IndiaCity**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==14)
        Application.LoadLevel("CIRCUITO_INDIA");//IndiaCOircuit   //India
      //*******************AbuDhabiCircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==15)
        Application.LoadLevel("CIRCUITO_ABU_DHABI");//AbuDhabiCircuit  //AbuDhabi
      //*******************USACircuit**********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==16)
        Application.LoadLevel("CIRCUITO_USA");//USACircuit  //USA
      //*******************BrasilCircuit **********************
      else if(PlayerPrefs.GetInt("CircuitoSiguienteMundial",0)==17)
        Application.LoadLevel("CIRCUITO_BRASIL");//brasilCircuit  //Brasil
    }//Function
}
