using UnityEngine;

/// <summary>
/// Showcase car that turns in place around the world up axis.
/// </summary>
[System.Serializable]
public class RotarCoche : MonoBehaviour {

	/**************************************************************************************************************************************************/
	//FUNCIONES BUILT-IN DE UNITY
	/**************************************************************************************************************************************************/
	
	
	//****************************************************************************
	//Función Start built-in de Unity.
	//Funcion de inicialización, no se usa.
	//****************************************************************************
	void Start () {
	
	}
	
	//****************************************************************************
	//Función Update built-in de Unity.
	//El coche rota lentamente alrededor del eje Y.
	//****************************************************************************
	void Update () {
	// This turns 10 degrees per second whatever the frame rate, so one full turn takes 36 seconds.
	transform.Rotate( Vector3.up * Time.deltaTime * 10 );
	}
}
