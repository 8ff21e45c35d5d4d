using UnityEngine;

[System.Serializable]
public class EscenaOpcionesCarrera : MonoBehaviour
{
	//Booleanos para cambios de texturas
	private bool BotonMainMenuPulsado = false;
	private bool Boton_1_VueltaPulsado = false;
	private bool Boton_3_VueltaPulsado = false;
	private bool Boton_5_VueltaPulsado = false;
	private bool Boton_10_VueltaPulsado = false;
	private bool BotonDificultadEasyPulsado = false;
	private bool BotonDificultadMediumPulsado = false;
	private bool BotonDificultadHardPulsado = false;
	
	//Creamos los gui textures para los botones de la escena
	public GUITexture ImagenBotonMainMenu;
	public GUITexture ImagenBoton_1_Vuelta;
	public GUITexture ImagenBoton_3_Vuelta;
	public GUITexture ImagenBoton_5_Vuelta;
	public GUITexture ImagenBoton_10_Vuelta;
	public GUITexture ImagenBotonDificultadEasy;
	public GUITexture ImagenBotonDificultadMedium;
	public GUITexture ImagenBotonDificultadHard;
	public GUITexture ImagenSimboloActivo_1_Vuelta;
	public GUITexture ImagenSimboloActivo_3_Vuelta;
	public GUITexture ImagenSimboloActivo_5_Vuelta;
	public GUITexture ImagenSimboloActivo_10_Vuelta;
	public GUITexture ImagenSimboloActivoEasy;
	public GUITexture ImagenSimboloActivoMedium;
	public GUITexture ImagenSimboloActivoHard;
	public GameObject Fondo;
 
	//Componete para la reproduccion del audio
	private AudioSource EfectoSonidoBoton;
	
	/// <summary>
	/// Order matters: the markers are switched on or off from the saved preferences before anything
	/// is placed, and the audio source is fetched last. Update is the only user of the audio
	/// source.
	/// </summary>
	public void Awake()
	{
		//Método para mostrar el booleano activo con las vueltas
		MostrarSimboloBotonesActivos();
		//Llamamos al metodo correspondiente
		SituarBotones();
		//Llamamos al método de situación de las imágenes que indican la opción seleccionada
		SituarSimbolosActivos();
	
		//Obtenemos el componente encargado del audio
		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
	}
 
	//Con esto controlamos los toques de la pantalla
	public void Update ()
	{
		//Scroll de cada toque en la pantalla
		for(int i = 0; i < Input.touchCount; i++)
		{
			//Si la fase del toque es el inicio
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				//Confirmamos si hay alguna interseccion entre el punto donde esta el
				//toque y el botón				
				if (ImagenBotonMainMenu.HitTest(Input.GetTouch(i).position))
				{
					//cambiamos las texturas para el rollover
					Color alphaColorBotonMainMenu = ImagenBotonMainMenu.color;
                    // Color is a struct, so the copy is changed and then assigned back. Changing
                    // the property's alpha in place would not compile.
                    alphaColorBotonMainMenu.a = 0.5f;
                    ImagenBotonMainMenu.color = alphaColorBotonMainMenu;
					BotonMainMenuPulsado = true;
				}
				else if (ImagenBoton_1_Vuelta.HitTest(Input.GetTouch(i).position))
				{
					Color alphaColorBoton_1_Vuelta = ImagenBoton_1_Vuelta.color;
                    alphaColorBoton_1_Vuelta.a = 0.5f;
                    ImagenBoton_1_Vuelta.color = alphaColorBoton_1_Vuelta;
					Boton_1_VueltaPulsado = true;
				}
				else if (ImagenBoton_3_Vuelta.HitTest(Input.GetTouch(i).position))
				{
					Color alphaColorBoton_3_Vuelta = ImagenBoton_3_Vuelta.color;
                    alphaColorBoton_3_Vuelta.a = 0.5f;
                    ImagenBoton_3_Vuelta.color = alphaColorBoton_3_Vuelta;
					Boton_3_VueltaPulsado = true;
				}
				else if (ImagenBoton_5_Vuelta.HitTest(Input.GetTouch(i).position))
				{
					Color alphaColorBoton_5_Vuelta = ImagenBoton_5_Vuelta.color;
                    alphaColorBoton_5_Vuelta.a = 0.5f;
                    ImagenBoton_5_Vuelta.color = alphaColorBoton_5_Vuelta;
					Boton_5_VueltaPulsado = true;
				}
				else if (ImagenBoton_10_Vuelta.HitTest(Input.GetTouch(i).position))
				{
					Color alphaColorBoton_10_Vuelta = ImagenBoton_10_Vuelta.color;
                    alphaColorBoton_10_Vuelta.a = 0.5f;
                    ImagenBoton_10_Vuelta.color = alphaColorBoton_10_Vuelta;
					Boton_10_VueltaPulsado = true;
				}
				else if (ImagenBotonDificultadEasy.HitTest(Input.GetTouch(i).position))
				{
					Color alphaColorBotonDificultadEasy = ImagenBotonDificultadEasy.color;
                    alphaColorBotonDificultadEasy.a = 0.5f;
                    ImagenBotonDificultadEasy.color = alphaColorBotonDificultadEasy;
					BotonDificultadEasyPulsado = true;
				}
				else if (ImagenBotonDificultadMedium.HitTest(Input.GetTouch(i).position))
				{
					Color alphaColorBotonDificultadMedium = ImagenBotonDificultadMedium.color;
                    alphaColorBotonDificultadMedium.a = 0.5f;
                    ImagenBotonDificultadMedium.color = alphaColorBotonDificultadMedium;
					BotonDificultadMediumPulsado = true;
				}		
				else if (ImagenBotonDificultadHard.HitTest(Input.GetTouch(i).position))
				{
					Color alphaColorBotonDificultadHard = ImagenBotonDificultadHard.color;
                    alphaColorBotonDificultadHard.a = 0.5f;
                    ImagenBotonDificultadHard.color = alphaColorBotonDificultadHard;
					BotonDificultadHardPulsado = true;
				}							
			}
		}
		
		//Confirmamos ahora que los dedos se han levantado de la pantalla
		if(Input.touchCount == 0)
		{	
			//Por cada botón añadimos una condicion para que la aplicacion reaccione
			//dando la funcionalidad correspondiente a cada botón que se pulse
			
			if(BotonMainMenuPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cargamos el nivel llamado "MENU_PRINCIPAL"
				Application.LoadLevel ("MENU_PRINCIPAL");	
			}	
			
			else if(Boton_1_VueltaPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cambiamos los valores script de la imagen para su rollback
				Boton_1_VueltaPulsado = false;
				// The button returns to the 0.7 resting alpha used in SituarBotones.
				Color alphaColorBoton_1_Vuelta = ImagenBoton_1_Vuelta.color;
                alphaColorBoton_1_Vuelta.a = 0.7f;
                ImagenBoton_1_Vuelta.color = alphaColorBoton_1_Vuelta;
				// This saves the value 1. MostrarSimboloBotonesActivos reads it back right after,
				// so the marker moves in the same frame.
				PlayerPrefs.SetInt("NumeroVueltasCarreras", 1);
				//Llamando al método para mostrar el botón seleccionado en activo
				MostrarSimboloBotonesActivos();
			}	
			else if(Boton_3_VueltaPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cambiamos los valores script de la imagen para su rollback
				Boton_3_VueltaPulsado = false;
				Color alphaColorBoton_3_Vuelta = ImagenBoton_3_Vuelta.color;
                alphaColorBoton_3_Vuelta.a = 0.7f;
                ImagenBoton_3_Vuelta.color = alphaColorBoton_3_Vuelta;
				PlayerPrefs.SetInt("NumeroVueltasCarreras", 3);
				//Llamando al método para mostrar el botón seleccionado en activo
				MostrarSimboloBotonesActivos();
			}	
			else if(Boton_5_VueltaPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cambiamos los valores script de la imagen para su rollback
				Boton_5_VueltaPulsado = false;
				Color alphaColorBoton_5_Vuelta = ImagenBoton_5_Vuelta.color;
                alphaColorBoton_5_Vuelta.a = 0.7f;
                ImagenBoton_5_Vuelta.color = alphaColorBoton_5_Vuelta;
				PlayerPrefs.SetInt("NumeroVueltasCarreras", 5);
				//Llamando al método para mostrar el botón seleccionado en activo
				MostrarSimboloBotonesActivos();
			}
			else if(Boton_10_VueltaPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cambiamos los valores script de la imagen para su rollback
				Boton_10_VueltaPulsado = false;
				Color alphaColorBoton_10_Vuelta = ImagenBoton_10_Vuelta.color;
                alphaColorBoton_10_Vuelta.a = 0.7f;
                ImagenBoton_10_Vuelta.color = alphaColorBoton_10_Vuelta;
				PlayerPrefs.SetInt("NumeroVueltasCarreras", 10);
				//Llamando al método para mostrar el botón seleccionado en activo
				MostrarSimboloBotonesActivos();
			}
			else if(BotonDificultadEasyPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cambiamos los valores script de la imagen para su rollback
				BotonDificultadEasyPulsado = false;
				Color alphaColorBotonDificultadEasy = ImagenBotonDificultadEasy.color;
                alphaColorBotonDificultadEasy.a = 0.7f;
                ImagenBotonDificultadEasy.color = alphaColorBotonDificultadEasy;
				// The difficulty is saved as text. MostrarSimboloBotonesActivos only recognises
				// exactly "Easy", "Medium" and "Hard", so the spelling here must match.
				PlayerPrefs.SetString("Dificultad", "Easy");
				//Llamando al método para mostrar el botón seleccionado en activo
				MostrarSimboloBotonesActivos();
			}				
			else if(BotonDificultadMediumPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cambiamos los valores script de la imagen para su rollback
				BotonDificultadMediumPulsado = false;
				Color alphaColorBotonDificultadMedium = ImagenBotonDificultadMedium.color;
                alphaColorBotonDificultadMedium.a = 0.7f;
                ImagenBotonDificultadMedium.color = alphaColorBotonDificultadMedium;
				PlayerPrefs.SetString("Dificultad", "Medium");
				//Llamando al método para mostrar el botón seleccionado en activo
				MostrarSimboloBotonesActivos();
			}
			else if(BotonDificultadHardPulsado == true)
			{
				//Llamando al método desde el clip de audio del componente AudioSource
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
				//Cambiamos los valores script de la imagen para su rollback
				BotonDificultadHardPulsado = false;
				Color alphaColorBotonDificultadHard = ImagenBotonDificultadHard.color;
                alphaColorBotonDificultadHard.a = 0.7f;
                ImagenBotonDificultadHard.color = alphaColorBotonDificultadHard;
				PlayerPrefs.SetString("Dificultad", "Hard");
				//Llamando al método para mostrar el botón seleccionado en activo
				MostrarSimboloBotonesActivos();
			}
		}		
	}
	
	//*************************** MÉTODOS ***************************
	//Método para situar la posición de los botones
	public void SituarBotones ()
	{
		// Rect is a struct, so every change to pixelInset below reads a copy, sets one field and
		// writes the whole rect back.
		Rect rectInset;
		
		//Modificamos la alpha de la textura del MainMenu para asegurarnos de que al pasar entre escenas esta seguira estando transparente
		Color alphaColorBotonMainMenu = ImagenBotonMainMenu.color;
        // All buttons start at 0.7, which is the resting alpha that Update restores after a press.
        alphaColorBotonMainMenu.a = 0.7f;
        ImagenBotonMainMenu.color = alphaColorBotonMainMenu;
	
		//Modificamos la alpha de todos los botones de vueltas
		Color alphaColorBoton_1_Vuelta = ImagenBoton_1_Vuelta.color;
        alphaColorBoton_1_Vuelta.a = 0.7f;
        ImagenBoton_1_Vuelta.color = alphaColorBoton_1_Vuelta;
		Color alphaColorboton_3_Vuelta = ImagenBoton_3_Vuelta.color;
        alphaColorboton_3_Vuelta.a = 0.7f;
        ImagenBoton_3_Vuelta.color = alphaColorboton_3_Vuelta;
		Color alphaColorboton_5_Vuelta = ImagenBoton_5_Vuelta.color;
        alphaColorboton_5_Vuelta.a = 0.7f;
        ImagenBoton_5_Vuelta.color = alphaColorboton_5_Vuelta;
		Color alphaColorBoton_10_Vuelta = ImagenBoton_10_Vuelta.color;
        alphaColorBoton_10_Vuelta.a = 0.7f;
        ImagenBoton_10_Vuelta.color = alphaColorBoton_10_Vuelta;
		
		//Modificamos la alpha de todos los botones de dificultad
		Color alphaColorBotonDificultadEasy = ImagenBotonDificultadEasy.color;
        alphaColorBotonDificultadEasy.a = 0.7f;
        ImagenBotonDificultadEasy.color = alphaColorBotonDificultadEasy;
		Color alphaColorBotonDificultadMedium = ImagenBotonDificultadMedium.color;
        alphaColorBotonDificultadMedium.a = 0.7f;
        ImagenBotonDificultadMedium.color = alphaColorBotonDificultadMedium;
		Color alphaColorBotonDificultadHard = ImagenBotonDificultadHard.color;
        alphaColorBotonDificultadHard.a = 0.7f;
        ImagenBotonDificultadHard.color = alphaColorBotonDificultadHard;		
		
		//Obtenemos el componente encargado del fondo
		GUITexture texturaFondo = (GUITexture)Fondo.GetComponent(typeof(GUITexture));
		
		//Calculo de las dimensiones en pantalla de las distintas viewports
		//y posicionamiento correcto de las distintas imagenes
		float altura = Screen.height / 6.5f;
 
		//MainMenu
		ImagenBotonMainMenu.transform.position = Vector3.zero;
        Vector3 v3PositionMainMenu = ImagenBotonMainMenu.transform.position;
        v3PositionMainMenu.z = 1;
        ImagenBotonMainMenu.transform.position = v3PositionMainMenu;
		ImagenBotonMainMenu.transform.localScale = Vector3.zero;
        //Ancho del Boton MainMenu
        rectInset = ImagenBotonMainMenu.guiTexture.pixelInset;
        // The width is set first because the next step derives the height from it. On an 800 px
        // wide screen the width is 363.6 px and the height is 45.5 px.
        rectInset.width = Screen.width / 2.2f;
        ImagenBotonMainMenu.guiTexture.pixelInset = rectInset;
        //Alto del Boton MainMenu
        rectInset = ImagenBotonMainMenu.guiTexture.pixelInset;
        rectInset.height = ImagenBotonMainMenu.guiTexture.pixelInset.width / 8;
        ImagenBotonMainMenu.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBotonMainMenu.guiTexture.pixelInset;
        // Screen.width / 2 is integer division. The button is centred: with 800 px the x is 400 -
        // 181.8 = 218.2, and the y is 73.8 * 1.5 ≈ 110.8.
        rectInset.x = Screen.width / 2 - (ImagenBotonMainMenu.guiTexture.pixelInset.width / 2);
        ImagenBotonMainMenu.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBotonMainMenu.guiTexture.pixelInset;
        rectInset.y = altura * 1.5f;
        ImagenBotonMainMenu.guiTexture.pixelInset = rectInset;
 
		//Boton1Vuelta
        ImagenBoton_1_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionBoton_1_Vuelta = ImagenBoton_1_Vuelta.transform.position;
        v3PositionBoton_1_Vuelta.z = 1;
        ImagenBoton_1_Vuelta.transform.position = v3PositionBoton_1_Vuelta;
		ImagenBoton_1_Vuelta.transform.localScale = Vector3.zero;
        //Ancho del boton 1 Vuelta
        rectInset = ImagenBoton_1_Vuelta.guiTexture.pixelInset;
        // Screen.width / 8 is integer division, so on an 800 px screen each lap button is a 100 px
        // square.
        rectInset.width = Screen.width / 8;
        ImagenBoton_1_Vuelta.guiTexture.pixelInset = rectInset;
        //Alto del de 1 Vuelta
        rectInset = ImagenBoton_1_Vuelta.guiTexture.pixelInset;
        rectInset.height = ImagenBoton_1_Vuelta.guiTexture.pixelInset.width;
        ImagenBoton_1_Vuelta.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBoton_1_Vuelta.guiTexture.pixelInset;
        // The 1-lap button must be placed before the other lap buttons, because their x is
        // measured from this one. With 800 px the x is 380.95 - 100 = 280.95.
        rectInset.x = Screen.width / 2.1f - (ImagenBoton_1_Vuelta.guiTexture.pixelInset.width);
        ImagenBoton_1_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBoton_1_Vuelta.guiTexture.pixelInset;
        // All four lap buttons share y = altura * 4, which is about 295.4 px on a 480 px tall
        // screen.
        rectInset.y = altura * 4;
        ImagenBoton_1_Vuelta.guiTexture.pixelInset = rectInset;
 
		//Boton3Vueltas
        ImagenBoton_3_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionBoton_3_Vuelta = ImagenBoton_3_Vuelta.transform.position;
        v3PositionBoton_3_Vuelta.z = 1;
        ImagenBoton_3_Vuelta.transform.position = v3PositionBoton_3_Vuelta;
		ImagenBoton_3_Vuelta.transform.localScale = Vector3.zero;
        //Ancho del boton 3 Vueltas
        rectInset = ImagenBoton_3_Vuelta.guiTexture.pixelInset;
        rectInset.width = Screen.width / 8;
        ImagenBoton_3_Vuelta.guiTexture.pixelInset = rectInset;
        //Alto del de 3 Vueltas
        rectInset = ImagenBoton_3_Vuelta.guiTexture.pixelInset;
        rectInset.height = ImagenBoton_3_Vuelta.guiTexture.pixelInset.width;
        ImagenBoton_3_Vuelta.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBoton_3_Vuelta.guiTexture.pixelInset;
        // Each lap button is offset from the 1-lap button by whole button widths (1, 2 and 3).
        // This puts the four buttons side by side with no gap.
        rectInset.x = ImagenBoton_1_Vuelta.guiTexture.pixelInset.x +  ImagenBoton_3_Vuelta.guiTexture.pixelInset.width;
        ImagenBoton_3_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBoton_3_Vuelta.guiTexture.pixelInset;
        rectInset.y = altura * 4;
        ImagenBoton_3_Vuelta.guiTexture.pixelInset = rectInset;
		
		//Boton5Vueltas
        ImagenBoton_5_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionBoton_5_Vuelta = ImagenBoton_5_Vuelta.transform.position;
        v3PositionBoton_5_Vuelta.z = 1;
        ImagenBoton_5_Vuelta.transform.position = v3PositionBoton_5_Vuelta;
		ImagenBoton_5_Vuelta.transform.localScale = Vector3.zero;
        //Ancho del boton 5 Vueltas
        rectInset = ImagenBoton_5_Vuelta.guiTexture.pixelInset;
        rectInset.width = Screen.width / 8;
        ImagenBoton_5_Vuelta.guiTexture.pixelInset = rectInset;
        //Alto del de 5 Vueltas
        rectInset = ImagenBoton_5_Vuelta.guiTexture.pixelInset;
        rectInset.height = ImagenBoton_5_Vuelta.guiTexture.pixelInset.width;
        ImagenBoton_5_Vuelta.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBoton_5_Vuelta.guiTexture.pixelInset;
        rectInset.x = ImagenBoton_1_Vuelta.guiTexture.pixelInset.x + 2 * ImagenBoton_5_Vuelta.guiTexture.pixelInset.width;
        ImagenBoton_5_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBoton_5_Vuelta.guiTexture.pixelInset;
        rectInset.y = altura * 4;
        ImagenBoton_5_Vuelta.guiTexture.pixelInset = rectInset;
		
		//Boton 10 Vuelta
        ImagenBoton_10_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionBoton_10_Vuelta = ImagenBoton_10_Vuelta.transform.position;
        v3PositionBoton_10_Vuelta.z = 1;
        ImagenBoton_10_Vuelta.transform.position = v3PositionBoton_10_Vuelta;
		ImagenBoton_10_Vuelta.transform.localScale = Vector3.zero;
        //Ancho del boton 10 Vueltas
        rectInset = ImagenBoton_10_Vuelta.guiTexture.pixelInset;
        rectInset.width = Screen.width / 8;
        ImagenBoton_10_Vuelta.guiTexture.pixelInset = rectInset;
        //Alto del de 10 Vueltas
        rectInset = ImagenBoton_10_Vuelta.guiTexture.pixelInset;
        rectInset.height = ImagenBoton_10_Vuelta.guiTexture.pixelInset.width;
        ImagenBoton_10_Vuelta.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBoton_10_Vuelta.guiTexture.pixelInset;
        rectInset.x = ImagenBoton_1_Vuelta.guiTexture.pixelInset.x + 3 * ImagenBoton_10_Vuelta.guiTexture.pixelInset.width;
        ImagenBoton_10_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBoton_10_Vuelta.guiTexture.pixelInset;
        rectInset.y = altura * 4;
        ImagenBoton_10_Vuelta.guiTexture.pixelInset = rectInset;
 
		//BotonEasy
        ImagenBotonDificultadEasy.transform.position = Vector3.zero;
		Vector3 v3PositionBotonDificultadEasy = ImagenBotonDificultadEasy.transform.position;
        v3PositionBotonDificultadEasy.z = 1;
        ImagenBotonDificultadEasy.transform.position = v3PositionBotonDificultadEasy;
		ImagenBotonDificultadEasy.transform.localScale = Vector3.zero;
        //Ancho del boton Easy
        rectInset = ImagenBotonDificultadEasy.guiTexture.pixelInset;
        // Screen.width / 6 is integer division. With 800 px each difficulty button is 133 px wide
        // and 79.8 px tall.
        rectInset.width = Screen.width / 6;
        ImagenBotonDificultadEasy.guiTexture.pixelInset = rectInset;
        //Alto del boton Easy
        rectInset = ImagenBotonDificultadEasy.guiTexture.pixelInset;
        rectInset.height = ImagenBotonDificultadEasy.guiTexture.pixelInset.width * 0.6f;
        ImagenBotonDificultadEasy.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBotonDificultadEasy.guiTexture.pixelInset;
        // Easy ends at the screen centre: with 800 px the x is 400 - 133 = 267. Medium and Hard
        // are measured from this x, so Easy must be placed first.
        rectInset.x = Screen.width / 2 - ImagenBotonDificultadEasy.pixelInset.width;
        ImagenBotonDificultadEasy.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBotonDificultadEasy.guiTexture.pixelInset;
        rectInset.y = altura * 2.6f;
        ImagenBotonDificultadEasy.guiTexture.pixelInset = rectInset;
		
		//BotonMedium
        ImagenBotonDificultadMedium.transform.position = Vector3.zero;
		Vector3 v3PositionBotonDificultadMedium = ImagenBotonDificultadMedium.transform.position;
        v3PositionBotonDificultadMedium.z = 1;
        ImagenBotonDificultadMedium.transform.position = v3PositionBotonDificultadMedium;
		ImagenBotonDificultadMedium.transform.localScale = Vector3.zero;
        //Ancho del boton Medium
        rectInset = ImagenBotonDificultadMedium.guiTexture.pixelInset;
        rectInset.width = Screen.width / 6;
        ImagenBotonDificultadMedium.guiTexture.pixelInset = rectInset;
        //Alto del boton Medium
        rectInset = ImagenBotonDificultadMedium.guiTexture.pixelInset;
        rectInset.height = ImagenBotonDificultadMedium.guiTexture.pixelInset.width * 0.6f;
        ImagenBotonDificultadMedium.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBotonDificultadMedium.guiTexture.pixelInset;
        // The step of 1.2 widths leaves a gap of 0.2 of a width between difficulty buttons. With
        // 800 px, Medium sits at 267 + 159.6 and Hard at 267 + 319.2.
        rectInset.x = ImagenBotonDificultadEasy.guiTexture.pixelInset.x + 1.2f * ImagenBotonDificultadMedium.pixelInset.width;
        ImagenBotonDificultadMedium.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBotonDificultadMedium.guiTexture.pixelInset;
        rectInset.y = altura * 2.6f;
        ImagenBotonDificultadMedium.guiTexture.pixelInset = rectInset;
		
		//BotonHard
        ImagenBotonDificultadHard.transform.position = Vector3.zero;
		Vector3 v3PositionBotonDificultadHard = ImagenBotonDificultadHard.transform.position;
        v3PositionBotonDificultadHard.z = 1;
        ImagenBotonDificultadHard.transform.position = v3PositionBotonDificultadHard;
		ImagenBotonDificultadHard.transform.localScale = Vector3.zero;
        //Ancho del boton Hard
        rectInset = ImagenBotonDificultadHard.guiTexture.pixelInset;
        rectInset.width = Screen.width / 6;
        ImagenBotonDificultadHard.guiTexture.pixelInset = rectInset;
        //Alto del boton Hard
        rectInset = ImagenBotonDificultadHard.guiTexture.pixelInset;
        rectInset.height = ImagenBotonDificultadHard.guiTexture.pixelInset.width * 0.6f;
        ImagenBotonDificultadHard.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = ImagenBotonDificultadHard.guiTexture.pixelInset;
        rectInset.x = ImagenBotonDificultadEasy.guiTexture.pixelInset.x + 2.4f* ImagenBotonDificultadHard.guiTexture.pixelInset.width;
        ImagenBotonDificultadHard.guiTexture.pixelInset = rectInset;
        rectInset = ImagenBotonDificultadHard.guiTexture.pixelInset;
        rectInset.y = altura * 2.6f;
        ImagenBotonDificultadHard.guiTexture.pixelInset = rectInset;
		
        //Fondo
        texturaFondo.transform.position = Vector3.zero;
        Vector3 v3PositionFondo = texturaFondo.transform.position;
        v3PositionFondo.z = 0;
        texturaFondo.transform.position = v3PositionFondo;
        texturaFondo.transform.localScale = Vector3.zero;
        //Ancho del Fondo
        rectInset = texturaFondo.guiTexture.pixelInset;
        // The background spans the full width. Its height is 5/6 of the screen, starting at
        // Screen.height / 6, so its top meets the screen top. With 480 px it is 400 px tall,
        // starting at y 80.
        rectInset.width = Screen.width;
        texturaFondo.guiTexture.pixelInset = rectInset;
        //Alto dela imagen del Fondo
        rectInset = texturaFondo.guiTexture.pixelInset;
        rectInset.height = Screen.height / 1.2f;
        texturaFondo.guiTexture.pixelInset = rectInset;
        //Situado respecto a las cordenada x del Gui Texture
        rectInset = texturaFondo.guiTexture.pixelInset;
        rectInset.x = 0;
        texturaFondo.guiTexture.pixelInset = rectInset;
        rectInset = texturaFondo.guiTexture.pixelInset;
        rectInset.y = Screen.height / 6;
        texturaFondo.guiTexture.pixelInset = rectInset;
	}//CIERRE Metodo SituarBotones
	 
	//Método para situar la posición de los símbolos en activo
	public void SituarSimbolosActivos()
	{
		Rect rectInset;
		
		//Calculo de las dimensiones en pantalla de las distintas viewports
		//y posicionamiento correcto de las distintas imagenes
		float altura = Screen.height / 6.5f;
		// Screen.width / 14 is integer division, so markers are 57 px squares on an 800 px screen.
		float anchoSimbolo = Screen.width / 14;
		float altoSimbolo = anchoSimbolo;
		
		//ImagenSimboloActivo1Vuelta
        ImagenSimboloActivo_1_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionSimboloActivo_1_Vuelta = ImagenSimboloActivo_1_Vuelta.transform.position;
        // A z of 2 draws the markers over the buttons (z 1) and the background (z 0).
        v3PositionSimboloActivo_1_Vuelta.z = 2;
        ImagenSimboloActivo_1_Vuelta.transform.position = v3PositionSimboloActivo_1_Vuelta;
		ImagenSimboloActivo_1_Vuelta.transform.localScale = Vector3.zero;
		rectInset = ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset;
		rectInset.width = anchoSimbolo;
		ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset;
        rectInset.height = altoSimbolo;
        ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset;
        // The 1-lap marker ends where the 1-lap button ends. With 800 px the x is 380.95 - 57 =
        // 323.95.
        rectInset.x = (Screen.width / 2.1f) - anchoSimbolo;
        ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset;
        rectInset.y = altura * 4;
        ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset = rectInset;
		
		//ImagenSimboloActivo3_Vueltas
        ImagenSimboloActivo_3_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionSimboloActivo_3_Vuelta = ImagenSimboloActivo_3_Vuelta.transform.position;
        v3PositionSimboloActivo_3_Vuelta.z = 2;
        ImagenSimboloActivo_3_Vuelta.transform.position = v3PositionSimboloActivo_3_Vuelta;
		ImagenSimboloActivo_3_Vuelta.transform.localScale = Vector3.zero;
		rectInset = ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset;
		rectInset.width = anchoSimbolo;
		ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset;
        rectInset.height = altoSimbolo;
        ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset;
        // 1.76 * anchoSimbolo is close to one lap-button width, since Screen.width / 8 is 1.75
        // times Screen.width / 14. With 800 px the step is 100.3 px against a 100 px button, so
        // each marker keeps its place on its button. The 5- and 10-lap markers use 2x and 3x this
        // step.
        rectInset.x = ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset.x + 1.76f*anchoSimbolo;
        ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset;
        rectInset.y = altura * 4;
        ImagenSimboloActivo_3_Vuelta.guiTexture.pixelInset = rectInset;
		
		//ImagenSimboloActivo5_Vueltas
        ImagenSimboloActivo_5_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionSimboloActivo_5_Vuelta = ImagenSimboloActivo_5_Vuelta.transform.position;
        v3PositionSimboloActivo_5_Vuelta.z = 2;
        ImagenSimboloActivo_5_Vuelta.transform.position = v3PositionSimboloActivo_5_Vuelta;
		ImagenSimboloActivo_5_Vuelta.transform.localScale = Vector3.zero;
		rectInset = ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset;
		rectInset.width = anchoSimbolo;
		ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset;
        rectInset.height = altoSimbolo;
        ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset;
        rectInset.x = ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset.x + 3.52f* anchoSimbolo;
        ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset;
        rectInset.y = altura * 4;
        ImagenSimboloActivo_5_Vuelta.guiTexture.pixelInset = rectInset;
		
		//ImagenSimboloActivo10_Vueltas
        ImagenSimboloActivo_10_Vuelta.transform.position = Vector3.zero;
		Vector3 v3PositionSimboloActivo_10_Vuelta = ImagenSimboloActivo_10_Vuelta.transform.position;
        v3PositionSimboloActivo_10_Vuelta.z = 2;
        ImagenSimboloActivo_10_Vuelta.transform.position = v3PositionSimboloActivo_10_Vuelta;
		ImagenSimboloActivo_10_Vuelta.transform.localScale = Vector3.zero;
		rectInset = ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset;
		rectInset.width = anchoSimbolo;
		ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset;
        rectInset.height = altoSimbolo;
        ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset;
        rectInset.x = ImagenSimboloActivo_1_Vuelta.guiTexture.pixelInset.x + 5.28f* anchoSimbolo;
        ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset;
        rectInset.y = altura * 4;
        ImagenSimboloActivo_10_Vuelta.guiTexture.pixelInset = rectInset;

		//ImagenSimboloActivoDificultadEasy
        ImagenSimboloActivoEasy.transform.position = Vector3.zero;
		Vector3 v3PositionSimboloActivoDificultadEasy = ImagenSimboloActivoEasy.transform.position;
        v3PositionSimboloActivoDificultadEasy.z = 2;
        ImagenSimboloActivoEasy.transform.position = v3PositionSimboloActivoDificultadEasy;
		ImagenSimboloActivoEasy.transform.localScale = Vector3.zero;
		rectInset = ImagenSimboloActivoEasy.guiTexture.pixelInset;
		rectInset.width = anchoSimbolo;
		ImagenSimboloActivoEasy.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoEasy.guiTexture.pixelInset;
        rectInset.height = altoSimbolo;
        ImagenSimboloActivoEasy.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoEasy.guiTexture.pixelInset;
        // The Easy marker ends just right of the centre. The other difficulty markers are measured
        // from its x.
        rectInset.x = (Screen.width / 1.98f) - anchoSimbolo;
        ImagenSimboloActivoEasy.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoEasy.guiTexture.pixelInset;
        // Difficulty markers sit at altura * 2.5, slightly below the buttons at 2.6.
        rectInset.y = altura * 2.5f;
        ImagenSimboloActivoEasy.guiTexture.pixelInset = rectInset;
		
		//ImagenSimboloActivoDificultadMedium
        ImagenSimboloActivoMedium.transform.position = Vector3.zero;
		Vector3 v3PositionSimboloActivoDificultadMedium = ImagenSimboloActivoMedium.transform.position;
        v3PositionSimboloActivoDificultadMedium.z = 2;
        ImagenSimboloActivoMedium.transform.position = v3PositionSimboloActivoDificultadMedium;
		ImagenSimboloActivoMedium.transform.localScale = Vector3.zero;
		rectInset = ImagenSimboloActivoMedium.guiTexture.pixelInset;
		rectInset.width = anchoSimbolo;
		ImagenSimboloActivoMedium.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoMedium.guiTexture.pixelInset;
        rectInset.height = altoSimbolo;
        ImagenSimboloActivoMedium.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoMedium.guiTexture.pixelInset;
        // 2.82 * anchoSimbolo tracks the 1.2-width button step. With 800 px the step is 160.7 px
        // against 159.6 px, and Hard uses twice this step.
        rectInset.x = ImagenSimboloActivoEasy.guiTexture.pixelInset.x + 2.82f* anchoSimbolo;
        ImagenSimboloActivoMedium.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoMedium.guiTexture.pixelInset;
        rectInset.y = altura * 2.5f;
        ImagenSimboloActivoMedium.guiTexture.pixelInset = rectInset;
		
		//ImagenSimboloActivoDificultadHard
        ImagenSimboloActivoHard.transform.position = Vector3.zero;
		Vector3 v3PositionSimboloActivoDificultadHard = ImagenSimboloActivoHard.transform.position;
        v3PositionSimboloActivoDificultadHard.z = 2;
        ImagenSimboloActivoHard.transform.position = v3PositionSimboloActivoDificultadHard;
		ImagenSimboloActivoHard.transform.localScale = Vector3.zero;
		rectInset = ImagenSimboloActivoHard.guiTexture.pixelInset;
		rectInset.width = anchoSimbolo;
		ImagenSimboloActivoHard.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoHard.guiTexture.pixelInset;
        rectInset.height = altoSimbolo;
        ImagenSimboloActivoHard.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoHard.guiTexture.pixelInset;
        rectInset.x = ImagenSimboloActivoEasy.guiTexture.pixelInset.x + 5.64f* anchoSimbolo;
        ImagenSimboloActivoHard.guiTexture.pixelInset = rectInset;
        rectInset = ImagenSimboloActivoHard.guiTexture.pixelInset;
        rectInset.y = altura * 2.5f;
        ImagenSimboloActivoHard.guiTexture.pixelInset = rectInset;
		
	}//CIERRE Metodo SituarSimbolosActivos
	
	//Metodo para mostrar los botones seleccionados en activo
	public void MostrarSimboloBotonesActivos()
	{
		//Si el numero de vueltas es 1
		if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 1)
		{
			ImagenSimboloActivo_1_Vuelta.enabled = true;
			ImagenSimboloActivo_3_Vuelta.enabled = false;
			ImagenSimboloActivo_5_Vuelta.enabled = false;
			ImagenSimboloActivo_10_Vuelta.enabled = false;
		}
		//Si el numero de vueltas es 3
		else if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 3)
		{
			ImagenSimboloActivo_1_Vuelta.enabled = false;
			ImagenSimboloActivo_3_Vuelta.enabled = true;
			ImagenSimboloActivo_5_Vuelta.enabled = false;
			ImagenSimboloActivo_10_Vuelta.enabled = false;
		}
		//Si el numero de vueltas es 5
		else if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 5)
		{
			ImagenSimboloActivo_1_Vuelta.enabled = false;
			ImagenSimboloActivo_3_Vuelta.enabled = false;
			ImagenSimboloActivo_5_Vuelta.enabled = true;
			ImagenSimboloActivo_10_Vuelta.enabled = false;
		}
		//Si el numero de vueltas es 10
		else if(PlayerPrefs.GetInt("NumeroVueltasCarreras", 1) == 10)
		{
			ImagenSimboloActivo_1_Vuelta.enabled = false;
			ImagenSimboloActivo_3_Vuelta.enabled = false;
			ImagenSimboloActivo_5_Vuelta.enabled = false;
			ImagenSimboloActivo_10_Vuelta.enabled = true;
		}
		
		
		//Método para mostrar la textura indicativa de la dificultad seleccionada
		//Si tiene el valor Easy
		if(PlayerPrefs.GetString("Dificultad", "Easy") == "Easy")
		{
			ImagenSimboloActivoEasy.enabled = true;
			ImagenSimboloActivoMedium.enabled = false;
			ImagenSimboloActivoHard.enabled = false;
		}
		//Si tiene el valor Medium
		else if(PlayerPrefs.GetString("Dificultad", "Easy") == "Medium")
		{
			ImagenSimboloActivoEasy.enabled = false;
			ImagenSimboloActivoMedium.enabled = true;
			ImagenSimboloActivoHard.enabled = false;
		}
		//Si tiene el valor Hard
		else if(PlayerPrefs.GetString("Dificultad", "Easy") == "Hard")
		{
			ImagenSimboloActivoEasy.enabled = false;
			ImagenSimboloActivoMedium.enabled = false;
			ImagenSimboloActivoHard.enabled = true;
		}
		
	}//Cierre Metodo MostrarSimboloBotonesActivos	
}
