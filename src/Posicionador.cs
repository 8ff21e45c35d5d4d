using UnityEngine;
using System.Collections;

/// <summary>
/// Checkpoint trigger that counts passes for a single car tag into
/// GameLogic.ArrayVariablesContador.
/// </summary>
[System.Serializable]
public class Posicionador : MonoBehaviour {
	//Captura el collider del objeto
	private Collider Col;
	
	//Tag del coche que puede activar el colisionador. Usado para classificacion.
	public string TagCoche;
	
	/**************************************************************************************************************************************************/
	//FUNCIONES BUILT-IN DE UNITY
	/**************************************************************************************************************************************************/
	
	//****************************************************************************
	//Funcion Start built-in de Unity.
	//Se capturan las referencias necesarias.
	//****************************************************************************
	
	void Start () {
		// The trigger collider is kept so it can be switched off after a pass and back on later.
		Col = (Collider)GetComponent(typeof(Collider));
	}
	
	//****************************************************************************
	//Funcion OnTriggerEnter built-in de Unity.
	//Comprueba si coche que ha entrado al collider es uno de los jugadores y actualiza la variable de clasificación 
	//correspondiente. 
	//Ademas desactiva el collider y llama a la corrutina que, al cabo de unos segundos, lo vuelve a activar.
	//****************************************************************************
	void OnTriggerEnter(Collider other){
		// Only the car whose tag matches TagCoche counts. Other cars pass through without effect.
		if(other.gameObject.tag == TagCoche){	
				//Dependiendo del jugador subiremos el puesto una posicion.
				if(TagCoche == "Player"){						
					// "Player" maps to index 0 and "PlayerN" maps to index N, so the counter array
					// must hold at least 16 entries for tags up to "Player15".
					GameLogic.ArrayVariablesContador[0] = (GameLogic.ArrayVariablesContador[0] + 1);					
				}else if(TagCoche == "Player1"){					
					GameLogic.ArrayVariablesContador[1] = (GameLogic.ArrayVariablesContador[1] + 1);					
				}else if(TagCoche == "Player2"){					
					GameLogic.ArrayVariablesContador[2] = (GameLogic.ArrayVariablesContador[2] + 1);					
				}else if(TagCoche == "Player3"){	
					GameLogic.ArrayVariablesContador[3] = (GameLogic.ArrayVariablesContador[3] + 1);					
				}else if(TagCoche == "Player4"){	
					GameLogic.ArrayVariablesContador[4] = (GameLogic.ArrayVariablesContador[4] + 1);						
				}else if(TagCoche == "Player5"){	
					GameLogic.ArrayVariablesContador[5] = (GameLogic.ArrayVariablesContador[5] + 1);					
				}else if(TagCoche == "Player6"){	
					GameLogic.ArrayVariablesContador[6] = (GameLogic.ArrayVariablesContador[6] + 1);				
				}else if(TagCoche == "Player7"){	
					GameLogic.ArrayVariablesContador[7] = (GameLogic.ArrayVariablesContador[7] + 1);					
				}else if(TagCoche == "Player8"){
					GameLogic.ArrayVariablesContador[8] = (GameLogic.ArrayVariablesContador[8] + 1);						
				}else if(TagCoche == "Player9"){
					GameLogic.ArrayVariablesContador[9] = (GameLogic.ArrayVariablesContador[9] + 1);					
				}else if(TagCoche == "Player10"){
					GameLogic.ArrayVariablesContador[10] = (GameLogic.ArrayVariablesContador[10] + 1);						
				}else if(TagCoche == "Player11"){
					GameLogic.ArrayVariablesContador[11] = (GameLogic.ArrayVariablesContador[11] + 1);						
				}else if(TagCoche == "Player12"){	
					GameLogic.ArrayVariablesContador[12] = (GameLogic.ArrayVariablesContador[12] + 1);					
				}else if(TagCoche == "Player13"){
					GameLogic.ArrayVariablesContador[13] = (GameLogic.ArrayVariablesContador[13] + 1);					
				}else if(TagCoche == "Player14"){
					GameLogic.ArrayVariablesContador[14] = (GameLogic.ArrayVariablesContador[14] + 1);				
				}else if(TagCoche == "Player15"){
					// A tag outside "Player" to "Player15" adds nothing, but it still disables the
					// collider below.
					GameLogic.ArrayVariablesContador[15] = (GameLogic.ArrayVariablesContador[15] + 1);						
				}				
			
			//Desactiva el collider.
			Col.enabled = false;
			
			//Iniciamos la corrutina.
			StartCoroutine(ActivarCollider());
		}
	}
	
	/**************************************************************************************************************************************************/
	//FUNCIONES PROPIAS
	/**************************************************************************************************************************************************/
	
	//****************************************************************************
	//Función ActivarCollider.
	//Activa el collider.
	//****************************************************************************
	
	IEnumerator ActivarCollider(){
		//Espera durante 30 segundos.
		yield return new WaitForSeconds(30);
		//Activa el collider.
		Col.enabled = true;
	}
}
