using UnityEngine;

/// <summary>
/// Minimap icon that copies its target car's X and Z position and its Y rotation each frame.
/// </summary>
[System.Serializable]
public class ObjetoMiniMap : MonoBehaviour {

	public string TagObjetivo ; //Tag del coche objetivo
	private GameObject Target; //Coche objetivo
	private bool SeguirObjetivo; //Variable que activa/desactiva la posicion automatica del marcador
	
	/**************************************************************************************************************************************************/
	//FUNCIONES BUILT-IN DE UNITY
	/**************************************************************************************************************************************************/
	
	
	//****************************************************************************
	//Función Start built-in de Unity.
	//Se activa la visibilidad del iconos de minimap dependiendo del modo de 
	//carrera. 
	//En el caso del modo carrera seguido se muestran todos los iconos mientras 
	//que en el caso del modo carrera rápida solo se muestra el del jugador.
	//****************************************************************************
	
	void Start () {
		// In "VUELTA_RAPIDA" mode only the icon tagged for "Player" stays active. Every other icon
		// is switched off and never looks for its car.
		if(TagObjetivo!="Player" && VariablesGlobales.ModoJuego == "VUELTA_RAPIDA"){
			//Se desactiva la visibilidad de todos los iconos menos el del jugador.
			gameObject.SetActive(false);
		}else{
			//Se permite automatizar la posicion de todos los iconos.
			SeguirObjetivo = true;
			// The car is looked up only once, so it must already exist with this tag when Start
			// runs.
			Target = GameObject.FindGameObjectWithTag(TagObjetivo); //Se busca el coche que tenemos como objetivo
		}
	}
	
	//****************************************************************************
	//Función Update built-in de Unity.
	//Se actualiza la posición de los iconos de minimap.
	//****************************************************************************
	
	void Update () {
		// Height (Y) is kept as placed in the scene, so the icon stays on the minimap plane above
		// the track.
		if(SeguirObjetivo==true){
			//Se sitúan los iconos sobre el minimap.
			//Icono de ubicacion en x.
			transform.position = new Vector3(Target.transform.position.x,transform.position.y, transform.position.z);
			//Icono de ubicacion en z.
			transform.position = new Vector3(transform.position.x,transform.position.y, Target.transform.position.z);
			//Icono de angulo de giro respecto al eje Y (Posicion en forma de cruceta).
			transform.rotation = Quaternion.Euler(transform.eulerAngles.x,Target.transform.eulerAngles.y,transform.eulerAngles.z);
		}
	}
}
