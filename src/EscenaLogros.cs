using System;
////Espacio de Nombres: es un contenedor de nombres.
////Contiene todas nuestra definiciones de clases y funciones y otros espacios.
////Por ejemplo: write-line. proviene del espacio de nombre de system(de sistema)
using UnityEngine;
////El espacio de Nombres UnityEngine es el encargado de todo lo relacionado con Unity como Gameobject, Mesh, Light, etc y por supuesto, iPhone que es el que me interesa.
////Y aqui estan las colecciones, como listas y diccionarios.

[Serializable]
public class EscenaLogros : MonoBehaviour
{
	
	//Parametros de maquetacion para el GUILayout
	private int AnchoPantalla;																							//Ancho de la pantalla en pixeles. 
	private float  AnchoFila;
	//Parametros de maquetacion para el GUILayout
	
	
	
	//Lista de Imagenes para cada logro
	private Texture2D ImagenLogro_1; 
	private Texture2D ImagenLogro_2; 
	private Texture2D ImagenLogro_3; 
	private Texture2D ImagenLogro_4; 
	private Texture2D ImagenLogro_5; 
	private Texture2D ImagenLogro_6; 
	private Texture2D ImagenLogro_7; 
	private Texture2D ImagenLogro_8; 
	private Texture2D ImagenLogro_9; 
	private Texture2D ImagenLogro_10; 
	private Texture2D ImagenLogro_11; 
	private Texture2D ImagenLogro_12; 
	private Texture2D ImagenLogro_13; 
	private Texture2D ImagenLogro_14; 
	private Texture2D ImagenLogro_15; 
	private Texture2D ImagenLogro_16; 
	private Texture2D ImagenLogro_17; 
	private Texture2D ImagenLogro_18; 
	private Texture2D ImagenLogro_19;
	
	public Texture2D ImagenLogro_1_Activo; 
	public Texture2D ImagenLogro_2_Activo; 
	public Texture2D ImagenLogro_3_Activo; 
	public Texture2D ImagenLogro_4_Activo; 
	public Texture2D ImagenLogro_5_Activo; 
	public Texture2D ImagenLogro_6_Activo; 
	public Texture2D ImagenLogro_7_Activo; 
	public Texture2D ImagenLogro_8_Activo; 
	public Texture2D ImagenLogro_9_Activo; 
	public Texture2D ImagenLogro_10_Activo; 
	public Texture2D ImagenLogro_11_Activo; 
	public Texture2D ImagenLogro_12_Activo; 
	public Texture2D ImagenLogro_13_Activo; 
	public Texture2D ImagenLogro_14_Activo; 
	public Texture2D ImagenLogro_15_Activo; 
	public Texture2D ImagenLogro_16_Activo; 
	public Texture2D ImagenLogro_17_Activo; 
	public Texture2D ImagenLogro_18_Activo; 
	public Texture2D ImagenLogro_19_Activo;
	//Lista de Imagenes para cada logro
	
	public Texture2D ImagenLogroInactivo;
	
	
	
	//Imagen de botón que permite regresar al Menu_Principal cuando es retocado.
	public GUISkin MiSkin;
	public GUITexture ImagenBotonMainMenu;
	private bool BotonMainMenuPulsado = false;
	//Imagen de botón que permite regresar al Menu_Principal cuando es retocado.
	
	
	
	//Desplaamiento latera usando dedos
	private int selected = -1;
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	private float previousDelta;
	private float inertiaDuration = 0.5f;
	//Desplaamiento latera usando dedos
	
	public Vector2 scrollPosition;	
	private float AlturaVentanaScroll;
	
	private AudioSource EfectoSonidoBoton;
	
	public GUIText Titulo;
	
	public virtual void Awake ()
	{
		AnchoPantalla = Screen.width;
		AnchoFila = Screen.width / 5.5f;
		
		//Colocamos el Titulo
		SituarTitulo ();
		
		//Maquetacion de botones: Main Menu
		SituarBotones ();
		
		//Fuente text de botones
		MiSkin.label.fontSize = Screen.width / 50;
		MiSkin.textField.fontSize = (Screen.width / 50);
		
		//Controlamos el color del background del label, por defecto es gris
		MiSkin.label.normal.background = null;
		
		//El efecto de sonido de boton
		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	
	public virtual void Start ()
	{
		//Miramos si el jugador ha conseguido el logro 1, si es asi activamos la imagen
		if ((PlayerPrefs.GetInt ("CampeonatosGanados") > 0)) {
			ImagenLogro_1 = ImagenLogro_1_Activo;
		} else {
			ImagenLogro_1 = ImagenLogroInactivo;
		}
		//Miramos si el jugador ha conseguido el logro 2, si es asi activamos la imagen
		if ((PlayerPrefs.GetInt ("CampeonatosGanados") > 2)) {
			ImagenLogro_2 = ImagenLogro_2_Activo;
		} else {
			ImagenLogro_2 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 3, si es asi activamos la imagen
		if ((PlayerPrefs.GetInt ("CampeonatosGanados") > 9)) {
			ImagenLogro_3 = ImagenLogro_3_Activo;
		} else {
			ImagenLogro_3 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 4, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_4") == "Conseguido")) {
			ImagenLogro_4 = ImagenLogro_4_Activo;
		} else {
			ImagenLogro_4 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 5, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_5") == "Conseguido")) {
			ImagenLogro_5 = ImagenLogro_5_Activo;
		} else {
			ImagenLogro_5 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 6, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_6") == "Conseguido")) {
			ImagenLogro_6 = ImagenLogro_6_Activo;
		} else {
			ImagenLogro_6 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 7, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_7") == "Conseguido")) {
			ImagenLogro_7 = ImagenLogro_7_Activo;
		} else {
			ImagenLogro_7 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 8, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_8") == "Conseguido")) {
			ImagenLogro_8 = ImagenLogro_8_Activo;
		} else {
			ImagenLogro_8 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 9, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_9") == "Conseguido")) {
			ImagenLogro_9 = ImagenLogro_9_Activo;
		} else {
			ImagenLogro_9 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 10, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_10") == "Conseguido")) {
			ImagenLogro_10 = ImagenLogro_10_Activo;
		} else {
			ImagenLogro_10 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 11, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_11") == "Conseguido")) {
			ImagenLogro_11 = ImagenLogro_11_Activo;
		} else {
			ImagenLogro_11 = ImagenLogroInactivo;
		}

		//Miramos si el jugador ha conseguido el logro 12, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_12") == "Conseguido")) {
			ImagenLogro_12 = ImagenLogro_12_Activo;
		} else {
			ImagenLogro_12 = ImagenLogroInactivo;
		}

	
		//Miramos si el jugador ha conseguido el logro 13, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_13") == "Conseguido")) {
			ImagenLogro_13 = ImagenLogro_13_Activo;
		} else {
			ImagenLogro_13 = ImagenLogroInactivo;
		}
		
		
		
		//Miramos si el jugador ha conseguido el logro 14, si es asi activamos la imagen
		if ((PlayerPrefs.GetString ("Logro_14") == "Conseguido")) {
			ImagenLogro_14 = ImagenLogro_14_Activo;
		} else {
			ImagenLogro_14 = ImagenLogroInactivo;
		}
		
	}
	
	
	
	public virtual void Update ()
	{
		//Hacemos snap al botón de volver al Main Menú
		if ((Input.touchCount > 0)) {
			Touch touch = Input.touches [0];
			if ((touch.phase == TouchPhase.Began)) {
				previousDelta = 0;
				scrollVelocity = 0;
			} else {
				if ((touch.phase == TouchPhase.Canceled)) {
					previousDelta = 0;
				} else {
					if ((touch.phase == TouchPhase.Moved)) {
						previousDelta = touch.deltaPosition.y;
						scrollPosition.y = scrollPosition.y + ((touch.deltaPosition.y * 2));
					} else {
						if ((touch.phase == TouchPhase.Ended)) {
							scrollVelocity = (touch.deltaPosition.y / touch.deltaTime);
							timeTouchPhaseEnded = Time.time;
						}
					}
				}
			}
			
			if (ImagenBotonMainMenu.HitTest(Input.GetTouch (0).position)) {
				Color colorPulsado = ImagenBotonMainMenu.color;
				colorPulsado.a = 0.5F;
				ImagenBotonMainMenu.color = colorPulsado;
				BotonMainMenuPulsado = true;
			}
		}
		//Hacemos snap al botón de volver al Main Menú
		
		
		//El usuario ha soltado el botón de volver al Main Menú
		if ((Input.touchCount == 0 && BotonMainMenuPulsado == true)) {
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
			Color colorSoltado = ImagenBotonMainMenu.color;
			colorSoltado.a = 0.7F;
			ImagenBotonMainMenu.color = colorSoltado;
			Application.LoadLevel ("MENU_PRINCIPAL");
			
		}
		//El usuario ha soltado el botón de volver al Main Menú
	}
	
	
	
	public virtual void SituarBotones ()
	{
		
		//Colocamos en el máximo. Mediante esto solo me queda ajustar el z
		ImagenBotonMainMenu.transform.position = Vector3.zero;
		//Colocamos en el máximo. Mediante esto solo me queda ajustar el z
		
		
		//Profundidad de la imagen
		int profundidad = 1;
		Vector3 posicion = ImagenBotonMainMenu.transform.position;
		posicion.z = profundidad;
		ImagenBotonMainMenu.transform.position = posicion;
		//Profundidad de la imagen
		
		
		//Nos aseguramos de que la scala vuelve a cero
		ImagenBotonMainMenu.transform.localScale = Vector3.zero;
		//Nos aseguramos de que la scala vuelve a cero
		
		
		//Modificamos la textura de la imagen
		//Mismo tamaño para 800x480 y para 480x800
		Rect marco = ImagenBotonMainMenu.guiTexture.pixelInset;
		marco.width = Screen.width / 2.2f;
		ImagenBotonMainMenu.guiTexture.pixelInset = marco;
		//Altura inseparable del ancho
		float altura = ImagenBotonMainMenu.guiTexture.pixelInset.width / 8;
		marco = ImagenBotonMainMenu.guiTexture.pixelInset;
		marco.height = altura;
		ImagenBotonMainMenu.guiTexture.pixelInset = marco;
		//Modificamos la textura de la imagen
		
		
		//Colocamos la cordenada x e y
		float coordenadaX = Screen.width / 2 - ImagenBotonMainMenu.guiTexture.pixelInset.width / 2;
		marco = ImagenBotonMainMenu.guiTexture.pixelInset;
		marco.x = coordenadaX;
		ImagenBotonMainMenu.guiTexture.pixelInset = marco;
		int coordenadaY = Screen.height / 6;
		marco = ImagenBotonMainMenu.guiTexture.pixelInset;
		marco.y = coordenadaY;
		ImagenBotonMainMenu.guiTexture.pixelInset = marco;
		//Colocamos la cordenada x e y
		
		AlturaVentanaScroll = Screen.height * 0.5f;
		
	}
	
	
	
	
	
	//En la función OnGUI dibujaremos toda la configuración. Como si fuese la pagina web con html.
	public virtual void OnGUI ()
	{
		//Hacemos que el rectángulo de los logros comience a más o menos 1/5 de altura de pantalla
		GUILayout.Space (Screen.height / 5);
		//Hacemos que el rectángulo de los logros comience a más o menos 1/5 de altura de pantalla
		
		
		//Le indicamos a donde apunta el scroll       
		scrollPosition = GUILayout.BeginScrollView (scrollPosition, GUILayout.Width (Screen.width), GUILayout.Height (AlturaVentanaScroll));
		//Le indicamos a donde apunta el scroll       
		
		
		//Colocamos la Skin ( piel ) en la pantalla.
		GUI.skin = MiSkin;
		//Colocamos la Skin ( piel ) en la pantalla.
		
		
		
		// ACHIEVEMENT 1 - WIN 1 Championship
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_1, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 1 Championship", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 1 - WIN 1 Championship
		
		
		
		
		
		
		
		// ACHIEVEMENT 2 - WIN 3 Championships
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_2, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 3 Championship", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 2 - WIN 3 Championships
		
		
		
		
		
		
		
		
		
		// ACHIEVEMENT 3 - WIN 10 Championships
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_3, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 10 Championship", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 3 - WIN 10 Championships
		
		
		
		
		
		
		
		
		
		// ACHIEVEMENT 4 - WIN 10 Racing of Championship in EASY difficulty
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_4, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 10 Racing of Championship in EASY difficulty", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 4 - WIN 10 Racing of Championship in EASY difficulty
		
		
		
		
		
		
		// ACHIEVEMENT 5 - WIN 18 Racing of Championship in EASY difficulty
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_5, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 18 Racing of Championship in EASY difficulty", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 5 - WIN 18 Racing of Championship in EASY difficulty
		
		
		
		
		
		
		
		
		// ACHIEVEMENT 6 - WIN 10 Racing of Championship in MEDIUM difficulty
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_6, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 10 Racing of Championship in MEDIUM difficulty", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 6 - WIN 10 Racing of Championship in MEDIUM difficulty
		
		
		
		
		
		
		
		
		
		// ACHIEVEMENT 7 - WIN 18 Racing of Championship in MEDIUM difficulty
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_7, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 18 Racing of Championship in MEDIUM difficulty", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 7 - WIN 18 Racing of Championship in MEDIUM difficulty
		
		
		
		
		
		
		
		// ACHIEVEMENT 8 - WIN 10 Racing of Championship in HARD difficulty
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_8, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 10 Racing of Championship in HARD difficulty", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 8 - WIN 10 Racing of Championship in HARD difficulty
		
		
		
		
		
		
		// ACHIEVEMENT 9 - WIN 18 Racing of Championship in HARD difficulty
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_9, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 18 Racing of Championship in HARD difficulty", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 9 - WIN 18 Racing of Championship in HARD difficulty
		
		
		
		
		
		
		
		
		
		
		// ACHIEVEMENT 10 - WIN 50 Racing
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_10, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 50 Racing", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 10 - WIN 50 Racing
		
		
		
		
		
		
		
		
		// ACHIEVEMENT 11 - WIN 100 Racing
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_11, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 100 Racing", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 11 - WIN 100 Racing
		
		
		
		
		
		
		
		// ACHIEVEMENT 12 - WIN 250 Racing
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_12, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 250 Racing", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 12 - WIN 250 Racing
		
		
		
		
		
		
		
		
		// ACHIEVEMENT 13 - WIN 500 Racing
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_13, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 500 Racing", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 13 - WIN 500 Racing
		
		
		
		
		
		// ACHIEVEMENT 14 - WIN 1000 Racing
		GUILayout.BeginHorizontal ();
		
		//Celda 1
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		//Celda 1
		
		//Celda 2
		GUILayout.Label (ImagenLogro_14, GUILayout.Width (AnchoFila));
		//Celda 2
		
		//Celda 3
		GUILayout.Label ("WIN 1000 Racing", GUILayout.Width (AnchoFila * 3), GUILayout.Height (ImagenLogro_1.height));
		//Celda 3
		
		GUILayout.Label (string.Empty, GUILayout.Width (AnchoFila * 0.4f));
		GUILayout.EndHorizontal ();
		// ACHIEVEMENT 14 - WIN 1000 Racing
		
		
		GUILayout.EndScrollView ();
	}
	
	
	
	
	public virtual void SituarTitulo ()
	{
			Titulo.fontSize = Screen.width / 20;
		//Colocamos en el máximo. Mediante esto solo me queda ajustar el z
		Titulo.transform.position = Vector3.zero;
		//Colocamos en el máximo. Mediante esto solo me queda ajustar el z
		
		
		//Profundidad del texo
		int profundidad = 2;
		Vector3 posicion = Titulo.transform.position;
		posicion.z = profundidad;
		Titulo.transform.position = posicion;
		//Profundidad del texo
		
		
		//Nos aseguramos de que la scala vuelve a cero
		Titulo.transform.localScale = Vector3.zero;
		//Nos aseguramos de que la scala vuelve a cero
		
		
		//Colocamos la cordenada x e y
		int coordenadaX = Screen.width / 2;
		Vector2 desplazamiento = Titulo.guiText.pixelOffset;
		desplazamiento.x = coordenadaX;
		Titulo.guiText.pixelOffset = desplazamiento;
		int coordenadaY = Screen.height;
		desplazamiento = Titulo.guiText.pixelOffset;
		desplazamiento.y = coordenadaY;
		Titulo.guiText.pixelOffset = desplazamiento;
		//Colocamos la cordenada x e y
		
		Titulo.text = "Achievements";
	}
}
