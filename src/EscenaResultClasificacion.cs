/*
 * Shows a results table of stored race scores and handles its two buttons. Awake loads every
 * per-circuit score from PlayerPrefs into a 16 by 18 matrix and sums each player's row. It may add
 * one to the championships won, then sizes the GUI skins and lays out the button and background
 * textures. SituarBotones must run before Update, because it fills the GUITexture fields that
 * Update hit-tests. OnGUI draws ten rows of the data in a scrollable table that a one-finger drag
 * scrolls, and lifting every finger after pressing a button loads that button's scene.
 */
using UnityEngine;

[System.Serializable]
public class EscenaResultClasificacion : MonoBehaviour {

	/// <summary>
	/// Set when the first touch lands on the matching button and never cleared here; the scene load
	/// that follows release is what ends them.
	/// </summary>
	private bool BotonInicioPulsado;
	private bool BotonContinuarMundialPulsado;

	public GameObject BotonInicio;
	public GameObject BotonContinuarMundial;
	private GUITexture ImagenBotonInicio;
	private GUITexture ImagenBotonContinuarMundial;
	
	public GUISkin MiSkinTABLA;
	public GUISkin MiSkinTABLACABECERA;

	/// <summary>
	/// Width of one table column in pixels, set once by EstablecerParametrosOnGUI.
	/// </summary>
	private float AnchoFila;
	
	private int selected = -1;
	
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	private float previousDelta;
	private float inertiaDuration = 0.5f;
	
	/// <summary>
	/// Written both by OnGUI's scroll view and by touch drags in Update.
	/// </summary>
	public Vector2 scrollPosition;
	
	/// <summary>
	/// Indexed [player, circuit]; player 0 is the local player, whose name is first in
	/// ArrayPilotos.
	/// </summary>
	private int[,] MatrizPuntuaciones;
	/// <summary>
	/// Each entry is the sum of one row of MatrizPuntuaciones, kept in player order.
	/// </summary>
	private int[] ArrayPuntuacionesTotales;
	/// <summary>
	/// Sorted copy of the totals, used only to find the top score.
	/// </summary>
	private int[] ArrayPuntosTotales;
	private string[] ArrayPilotos;
	
	public GameObject Fondo;
	
	private AudioSource EfectoSonidoBoton;
	
	private GUILoading ScriptGUILoading;

	public GameObject BotonMasJuegos;

	public virtual void Awake () {

		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
		ScriptGUILoading = (GUILoading)GetComponent(typeof(GUILoading));
		
		// Keys that were never saved read as 0, so unplayed circuits show 0 in the table.
		MatrizPuntuaciones = new int[16,18];
		string ClavePuntuacion = string.Empty;
		int i;

		for (i=0; i < 16; i++)
		{
			for (int q = 0; q < 18; q++)
			{
				ClavePuntuacion = ("PUNTUACION_PLAYER_" + i +  "_CIRCUITO_"+ q);
				MatrizPuntuaciones[i,q] = PlayerPrefs.GetInt(ClavePuntuacion);
			}
		}
	
		ArrayPuntuacionesTotales = new int[16];
		ArrayPuntosTotales = new int[16];
		// Ten names match the ten rows OnGUI draws; players 10 to 15 are loaded and summed but not
		// shown.
		ArrayPilotos = new string[] {PlayerPrefs.GetString("NombrePiloto"), "CALLAHAN", "HARRY", "NITRO", "CJ", "MAC", "F. CLINT", "A. MARCUS", "DONOBAN", "LEE"};
	
		// Must come after the allocation above: CalcularPuntuacionTotal adds onto the array's
		// existing values, which start at 0.
		CalcularPuntuacionTotal();
	
		// The championship count is only touched when the stored state is 2.
		if(PlayerPrefs.GetInt("Estado_Mundial",0) == 2){
		
			for (i=0; i < 16; i++){		
				// Sorting a copy keeps index 0 of ArrayPuntuacionesTotales as the local player's
				// total.
				ArrayPuntosTotales[i] = ArrayPuntuacionesTotales[i];
			}
		
			System.Array.Sort(ArrayPuntosTotales);
		
			// Sorting puts the highest total at index 15, so the title counts when the player's
			// total equals the top score, ties included.
			if(ArrayPuntosTotales[15] == ArrayPuntuacionesTotales[0]){		
				PlayerPrefs.SetInt("CampeonatosGanados",( PlayerPrefs.GetInt("CampeonatosGanados") + 1));
			}
		
		}
	
		// Sizes are taken from the screen once here and not recomputed later.
		EstablecerParametrosOnGUI();
		SituarBotones();
	
	}

	public virtual void Update () {

		// Only the first touch drives scrolling and button presses.
		if(Input.touchCount > 0)
		{
			Touch TOUCH = Input.touches[0];
	
			if(TOUCH.phase == TouchPhase.Began)
			{
				previousDelta = 0;
				scrollVelocity = 0;
			}
	
			else if(TOUCH.phase == TouchPhase.Stationary)
			{
				previousDelta = 0;
			}
	
			else if(TOUCH.phase == TouchPhase.Moved)
			{
				previousDelta = TOUCH.deltaPosition.x;
				// The table moves at twice the finger's speed: a 15 px drag shifts the offset by
				// 30.
				scrollPosition.x = scrollPosition.x + (TOUCH.deltaPosition.x * 2);
			}
	
			else if(TOUCH.phase == TouchPhase.Ended)
			{
				// Stores the release speed in pixels per second and the time of release.
				scrollVelocity = TOUCH.deltaPosition.x / TOUCH.deltaTime;
				timeTouchPhaseEnded = Time.time;
			}
	
			// The test runs every frame a finger is down, so sliding onto a button also marks it
			// pressed, and the flag stays set if the finger then leaves.
			if(ImagenBotonInicio.HitTest(Input.GetTouch(0).position)){
				float alpha = 0.7f;		
				Color newColor = ImagenBotonInicio.color;
				newColor.a = alpha;		
				ImagenBotonInicio.color =  newColor;
			
				BotonInicioPulsado = true;
			}
			else if(ImagenBotonContinuarMundial.HitTest(Input.GetTouch(0).position) && PlayerPrefs.GetInt("BotonContinuarMundialActivado",0) == 1){
				float alpha2 = 0.7f;
				Color newColor2 = ImagenBotonContinuarMundial.color;
				newColor2.a = alpha2;
				ImagenBotonContinuarMundial.color = newColor2;
				BotonContinuarMundialPulsado = true;
			}

		}

		// Home takes priority if both flags were set.
		if(Input.touchCount == 0 && BotonInicioPulsado){
			// Home plays the click, dims its button to 0.3 and loads the interstitial scene.
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
	
			float alpha3 = 0.3f;
			Color newColor3 = ImagenBotonInicio.color;
			newColor3.a = alpha3;
			ImagenBotonInicio.color = newColor3;
	
			Application.LoadLevel("ESCENA_INTERMEDIA_INTERSTICIAL");
	
		}else if(Input.touchCount == 0 && BotonContinuarMundialPulsado){
			// Shows the loading overlay and hides the more-games button before the race scene
			// loads.
			ScriptGUILoading.ActivarLoading();
			BotonMasJuegos.SetActive(false);
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			float alpha4 = 0.7f;
			Color newColor4 = ImagenBotonContinuarMundial.color;
			newColor4.a = alpha4;
			ImagenBotonContinuarMundial.color = newColor4;
	
			// Global mode string read after the race scene loads.
			VariablesGlobales.ModoJuego = "WORLD_CHAMPIONSHIP";
	
			Application.LoadLevel("ESCENA_INTERMEDIA_CARRERA");

		}

	}

	/// <summary>
	/// Adds each of the 18 circuit scores onto a player's running total and returns the same array,
	/// so a second call would double every total.
	/// </summary>
	public virtual int[] CalcularPuntuacionTotal () {

		for (int i=0; i < 16; i++){
			for(int q = 0; q < 18; q++)
			ArrayPuntuacionesTotales[i] = ArrayPuntuacionesTotales[i] + MatrizPuntuaciones[i,q];
		}
	
		return ArrayPuntuacionesTotales;
	
	}

	public virtual void EstablecerParametrosOnGUI () {

		// Screen.width is an int, so this is integer division: at 1280 px a column is 80 px. The
		// 21 columns (PILOT is two wide, then 18 circuits and TOTAL) take 1680 px, more than the
		// 1152 px scroll view, which is why the table scrolls sideways.
		AnchoFila = Screen.width / 16;

		// At 1280 px wide this gives font size 25, top margin 12 and right margin 6, all by
		// integer division.
		MiSkinTABLA.label.fontSize = Screen.width / 50;
		MiSkinTABLA.label.margin.top = Screen.width / 100;
		MiSkinTABLA.label.margin.right = Screen.width / 200;
		MiSkinTABLACABECERA.label.fontSize = Screen.width / 50;
		MiSkinTABLACABECERA.label.margin.right = Screen.width / 200;

	}

	public virtual void OnGUI () {

		// The table starts 5% from the left and 15% from the top and covers 90% by 50% of the
		// screen.
		GUILayout.BeginArea(new Rect(Screen.width*0.05f, Screen.height*0.15f, Screen.width*0.9f, Screen.height*0.5f));
		scrollPosition = GUILayout.BeginScrollView (scrollPosition,GUILayout.Width (Screen.width*0.9f),GUILayout.Height (Screen.height*0.5f));
		GUILayout.BeginHorizontal();

		// The header skin applies to the header row only; the body skin is set before the data
		// rows.
		GUI.skin = MiSkinTABLACABECERA;

		GUILayout.Label ("PILOT", GUILayout.Width(AnchoFila*2));
		GUILayout.Label ("AUS", GUILayout.Width(AnchoFila));
		GUILayout.Label ("MAL", GUILayout.Width(AnchoFila));
		GUILayout.Label ("CHI", GUILayout.Width(AnchoFila));
		GUILayout.Label ("BAH", GUILayout.Width(AnchoFila));
		GUILayout.Label ("ESP", GUILayout.Width(AnchoFila));
		GUILayout.Label ("MON", GUILayout.Width(AnchoFila));
		GUILayout.Label ("CAN", GUILayout.Width(AnchoFila));
		GUILayout.Label ("TUR", GUILayout.Width(AnchoFila));
		GUILayout.Label ("GBR", GUILayout.Width(AnchoFila));
		GUILayout.Label ("HUN", GUILayout.Width(AnchoFila));
		GUILayout.Label ("BEL", GUILayout.Width(AnchoFila));
		GUILayout.Label ("ITA", GUILayout.Width(AnchoFila));
		GUILayout.Label ("SIN", GUILayout.Width(AnchoFila));
		GUILayout.Label ("COR", GUILayout.Width(AnchoFila));
		GUILayout.Label ("IND", GUILayout.Width(AnchoFila));
		GUILayout.Label ("ABU", GUILayout.Width(AnchoFila));
		GUILayout.Label ("USA", GUILayout.Width(AnchoFila));
		GUILayout.Label ("BRA", GUILayout.Width(AnchoFila));
		GUILayout.Label ("TOTAL", GUILayout.Width(AnchoFila));

		GUILayout.EndHorizontal();

		GUI.skin = MiSkinTABLA;

		// Row Fila shows player Fila's name, 18 circuit scores and total, so ArrayPilotos needs at
		// least ten entries.
		for(int Fila = 0; Fila < 10; Fila ++)
		{
			GUILayout.BeginHorizontal();

				GUILayout.Label (ArrayPilotos[Fila], GUILayout.Width(AnchoFila*2));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,0]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,1]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,2]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,3]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,4]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,5]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,6]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,7]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,8]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,9]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,10]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,11]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,12]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,13]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,14]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,15]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,16]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + MatrizPuntuaciones[Fila,17]), GUILayout.Width(AnchoFila));
				GUILayout.Label (("" + ArrayPuntuacionesTotales[Fila]), GUILayout.Width(AnchoFila));
			
			GUILayout.EndHorizontal();
		
		}
	
		GUILayout.EndScrollView ();
		GUILayout.EndArea();

	}
	
	public virtual void SituarBotones () {
	
		// Fills the GUITexture fields that Update uses for hit-testing and fading.
		ImagenBotonContinuarMundial = (GUITexture)BotonContinuarMundial.GetComponent(typeof(GUITexture));
		ImagenBotonInicio = (GUITexture)BotonInicio.GetComponent(typeof(GUITexture));
	
		float alpha = 0.7f;		
		Color newColor = ImagenBotonInicio.color;
		newColor.a = alpha;		
		ImagenBotonInicio.color =  newColor;
	
		// Continue gets 0.7 alpha when enabled and is dimmed to 0.3 otherwise, while home always
		// starts at 0.7.
		if(PlayerPrefs.GetInt("BotonContinuarMundialActivado",0) == 1){

			float alpha2 = 0.7f;		
			Color newColor2 = ImagenBotonContinuarMundial.color;
			newColor2.a = alpha2;		
			ImagenBotonContinuarMundial.color =  newColor2;
		}
		else{

			float alpha3 = 0.3f;
			Color newColor3 = ImagenBotonContinuarMundial.color;
			newColor3.a = alpha3;
			ImagenBotonContinuarMundial.color =  newColor3;
		}
	
		//FONDO
		GUITexture Fondo2 = (GUITexture)Fondo.GetComponent(typeof(GUITexture));
	
		//BOTON CONTINUAR
		ImagenBotonContinuarMundial.transform.position = Vector3.zero;
		// With transform position and scale at zero, the texture's place and size come from
		// pixelInset alone. A z of 1 draws the buttons over the background at z 0.
		Vector3 posicionContinuar = ImagenBotonContinuarMundial.transform.position;
		posicionContinuar.z = 1f;
		ImagenBotonContinuarMundial.transform.position = posicionContinuar;
		ImagenBotonContinuarMundial.transform.localScale = Vector3.zero;
	
		// Width is a 2.2th of the screen and height an eighth of that width: at 1280 by 720, about
		// 582 by 73 px, at x 640 and y about 167.
		float XInicio = (Screen.width / 2.2f);
		Rect insetContinuar = ImagenBotonContinuarMundial.guiTexture.pixelInset;
		insetContinuar.width = XInicio;
		ImagenBotonContinuarMundial.guiTexture.pixelInset = insetContinuar;
	
		float YInicio = ImagenBotonContinuarMundial.guiTexture.pixelInset.width / 8;
		insetContinuar = ImagenBotonContinuarMundial.guiTexture.pixelInset;
		insetContinuar.height = YInicio;
		ImagenBotonContinuarMundial.guiTexture.pixelInset = insetContinuar;
	
		int posX = (Screen.width / 2);
		insetContinuar = ImagenBotonContinuarMundial.guiTexture.pixelInset;
		insetContinuar.x = posX;
		ImagenBotonContinuarMundial.guiTexture.pixelInset = insetContinuar;
	
		float posY = (Screen.height / 4.3f);
		insetContinuar = ImagenBotonContinuarMundial.guiTexture.pixelInset;
		insetContinuar.y = posY;
		ImagenBotonContinuarMundial.guiTexture.pixelInset = insetContinuar;
	
		//BOTON INICIO
		ImagenBotonInicio.transform.position = Vector3.zero;
		Vector3 posicionInicio = ImagenBotonInicio.transform.position;
		posicionInicio.z = 1f;
		ImagenBotonInicio.transform.position = posicionInicio;
		ImagenBotonInicio.transform.localScale = Vector3.zero;
	
		float XInicioBtIni = (Screen.width / 2.2f);
		Rect insetInicio = ImagenBotonInicio.guiTexture.pixelInset;
		insetInicio.width = XInicioBtIni;
		ImagenBotonInicio.guiTexture.pixelInset = insetInicio;
	
		float YInicioBtIni = ImagenBotonInicio.guiTexture.pixelInset.width / 8;
		insetInicio = ImagenBotonInicio.guiTexture.pixelInset;
		insetInicio.height = YInicioBtIni;
		ImagenBotonInicio.guiTexture.pixelInset = insetInicio;
	
		// Home has the same size and height as continue but sits at x 51 for a 1280 px screen
		// (integer division), to the left of it.
		int posXBtIni = (Screen.width / 25);
		insetInicio = ImagenBotonInicio.guiTexture.pixelInset;
		insetInicio.x = posXBtIni;
		ImagenBotonInicio.guiTexture.pixelInset = insetInicio;
	
		float posYBtIni = (Screen.height / 4.3f);
		insetInicio = ImagenBotonInicio.guiTexture.pixelInset;
		insetInicio.y = posYBtIni;
		ImagenBotonInicio.guiTexture.pixelInset = insetInicio;
	
		//FONDO PORTADA
		Fondo2.transform.position = Vector3.zero;
		Vector3 posicionFondo = Fondo2.transform.position;
		posicionFondo.z = 0f;
		Fondo2.transform.position = posicionFondo;
		Fondo2.transform.localScale = Vector3.zero;
	
		// The background spans the full width and is 1/1.2 of the height tall, from y at one
		// sixth: 600 px tall starting at 120 on a 720 px screen.
		float XInicioFondo = Screen.width;
		Rect insetFondo = Fondo2.guiTexture.pixelInset;
		insetFondo.width = XInicioFondo;
		Fondo2.guiTexture.pixelInset = insetFondo;
	
		float YInicioFondo = (Screen.height / 1.2f);
		insetFondo = Fondo2.guiTexture.pixelInset;
		insetFondo.height = YInicioFondo;
		Fondo2.guiTexture.pixelInset = insetFondo;
	
		int posXFondo = 0;
		insetFondo = Fondo2.guiTexture.pixelInset;
		insetFondo.x = posXFondo;
		Fondo2.guiTexture.pixelInset = insetFondo;
	
		int posYFondo = Screen.height / 6;
		insetFondo = Fondo2.guiTexture.pixelInset;
		insetFondo.y = posYFondo;
		Fondo2.guiTexture.pixelInset = insetFondo;
	
	}
}
