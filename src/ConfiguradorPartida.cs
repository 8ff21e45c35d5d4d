/*
 * Sets up a race scene on load: reads the difficulty and the chosen model from PlayerPrefs, spawns
 * the player truck at the Punto_10 marker and, only in WORLD_CHAMPIONSHIP mode, spawns nine AI
 * trucks at Punto_1 to Punto_9. Awake does all the work, then calls AjustarParametrosIA and
 * EstablecerMaterialesTruckIA. Both of those walk ArrayTrucks_IA, so they need it filled first.
 * Difficulty sets a top engine torque that drops by 5 for each AI slot, and AI paint cycles
 * through five loaded materials.
 */
using UnityEngine;

public class ConfiguradorPartida : MonoBehaviour 
{
	/// <summary>
	/// Spawn markers, looked up by name in Awake: the player uses Punto_10, and AI slots 1 to 9 use
	/// Punto_1 to Punto_9.
	/// </summary>
	GameObject PuntoInstanciarPlayer;
	GameObject PuntoInstanciarPlayer_IA_1;
	GameObject PuntoInstanciarPlayer_IA_2;
	GameObject PuntoInstanciarPlayer_IA_3;
	GameObject PuntoInstanciarPlayer_IA_4;
	GameObject PuntoInstanciarPlayer_IA_5;
	GameObject PuntoInstanciarPlayer_IA_6;
	GameObject PuntoInstanciarPlayer_IA_7;
	GameObject PuntoInstanciarPlayer_IA_8;
	GameObject PuntoInstanciarPlayer_IA_9;
	GameObject PuntoInstanciarPlayer_IA_10;
	GameObject PuntoInstanciarPlayer_IA_11;
	GameObject PuntoInstanciarPlayer_IA_12;
	GameObject PuntoInstanciarPlayer_IA_13;
	GameObject PuntoInstanciarPlayer_IA_14;
	GameObject PuntoInstanciarPlayer_IA_15;
	
	GameObject PrefabTruckPlayer;
	
	GameObject Player;
	
	int NumeroCocheSeleccionado; 
	/// <summary>
	/// Torque given to the first AI truck; each later slot gets 5 less.
	/// </summary>
	int EngineMaximoIA;
	
	ControlTruckIA ScriptAITruck;
	
	/// <summary>
	/// Created and filled only in WORLD_CHAMPIONSHIP mode; in other modes it stays null.
	/// </summary>
	GameObject[] ArrayTrucks_IA;
	
	GameObject CarroceriaIA;
	GameObject CristalesIA;
	
	Material[] MaterialesIA = new Material[5];
	
	public virtual void Awake () 
	{
		// With no stored key the default is Easy; a stored value other than the three names leaves
		// EngineMaximoIA at 0.
		if(PlayerPrefs.GetString("Dificultad","Easy") == "Easy")
			EngineMaximoIA = 120;
		else if(PlayerPrefs.GetString("Dificultad","Easy") == "Medium")
			EngineMaximoIA = 130;
		else if(PlayerPrefs.GetString("Dificultad","Easy") == "Hard")
			EngineMaximoIA = 150;
		
		// GetInt returns 0 when the key is missing; EscenarMenuCars writes this key when a
		// championship car is confirmed.
		NumeroCocheSeleccionado = PlayerPrefs.GetInt("ModeloCocheMundial");
		
		PrefabTruckPlayer = (GameObject)Resources.Load("Coches_Player/Truck_Player");
		
		// Order matters: material k paints AI trucks k and k+5 in EstablecerMaterialesTruckIA.
		MaterialesIA[0] = (Material)(Resources.Load("MaterialesIA/Blanco"));
		MaterialesIA[1] = (Material)(Resources.Load("MaterialesIA/Rojo"));
		MaterialesIA[2] = (Material)(Resources.Load("MaterialesIA/Azul"));
		MaterialesIA[3] = (Material)(Resources.Load("MaterialesIA/Verde"));
		MaterialesIA[4] = (Material)(Resources.Load("MaterialesIA/Amarillo"));
		
		PuntoInstanciarPlayer_IA_1 = GameObject.Find("Punto_1");
		
		PuntoInstanciarPlayer_IA_2 = GameObject.Find("Punto_2");
		
		PuntoInstanciarPlayer_IA_3 = GameObject.Find("Punto_3");
		
		PuntoInstanciarPlayer_IA_4 = GameObject.Find("Punto_4");
		
		PuntoInstanciarPlayer_IA_5 = GameObject.Find("Punto_5");
		
		PuntoInstanciarPlayer_IA_6 = GameObject.Find("Punto_6");
		
		PuntoInstanciarPlayer_IA_7 = GameObject.Find("Punto_7");
		
		PuntoInstanciarPlayer_IA_8 = GameObject.Find("Punto_8");
		
		PuntoInstanciarPlayer_IA_9 = GameObject.Find("Punto_9");
		
		// The player always starts at Punto_10, whatever the mode; GameObject.Find returns null
		// when no object has that name, and the transform access below would then throw.
		PuntoInstanciarPlayer = GameObject.Find("Punto_10");
		
		Player = (GameObject)Instantiate(PrefabTruckPlayer, PuntoInstanciarPlayer.transform.position, PuntoInstanciarPlayer.transform.rotation);
		
		if(VariablesGlobales.ModoJuego == "WORLD_CHAMPIONSHIP")
		{
			// Nine slots, one per marker Punto_1 to Punto_9, all cloned from the same Truck_IA_0
			// prefab.
			ArrayTrucks_IA = new GameObject[9];
			
			ArrayTrucks_IA[0] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_1.transform.position,
			                                        PuntoInstanciarPlayer_IA_1.transform.rotation);
			
			ArrayTrucks_IA[1] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_2.transform.position,
			                                        PuntoInstanciarPlayer_IA_2.transform.rotation);
			
			ArrayTrucks_IA[2] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_3.transform.position,
			                                        PuntoInstanciarPlayer_IA_3.transform.rotation);
			
			ArrayTrucks_IA[3] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_4.transform.position,
			                                        PuntoInstanciarPlayer_IA_4.transform.rotation);
			
			ArrayTrucks_IA[4] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_5.transform.position,
			                                        PuntoInstanciarPlayer_IA_5.transform.rotation);
			
			ArrayTrucks_IA[5] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_6.transform.position,
			                                        PuntoInstanciarPlayer_IA_6.transform.rotation);
			
			ArrayTrucks_IA[6] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_7.transform.position,
			                                        PuntoInstanciarPlayer_IA_7.transform.rotation);
			
			ArrayTrucks_IA[7] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_8.transform.position,
			                                        PuntoInstanciarPlayer_IA_8.transform.rotation);
			
			ArrayTrucks_IA[8] = (GameObject)Instantiate(Resources.Load("Coches_IA/Truck_IA_0"),PuntoInstanciarPlayer_IA_9.transform.position,
			                                        PuntoInstanciarPlayer_IA_9.transform.rotation);


			for(int i = 0; i < ArrayTrucks_IA.Length; i ++)
			{
				// Tags run Player1 to Player9 by slot, while every AI truck gets the same name.
				ArrayTrucks_IA[i].gameObject.tag = ("Player" + (i + 1));
				ArrayTrucks_IA[i].gameObject.name = "PlayerIA";
			}
			
			// Both calls index ArrayTrucks_IA, which exists only inside this branch.
			AjustarParametrosIA();
			EstablecerMaterialesTruckIA();
		}
	}
	
	public virtual void AjustarParametrosIA()
	{
		for(int j = 0; j < ArrayTrucks_IA.Length; j ++) 
		{
			// Looks the component up by its type name as a string and casts the result.
			ScriptAITruck = (ControlTruckIA)(ArrayTrucks_IA[j].GetComponent("ControlTruckIA"));
			// Example on Easy: slot 0 gets 120, slot 4 gets 100, slot 8 gets 80; Hard runs from
			// 150 down to 110.
			ScriptAITruck.SetEngineTorque(EngineMaximoIA - (j * 5));
		}
	}
	
	public virtual void EstablecerMaterialesTruckIA()
	{
		for(int k = 0; k < ArrayTrucks_IA.Length; k ++)
		{
			// Slots 0 to 4 take materials 0 to 4, and slots 5 to 8 reuse 0 to 3. So truck 5
			// matches truck 0 and truck 8 matches truck 3; body and windows always get the same
			// material.
			if(k < 5)
			{
				(ArrayTrucks_IA[k].transform.Find("Chasis/Carroceria")).renderer.material = MaterialesIA[k];
				(ArrayTrucks_IA[k].transform.Find("Chasis/Carroceria/Ventanas")).renderer.material = MaterialesIA[k];
			}
			else
			{
				(ArrayTrucks_IA[k].transform.Find("Chasis/Carroceria")).renderer.material = MaterialesIA[k - 5];
				(ArrayTrucks_IA[k].transform.Find("Chasis/Carroceria/Ventanas")).renderer.material = MaterialesIA[k - 5];
			}
		}
	}
	
	public virtual void EstablecerParametrosPlayer ()
	{
		
	}
}
