using UnityEngine;

/// <summary>
/// Only one copy of this object is kept alive across scene loads, and its hardware-key handling
/// applies in every scene.
/// </summary>
[System.Serializable]
public class BotonesHard : MonoBehaviour {

	/**************************************************************************************************************************************************/
	//FUNCIONES BUILT-IN DE UNITY
	/**************************************************************************************************************************************************/
	
	
	//****************************************************************************
	//Función Start built-in de Unity.
	//Al empezar, desechar los objetos repetidos y hacer que éste objeto no se pueda destruir.
	//****************************************************************************
	
	void Start () {
		// Every copy carries the "BotonesHard" tag, so more than one result means another copy
		// already survived an earlier load.
		GameObject[] objs = GameObject.FindGameObjectsWithTag("BotonesHard");
		
		if(objs.Length > 1){
			// Destroy takes effect at the end of the frame, so the extra copy is still removed
			// even though DontDestroyOnLoad runs after it.
			Destroy(this.gameObject);
		}
		DontDestroyOnLoad(this.gameObject);
	}
	
	//****************************************************************************
	//Función Update built-in de Unity.
	//Si el jugador pulsa los botones "home" o "menu" se sale de la aplicación 
	//Si el jugador pulsa el boton "escape" se vuelve al menu principal.
	//****************************************************************************
	
	void Update () {
		//si el jugador pulsa el boton de home o menu sal de la aplicacion
		if(Input.GetKey(KeyCode.Home)||Input.GetKey(KeyCode.Menu)){
			// Home or Menu wins over Escape when both are held in the same frame.
			Application.Quit();
		}
		//si el jugador pulsa el boton escape vuelve al menu principal
		else if(Input.GetKey(KeyCode.Escape)){
		 // GetKey is true on every frame the key is held, so a load can be requested again until
		 // the scene changes.
		 Application.LoadLevel("MENU_PRINCIPAL");
		}
	
	}
}
