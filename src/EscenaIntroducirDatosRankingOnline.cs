/*
 * Drives the screen where the player enters a name and submits a fastest lap to an online ranking,
 * or leaves for the main menu or the ranking list. Awake calls SituarBotones, which caches the
 * button textures, lays them out in screen pixels and formats the lap time once. Start sizes the
 * label and text field that OnGUI draws each frame. Update turns touches into per-button pressed
 * flags and acts only when every finger is lifted. Submitting starts the submit_highscore
 * coroutine, whose result string OnGUI then shows.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class EscenaIntroducirDatosRankingOnline : MonoBehaviour
{
	//VARIABLES///////////////////////
	
	//Variables para el nombre introducido por teclado
  	private String NombreIntroducidoTextField = "Enter name";

  	//Variables del nombre de coches
  	private string NombreCoche = string.Empty;
	
	//Dimensiones TextField
	private float AnchoTextField;
	private float PosX;
	private float PosY;

  	//Skin usado para la interface gráfica
  	public GUISkin MiSkin;
  
  	/// <summary>
  	/// Each flag is set when a touch begins on its button and read on the first frame with no
  	/// touches. Only the submit flag is cleared, because the other two branches load a new scene.
  	/// </summary>
  	private bool BotonMenuPrincipalPulsado;
	public GameObject BotonMenuPrincipal;
	GUITexture ImagenBotonMenuPrincipal;
	
	private bool BotonVerClasificacionOnlinePulsado;
	public GameObject BotonVerClasificacionOnline;
	GUITexture ImagenBotonVerClasificacionOnline;
	
	private bool BotonSubirPuntuacionOnlinePulsado;
	public GameObject BotonSubirPuntuacionOnline;
	GUITexture ImagenBotonSubirPuntuacionOnline;
	
	public GameObject Fondo; 
	
	//Variable donde se mostrara al usuario la info
	private string TextoMensajeConectando;
	
	//Para mostrar el tiempo que se miro
	private string TextoTiempoVueltaRankingOnline;
	
	//DIMENSIONES GUI CRONO/////
	private float Ancho_GUI_CRONO; 
	private float Alto_GUI_CRONO;
	private float Posicion_X_CRONO;
	private float Posicion_Y_CRONO;
	
	//Variables para la posicion de los botones
	private float AnchoPantalla;
	
	//AUDIO BOTONES///////////////
  	AudioSource EfectoSonidoBoton;
  
  	////////////////////////////////// START //////////////      
	
	
	public void Awake () 
	{
		//Situamos los botones en la pantalla
		SituarBotones();
		// Screen.width/50 is integer division: a 1280-pixel-wide screen gives font size 25.
		MiSkin.label.fontSize = Screen.width/50;
		MiSkin.textField.fontSize = Screen.width/50;
		MiSkin.label.normal.background = null;
		//Activamos el efecto de sonido
      	EfectoSonidoBoton = (AudioSource) GetComponent(typeof(AudioSource));
	}
	
	
	
	
	public void Start ()   
	{
		 AnchoPantalla = Screen.width;
      	//DIMENSIONES GUI CRONO
		Ancho_GUI_CRONO = Screen.width/3;
		Alto_GUI_CRONO = Screen.width/30;
		// Centers the label. For a width of 1280, Ancho_GUI_CRONO is 426 and the x position is 640
		// - 213 = 427.
		Posicion_X_CRONO = Screen.width/2 - Ancho_GUI_CRONO/2;
		Posicion_Y_CRONO = Screen.height/5;
		//DIMENSIONES ETXTFIELD
	 	AnchoTextField =  Ancho_GUI_CRONO;
		PosX = Screen.width/2 - AnchoTextField/2;
	  	PosY = Screen.height/4;
	 	
	}
	
	
	
	
	//////////////////////// UPDATE ///////////
	public void Update () 
	{
	// Only touches in their Began phase mark a button, so a finger dragged onto a button does not
	// press it.
	for (var i = 0 ; i < Input.touchCount ; i++) 
		{
		if (Input.GetTouch(i).phase == TouchPhase.Began) 
			{ 	
				// This is an else-if chain, so a touch over overlapping buttons marks only the
				// first match in this order.
				if (ImagenBotonMenuPrincipal.HitTest(Input.GetTouch(i).position))
					{
					Color ColorBoton = ImagenBotonMenuPrincipal.color;
					// Alpha 0.5 dims the button while it is held. The release branches below
					// restore it to the resting 0.7.
					ColorBoton.a = 0.5f;
					ImagenBotonMenuPrincipal.color = ColorBoton;
				    BotonMenuPrincipalPulsado = true;	
					}
				
				else if (ImagenBotonVerClasificacionOnline.HitTest(Input.GetTouch(i).position))
					{
					Color ColorBoton = ImagenBotonVerClasificacionOnline.color;
					ColorBoton.a = 0.5f;
					ImagenBotonVerClasificacionOnline.color = ColorBoton;
					    BotonVerClasificacionOnlinePulsado = true;	
					}
					
				else if (ImagenBotonSubirPuntuacionOnline.HitTest(Input.GetTouch(i).position))
					{
					Color ColorBoton = ImagenBotonSubirPuntuacionOnline.color;
					ColorBoton.a = 0.5f;
					ImagenBotonSubirPuntuacionOnline.color = ColorBoton;
					    BotonSubirPuntuacionOnlinePulsado = true;	
					}

				}
		}
		
		//Cuando se deja de pìcar se carga una pantalla u otra
		if (Input.touchCount == 0 && BotonMenuPrincipalPulsado)
			{
			//Sonido del boton y pasamos a la pantalla correspondiente
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			// If several flags are set at once, the release branches give priority to the main
			// menu, then the ranking list, then the submit action.
			Color ColorBoton = ImagenBotonMenuPrincipal.color;
			ColorBoton.a = 0.7f;
			ImagenBotonMenuPrincipal.color = ColorBoton;
			Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
			}
	
	
		else if (Input.touchCount == 0 && BotonVerClasificacionOnlinePulsado)
			{
			//Sonido del boton y pasamos a la pantalla correspondiente
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			Color ColorBoton = ImagenBotonVerClasificacionOnline.color;
			ColorBoton.a = 0.7f;
			ImagenBotonVerClasificacionOnline.color = ColorBoton;
			Application.LoadLevel("ESCENA_MOSTRAR_LISTADO_RANKING");
			}
			
			
		else if (Input.touchCount == 0 && BotonSubirPuntuacionOnlinePulsado)
			{
			//Sonido del boton y pasamos a la pantalla correspondiente
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			// The flag is cleared here because this branch stays in the scene; without it every
			// touch-free frame would submit again.
			BotonSubirPuntuacionOnlinePulsado = false;
			Color ColorBoton = ImagenBotonSubirPuntuacionOnline.color;
			ColorBoton.a = 0.7f;
			ImagenBotonSubirPuntuacionOnline.color = ColorBoton;
			// The lap text is sent as already formatted by SituarBotones, for example "01:23:45",
			// together with the circuit from VariablesGlobales and a fixed "Standard".
			StartCoroutine(submit_highscore(NombreIntroducidoTextField,TextoTiempoVueltaRankingOnline,VariablesGlobales.CircuitoVueltaRapida,"Standard"));
			BotonSubirPuntuacionOnline.SetActive(false);
			ImagenBotonSubirPuntuacionOnline.transform.position = new Vector3(0, 0, 1);
			ImagenBotonSubirPuntuacionOnline.transform.localScale = Vector3.zero;
			Rect Inset = ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset;
			Inset.width = Screen.width/2.2f;
			Inset.height = Screen.height/9;
			// An inset x of 100000 places the texture far outside any screen, so HitTest can no
			// longer match it after one submission.
			Inset.x = 100000;
			Inset.y = Screen.height/2.5f;
			ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset = Inset;
			}
	
	}
	
	
	
	/// POST RANDING ONLINE CON EL NOMBRE DEL USUARIIO///////
	 public IEnumerator submit_highscore(string player_name, string player_score,string Circuito, string Coche)
     {
         // Builds a POST body. The action field tells the server script which operation to run,
         // and the other fields carry the name, score, circuit and car.
         WWWForm form = new WWWForm();
         form.AddField("action","submit_highscore");
         form.AddField("name",player_name);
         form.AddField("score",player_score);
		 form.AddField("circuito",Circuito);
		 form.AddField("coche",Coche);
		 TextoMensajeConectando = "CONNECTING....";
		 
		 string url = "http://www.truckscores.example/Unity3D/HighScoreTruckRacingNitro.php";
		 
		 
		 WWW w = new WWW(url,form);
		 // Suspends the coroutine until the request finishes. Meanwhile OnGUI keeps showing
		 // "CONNECTING....".
		 yield return w;
		 
		 // A null error means the request completed. The response body is not read, so only the
		 // status text changes.
		 if (w.error == null)
			 TextoMensajeConectando = "DATA RECEIVED!!!";
		 else
			 TextoMensajeConectando = "ERROR: " + w.error;
     }
	 
	
//////SITUAMOS LOS BOTIOONES EN FUNCION DEL WITH DE LA PANTALLA/////////////
	public void SituarBotones()
	{
	// These cached GUITextures are used by Update for hit tests and tinting. SituarBotones
	// therefore has to run before the first Update, which is why it is called from Awake.
	ImagenBotonSubirPuntuacionOnline = (GUITexture) BotonSubirPuntuacionOnline.GetComponent(typeof(GUITexture));
  	ImagenBotonMenuPrincipal  = ( GUITexture) BotonMenuPrincipal.GetComponent(typeof(GUITexture));
  	ImagenBotonVerClasificacionOnline = ( GUITexture) BotonVerClasificacionOnline.GetComponent(typeof(GUITexture));
  	
  	//Colores
  	Color ColorBoton = ImagenBotonMenuPrincipal.color;
  	ColorBoton.a = 0.7f;
  	ImagenBotonMenuPrincipal.color = ColorBoton;
  	ColorBoton = ImagenBotonVerClasificacionOnline.color;
  	ColorBoton.a = 0.7f;
  	ImagenBotonVerClasificacionOnline.color = ColorBoton;
  	ColorBoton = ImagenBotonSubirPuntuacionOnline.color;
  	ColorBoton.a  =0.7f;
  	ImagenBotonSubirPuntuacionOnline.color = ColorBoton;
  	GUITexture ImagenFondo = (GUITexture) Fondo.GetComponent(typeof(GUITexture));
  	
  	//Botón menu principal
  	ImagenBotonMenuPrincipal.transform.position = new Vector3(0, 0, 1);
  	// With position at the origin and scale zero, pixelInset is taken as an absolute pixel rect
  	// measured from the screen's lower-left corner. The z of 1 draws the buttons above the
  	// background at z 0.
  	ImagenBotonMenuPrincipal.transform.localScale = Vector3.zero;
	Rect Inset = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
	Inset.width = Screen.width/2.2f;
	// Keeps an 8:1 aspect. For a width of 1280 the button is about 581.8 by 72.7 pixels.
	Inset.height = Inset.width/8;
    // The main-menu button fills the right half-width starting at the center. The ranking button
    // shares its y but starts near the left edge, at width/25.
    Inset.x = Screen.width/2;
	Inset.y = Screen.height/4.3f;
	ImagenBotonMenuPrincipal.guiTexture.pixelInset = Inset;
  	
  	
  	//Botón ListadoOnline
  	ImagenBotonVerClasificacionOnline.transform.position = new Vector3(0, 0, 1);
  	ImagenBotonVerClasificacionOnline.transform.localScale = Vector3.zero;
		Inset = ImagenBotonVerClasificacionOnline.guiTexture.pixelInset;
		Inset.width = Screen.width/2.2f;
		Inset.height = Inset.width/8;
		Inset.x = Screen.width/25;
		Inset.y = Screen.height/4.3f;
		ImagenBotonVerClasificacionOnline.guiTexture.pixelInset = Inset;
			
  	//Botón subir puntuacion
  	ImagenBotonSubirPuntuacionOnline.transform.position = new Vector3(0, 0, 1);
  	ImagenBotonSubirPuntuacionOnline.transform.localScale = Vector3.zero;
		Inset = ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset;
		Inset.width = Screen.width/2.2f;
		Inset.height = Inset.width/8;
		Inset.x = Screen.width/2 - Inset.width/2;
		Inset.y = Screen.height/2.5f;
		ImagenBotonSubirPuntuacionOnline.guiTexture.pixelInset = Inset;
  	

  	//Fondo
  	ImagenFondo.transform.position = new Vector3(0, 0, 0);
  	// The background covers the full width and 1/1.2 of the height, starting at one sixth of the
  	// height from the bottom.
  	ImagenFondo.transform.localScale = Vector3.zero;
	Inset = ImagenFondo.guiTexture.pixelInset;
	Inset.width = Screen.width;
	Inset.height = Screen.height/1.2f;
	Inset.x =  0;
	Inset.y = Screen.height/6;
	ImagenFondo.guiTexture.pixelInset = Inset;
  	
  	////Miramos el tiempo como lo lleva el usuario////
  	float TiempoAux = VariablesGlobales.TiempoVueltaRapida;
		// For 83.456 seconds this gives minutes 1 and seconds 23.
		int minutes = (int) (TiempoAux / 60);
	    int seconds = (int) (TiempoAux % 60);
	    // This field holds hundredths, not thousandths: 83.456 * 100 = 8345.6, and 8345.6 % 100
	    // truncates to 45, giving "01:23:45".
	    int milliseconds = (int) (TiempoAux * 100 % 100);
	    TextoTiempoVueltaRankingOnline = String.Format("{0:00}:{1:00}:{2:00}", minutes, seconds, milliseconds);
	}
	
	
	//// GUI ///////////
	public void OnGUI() 
	{
    GUI.skin = MiSkin;
    // Positions come from Start. The status label sits at 1.8 times the lap label's y, so it
    // appears below the text field.
    GUI.Label( new Rect(Posicion_X_CRONO,Posicion_Y_CRONO,Ancho_GUI_CRONO,Alto_GUI_CRONO), "Your Time Lap:  " + TextoTiempoVueltaRankingOnline);

	//Instroducir el nombre textfield
    NombreIntroducidoTextField = GUI.TextField(new Rect(PosX, PosY, AnchoTextField, Alto_GUI_CRONO),NombreIntroducidoTextField,20);
	
	//Esta linea es de control para saber si subio o no la puntuacion
	GUI.Label( new Rect(Posicion_X_CRONO,Posicion_Y_CRONO * 1.8f,Ancho_GUI_CRONO,Alto_GUI_CRONO), TextoMensajeConectando);
	
	}
}
