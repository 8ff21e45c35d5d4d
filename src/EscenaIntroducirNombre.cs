using UnityEngine;
using System;

[System.Serializable]
public class EscenaIntroducirNombre : MonoBehaviour
{
	//VARIABLES///////////////////////
	
	//Variables para el nombre introducido por teclado
  	private String NombreIntroducidoTextField  = "Enter name";
	
	//Dimensiones TextField
	private float AnchoTextField;
	private float PosX;
	private float PosY;

	
  	//Skin usado para la interface gráfica
  	public GUISkin MiSkin;
  
	private bool BotonContinuarPulsado;
	public GameObject BotonContinuar;
	GUITexture ImagenBotonContinuar;
	public GameObject Fondo; 
	
	//AUDIO BOTONES///////////////
  	AudioSource EfectoSonidoBoton;
  
  	////////////////////////////////// START //////////////      
	
	
	public void Awake () 
	{
		AnchoTextField = Screen.width/4;
		PosX = Screen.width/2 - AnchoTextField/2;
		PosY = Screen.height/3;
		//Situamos los botones en la pantalla
		SituarBotones();
		MiSkin.label.fontSize = Screen.width/50;
		MiSkin.textField.fontSize = Screen.width/50;
		MiSkin.label.normal.background = null;
		//Activamos el efecto de sonido
      	EfectoSonidoBoton = (AudioSource) GetComponent(typeof(AudioSource));
	}
	
	
	
	
	//////////////////////// UPDATE ///////////
	public void Update () 
	{
	for (var i = 0 ; i < Input.touchCount ; i++) 
		{
		if (Input.GetTouch(i).phase == TouchPhase.Began) 
			{ 	
				if (ImagenBotonContinuar.HitTest(Input.GetTouch(i).position))
					{
					Color ColorBoton = ImagenBotonContinuar.color;
					ColorBoton.a = 0.3f;
					ImagenBotonContinuar.color = ColorBoton;
				    BotonContinuarPulsado = true;	
					}
				

				}
		}
		
		//Cuando se deja de pìcar se carga una pantalla u otra
		if (Input.touchCount == 0 && BotonContinuarPulsado)
			{
			//Sonido del boton y pasamos a la pantalla correspondiente
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			VariablesGlobales.ReiniciarCampeonato();
			Color ColorBoton = ImagenBotonContinuar.color;
			ColorBoton.a = 0.7f;
			ImagenBotonContinuar.color = ColorBoton;
			
			//Guardar en ppio el nombre escrito para la clasificacion con el jugador
			PlayerPrefs.SetString ("NombrePiloto", NombreIntroducidoTextField);
			Application.LoadLevel("MENU_CARS");
			}
	
	}
	
	

	//////SITUAMOS LOS BOTIOONES EN FUNCION DEL WITH DE LA PANTALLA/////////////
	public void SituarBotones()
	{
  	ImagenBotonContinuar  = ( GUITexture) BotonContinuar.GetComponent(typeof(GUITexture));
  	
  	//Colores
  	Color ColorBoton = ImagenBotonContinuar.color;
  	ColorBoton.a = 0.7f;
  	ImagenBotonContinuar.color = ColorBoton;
  	GUITexture ImagenFondo = (GUITexture) Fondo.GetComponent(typeof(GUITexture));
  	
  	//Botón continuar
  	ImagenBotonContinuar.transform.position = new Vector3(0, 0, 1);
  	ImagenBotonContinuar.transform.localScale = Vector3.zero;
	Rect Inset = ImagenBotonContinuar.guiTexture.pixelInset;
	Inset.width = Screen.width/2.2f;
	Inset.height = Inset.width/8;
	Inset.x = ((Screen.width/2) - Inset.width/2);
	Inset.y = Screen.height/2.5f;
	ImagenBotonContinuar.guiTexture.pixelInset = Inset;
  	
  	
	
  	//Fondo
  	ImagenFondo.transform.position = new Vector3(0, 0, 0);
  	ImagenFondo.transform.localScale = Vector3.zero;
	Inset = ImagenFondo.guiTexture.pixelInset;
	Inset.width = Screen.width;
	Inset.height = Screen.height/1.2f;
	Inset.x =  0;
	Inset.y = Screen.height/6;
	ImagenFondo.guiTexture.pixelInset = Inset;
  	
  	
	}
	
	
	//// GUI ///////////
	public void OnGUI() 
	{
    GUI.skin = MiSkin;
	//Instroducir el nombre textfield
   		NombreIntroducidoTextField = GUI.TextField(new Rect( PosX, PosY, Screen.width/4, Screen.width/35),NombreIntroducidoTextField,10);
	
	
	
	}
}
