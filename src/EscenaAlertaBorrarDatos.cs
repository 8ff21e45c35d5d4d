using UnityEngine;

/// <summary>
/// Confirmation screen shown before wiping championship data. "Yes" starts a new championship and
/// "No" returns to the main menu.
/// </summary>
[System.Serializable]
public class EscenaAlertaBorrarDatos : MonoBehaviour {

	//Controla si el botón "Yes" para comenzar de cero ha sido pulsado
	private bool BotonYesNuevoMundialPulsado = false;
	//GameObject del boton "Yes" para comenzar de cero
	public GameObject BotonYesNuevoMundial;
	//Texture del boton ""Yes" para comenzar de cero
	private GUITexture ImagenBotonYesNuevoMundial;		
	
	//Controla si el botón "No" para comenzar de cero ha sido pulsado
	private bool BotonNotNuevoMundialPulsado = false;
	//GameObject del boton "No" para comenzar de cero
	public GameObject BotonNotNuevoMundial;
	//Texture del boton "No" para comenzar de cero
	private GUITexture ImagenBotonNotNuevoMundial;
	
    //Panel que aparece nada mas empezar el juego
	public GameObject Fondo;
	
	//Referencia para poder actuar sobre el AudioSource de este script que reproduce el audio del clip
	//RetroMenuOption.mp3 cuando algún boton es pulsado
	private AudioSource EfectoSonidoBoton;
	
	
	/**************************************************************************************************************************************************/
	//FUNCIONES BUILT-IN DE UNITY
	/**************************************************************************************************************************************************/
	
	
	//****************************************************************************
	//Funcion Awake built-in de Unity.
	//Llama a la funcion SituarBotones y captura la referencia del AudioSource de este script.
	//****************************************************************************
	void Awake () {
		//Llamamos a la funcion para situar correctamente los botones respecto a la resolucion de pantalla	
        SituarBotones();
		//Obtenemos la referencia del AudioSource de este script
        EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));		
	}
	
	//****************************************************************************
	//Función Update built-in de Unity.
	//Se controla la pulsación de los botones "Yes" y "No" de la alerta de borrado de datos.
	//****************************************************************************
	void Update () {
				
		//Controlamos si en este update el jugador esta pulsando los botones  "Yes" o "No" para comenzar de cero.
		for (var i = 0; i < Input.touchCount; ++i) {
			// Only the first frame of a touch counts. Holding a finger still never triggers
			// anything.
			if (Input.GetTouch(i).phase == TouchPhase.Began) {
				//Si el jugador acaba de pulsar el boton "Yes" para comenzar de cero...
				if (ImagenBotonYesNuevoMundial.HitTest(Input.GetTouch(i).position)) {
					//Reducimos la opacidad de la textura del boton.
					// The alpha drops from 0.7 to 0.5 as feedback while the finger is down.
					Color colorA = ImagenBotonYesNuevoMundial.color;
					colorA.a = 0.5f;
					ImagenBotonYesNuevoMundial.color = colorA;
					//Marcamos como pulsado el boton "Yes" para comenzar de cero.
					BotonYesNuevoMundialPulsado = true;
				}
				//Si el jugador acaba de pulsar el boton "No" para comenzar de cero...
				else if (ImagenBotonNotNuevoMundial.HitTest(Input.GetTouch(i).position)) {
					//Reducimos la opacidad de la textura del boton.
					Color colorB = ImagenBotonNotNuevoMundial.color;
					colorB.a = 0.5f;
					ImagenBotonNotNuevoMundial.color = colorB;
					//Marcamos como pulsado el boton "No" para comenzar de cero.
					BotonNotNuevoMundialPulsado = true;
				}			
			}
		} 
		
		//Controlamos si en este update el jugador ha levantado el dedo de algún boton para comenzar de cero.
		//Si el jugador ha levantado el dedo del boton "Yes" para comenzar de cero...
		if (Input.touchCount == 0 && BotonYesNuevoMundialPulsado == true) {
			//Reproducimos el efecto de sonido.
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
			//Llamamos a la funcion que reinicia los datos del campeonato.
			VariablesGlobales.ReiniciarCampeonato();
			//Seteamos el GameMode a Mundial
			VariablesGlobales.ModoJuego = "WORLD_CHAMPIONSHIP";
			//Se carga la escena ESCENA_INTRODUCIR_NOMBRE_PARA_MUNDIAL
			Application.LoadLevel("ESCENA_INTRODUCIR_NOMBRE_PARA_MUNDIAL");
		}
		//Si el jugador ha levantado el dedo del boton "No" para comenzar de cero...
		else if (Input.touchCount == 0 && BotonNotNuevoMundialPulsado == true) {
			//Reproducimos el efecto de sonido.
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
			//Se carga la escena MENU_PRINCIPAL
			Application.LoadLevel("MENU_PRINCIPAL");
		}
		   
	}
	
	/**************************************************************************************************************************************************/
	//FUNCIONES PROPIAS
	/**************************************************************************************************************************************************/
	
	//****************************************************************************
	//Funcion SituarBotones.
	//Situa los botones en su lugar y les da el tamaño correspondiente
	//segun la resolucion de la pantalla.
	//****************************************************************************
	void SituarBotones () {		
		//Obtenemos la referencia de las texturas de los botones "Yes" y "No" la alerta de borrado de datos
		ImagenBotonYesNuevoMundial = BotonYesNuevoMundial.GetComponent<GUITexture>();
		// Both button objects and Fondo must have a GUITexture, otherwise Awake fails before the
		// AudioSource is read.
		ImagenBotonNotNuevoMundial = BotonNotNuevoMundial.GetComponent<GUITexture>();		

		Color colorYes = ImagenBotonYesNuevoMundial.color;
		// 0.7 is the resting alpha. A press lowers it further to 0.5.
		colorYes.a = 0.7f; //Reducimos la opacidad de la textura a un 70%.
		ImagenBotonYesNuevoMundial.color = colorYes;
		Color colorNot = ImagenBotonNotNuevoMundial.color;
		colorNot.a = 0.7f; //Reducimos la opacidad de la textura a un 70%.
		ImagenBotonNotNuevoMundial.color = colorNot;

		//Obtenemos la referencia de la textura del panel
		GUITexture ImagenFondo = Fondo.GetComponent<GUITexture>();

		//Situamos el boton "Sí" del mensaje en la esquina superior izquierda mirando hacia la camara BG_CAMERA.
		ImagenBotonYesNuevoMundial.transform.position = Vector3.zero;
		Vector3 posicionYes = ImagenBotonYesNuevoMundial.transform.position;
		// A z of 1 draws the buttons in front of the panel, which uses z = 0.
		posicionYes.z = 1;
		ImagenBotonYesNuevoMundial.transform.position = posicionYes;
		// A zero scale makes pixelInset alone set the on-screen size in pixels.
		ImagenBotonYesNuevoMundial.transform.localScale = Vector3.zero;
		Rect insetYes = ImagenBotonYesNuevoMundial.guiTexture.pixelInset;
		// On a 1280x720 screen this gives 581.8 by 72.7 pixels, an 8:1 button.
		insetYes.width = Screen.width / 2.2f;
		insetYes.height = insetYes.width / 8;
		// The integer division gives 640, which places "Yes" on the right half of the screen.
		insetYes.x = Screen.width / 2;
		// On a 720-pixel-high screen both buttons sit at y ≈ 167.4, measured from the bottom edge.
		insetYes.y = Screen.height / 4.3f;
		ImagenBotonYesNuevoMundial.guiTexture.pixelInset = insetYes;

		//Situamos el boton "No" del mensaje en la esquina superior izquierda mirando hacia la camara BG_CAMERA.
		ImagenBotonNotNuevoMundial.transform.position = Vector3.zero;
		Vector3 posicionNot = ImagenBotonNotNuevoMundial.transform.position;
		posicionNot.z = 1;
		ImagenBotonNotNuevoMundial.transform.position = posicionNot;
		ImagenBotonNotNuevoMundial.transform.localScale = Vector3.zero;
		Rect insetNot = ImagenBotonNotNuevoMundial.guiTexture.pixelInset;
		insetNot.width = Screen.width / 2.2f;
		insetNot.height = insetNot.width / 8;
		// Integer division: 1280 / 25 = 51, which places "No" on the left. It ends at about 633,
		// just before "Yes" starts at 640.
		insetNot.x = Screen.width / 25;
		insetNot.y = Screen.height / 4.3f;
		ImagenBotonNotNuevoMundial.guiTexture.pixelInset = insetNot;

		//Situamos el panel en la esquina superior izquierda mirando hacia la camara BG_CAMERA.
		ImagenFondo.transform.position = Vector3.zero;
		Vector3 posicionFondo = ImagenFondo.transform.position;
		posicionFondo.z = 0;
		ImagenFondo.transform.position = posicionFondo;
		ImagenFondo.transform.localScale = Vector3.zero;
		Rect insetFondo = ImagenFondo.guiTexture.pixelInset;
		insetFondo.width = Screen.width;
		// On a 720-pixel-high screen the panel is 600 pixels tall and starts at y = 120, so it
		// spans up to the top edge.
		insetFondo.height = Screen.height / 1.2f;
		insetFondo.x = 0;
		insetFondo.y = Screen.height / 6;
		ImagenFondo.guiTexture.pixelInset = insetFondo;

	}	
	
}
