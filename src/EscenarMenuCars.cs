/*
 * Runs the car picker: five car models and five matching info panels are shown one pair at a time,
 * and the index Contador picks the active pair. Awake fills the two parallel arrays and calls
 * SituarBotones, which caches and sizes the three GUITexture buttons before Update hit-tests them.
 * Update marks a button as pressed when a touch begins on it, and acts only once every finger is
 * lifted. The arrows step Contador with wraparound, and Continue stores the choice and moves on
 * according to VariablesGlobales.ModoJuego. A pressed button dims to alpha 0.2; idle arrows sit at
 * 0.6 and Continue at 1.0.
 */
using UnityEngine;

public class EscenarMenuCars : MonoBehaviour 
{
	/// <summary>
	/// One info panel per car; the order must match the model fields, since both arrays are indexed
	/// by Contador.
	/// </summary>
	public GameObject MenuGUI_FR; 
	public GameObject MenuGUI_RN;
	public GameObject MenuGUI_MC;
	public GameObject MenuGUI_LR;
	public GameObject MenuGUI_RB;
	
	public GameObject Modelo_FR;
	public GameObject Modelo_RN;
	public GameObject Modelo_MC;
	public GameObject Modelo_LR;
	public GameObject Modelo_RB;
	
	public GameObject BotonContinuarFlecha;
	public GameObject BotonFlechaIzquierda;
	public GameObject BotonFlechaDerecha;
	
	/// <summary>
	/// Parallel arrays filled in Awake in the order FR, RN, MC, LR, RB; index i in both refers to
	/// the same car.
	/// </summary>
	GameObject[] ArrayMenuCars = new GameObject[5];
	GameObject[] ArrayModelosCars = new GameObject[5];
	
	GUITexture ImagenBotonContinuarFlecha;
	GUITexture ImagenBotonFlechaIzquierda;
	GUITexture ImagenBotonFlechaDerecha;

	/// <summary>
	/// Set when a touch begins on the button and read once no touches remain.
	/// </summary>
	bool BotonContinuarPulsado = false;
	bool BotonFlechaIzquierdaPulsado = false;
	bool BotonFlechaDerechaPulsado = false;
	
	/// <summary>
	/// Index of the selected car, 0 to 4, kept in range by the wraparound in Update.
	/// </summary>
	int Contador = 0;
	
	bool CambioGUI = false;
	
	AudioSource EfectoSonidoBoton;
	GUILoading ScriptGUILoading;
	
	public virtual void Awake () 
	{
		// Only car 0 starts visible, matching the starting Contador of 0.
		Modelo_FR.SetActive(true);
		Modelo_RN.SetActive(false);
		Modelo_MC.SetActive(false);
		Modelo_LR.SetActive(false);
		Modelo_RB.SetActive(false);
		
		ArrayModelosCars[0] = Modelo_FR;
		ArrayModelosCars[1] = Modelo_RN;
		ArrayModelosCars[2] = Modelo_MC;
		ArrayModelosCars[3] = Modelo_LR;
		ArrayModelosCars[4] = Modelo_RB;
		
		MenuGUI_FR.SetActive(true);
		MenuGUI_RN.SetActive(false);
		MenuGUI_MC.SetActive(false);
		MenuGUI_LR.SetActive(false);
		MenuGUI_RB.SetActive(false);

		ArrayMenuCars[0] = MenuGUI_FR;
		ArrayMenuCars[1] = MenuGUI_RN;
		ArrayMenuCars[2] = MenuGUI_MC;
		ArrayMenuCars[3] = MenuGUI_LR;
		ArrayMenuCars[4] = MenuGUI_RB;

		// Must run before Update, because it fills the GUITexture fields that Update hit-tests.
		SituarBotones();
		
		// Both components are looked up on this same object and used later for the click sound and
		// the loading screen.
		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
		ScriptGUILoading = (GUILoading)GetComponent(typeof(GUILoading));
	}
	
	public virtual void Start () 
	{
		// Restores normal game speed and full volume, whatever an earlier scene left set.
		Time.timeScale = 1;
		AudioListener.volume = 1;
	}
	
	public virtual void Update ()
	{
		// Only touches in their Began phase register, so a finger dragged onto a button does not
		// press it.
		for(int indice = 0; indice < Input.touchCount; indice++)
		{
			if(Input.GetTouch(indice).phase == TouchPhase.Began)
			{
				
				// Checks run in the order Continue, left, right, so one touch presses at most one
				// button.
				if(ImagenBotonContinuarFlecha.HitTest(Input.GetTouch(indice).position))
				{
					BotonContinuarPulsado = true;
					
					ImagenBotonContinuarFlecha.color = new Color (ImagenBotonContinuarFlecha.color.r, ImagenBotonContinuarFlecha.color.g,
					                                              ImagenBotonContinuarFlecha.color.b, 0.2f);
	            }
				else if(ImagenBotonFlechaIzquierda.HitTest(Input.GetTouch(indice).position))
				{
					BotonFlechaIzquierdaPulsado = true;
					
					ImagenBotonFlechaIzquierda.color = new Color (ImagenBotonFlechaIzquierda.color.r, ImagenBotonFlechaIzquierda.color.g,
					                                              ImagenBotonFlechaIzquierda.color.b, 0.2f);
				}
				else if(ImagenBotonFlechaDerecha.HitTest(Input.GetTouch(indice).position))
				{
					BotonFlechaDerechaPulsado = true;
					
					ImagenBotonFlechaDerecha.color = new Color (ImagenBotonFlechaDerecha.color.r, ImagenBotonFlechaDerecha.color.g,
					                                            ImagenBotonFlechaDerecha.color.b, 0.2f);
					
				}
            }
        }
		
		// A press takes effect only after every finger is up. Continue is checked first, so when
		// it and an arrow were both pressed, the arrow waits.
		if(Input.touchCount == 0 && BotonContinuarPulsado)
		{
			// Quick-lap mode keeps the choice only in VariablesGlobales and opens the circuit
			// menu.
			if(VariablesGlobales.ModoJuego == "VUELTA_RAPIDA")
			{
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
				
				ImagenBotonContinuarFlecha.color = new Color (ImagenBotonContinuarFlecha.color.r, ImagenBotonContinuarFlecha.color.g,
				                                              ImagenBotonContinuarFlecha.color.b, 1.0f);
				
				VariablesGlobales.ModeloCocheVueltaRapida = Contador;
				
				Application.LoadLevel("MENU_CIRCUITOS");
			}
			else if(VariablesGlobales.ModoJuego == "WORLD_CHAMPIONSHIP")
			{
				// Championship mode shows the loading screen and saves the choice to PlayerPrefs,
				// where ConfiguradorPartida reads it in Awake. It then lets VariablesGlobales load
				// the next circuit.
				ScriptGUILoading.ActivarLoading();
				
				EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
				
				ImagenBotonContinuarFlecha.color = new Color (ImagenBotonContinuarFlecha.color.r, ImagenBotonContinuarFlecha.color.g,
				                                              ImagenBotonContinuarFlecha.color.b, 1.0f);
				
				PlayerPrefs.SetInt("ModeloCocheMundial", Contador);
				VariablesGlobales.GestionarCargaSiguienteCircuitoMundial();
			}
        }
		else if(Input.touchCount == 0 && BotonFlechaIzquierdaPulsado)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
			
			// Clearing the flag makes one press move exactly one step.
			BotonFlechaIzquierdaPulsado = false;
			
			ImagenBotonFlechaIzquierda.color = new Color (ImagenBotonFlechaIzquierda.color.r, ImagenBotonFlechaIzquierda.color.g,
			                                              ImagenBotonFlechaIzquierda.color.b, 0.6f);
			
			// Stepping left from 0 wraps to 4; otherwise the index drops by one. The old pair is
			// hidden before the index changes, so exactly one car and one panel stay active.
			if(Contador == 0)
			{
				ArrayMenuCars[Contador].SetActive(false);
				ArrayModelosCars[Contador].SetActive(false);
				Contador = 4;
				ArrayMenuCars[Contador].SetActive(true);
				ArrayModelosCars[Contador].SetActive(true);
			}
            else
			{
				ArrayMenuCars[Contador].SetActive(false);
				ArrayModelosCars[Contador].SetActive(false);
				Contador = Contador - 1;
				ArrayMenuCars[Contador].SetActive(true);
				ArrayModelosCars[Contador].SetActive(true);
			}
		}
        else if(Input.touchCount == 0 && BotonFlechaDerechaPulsado)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
			
			BotonFlechaDerechaPulsado = false;
			
			ImagenBotonFlechaDerecha.color = new Color (ImagenBotonFlechaDerecha.color.r, ImagenBotonFlechaDerecha.color.g,
			                                            ImagenBotonFlechaDerecha.color.b, 0.6f);
			
			// Stepping right from 4 wraps to 0; for example 2 becomes 3 and 4 becomes 0.
			if(Contador == 4)
			{
				ArrayMenuCars[Contador].SetActive(false);
				ArrayModelosCars[Contador].SetActive(false);
				Contador = 0;
				ArrayMenuCars[Contador].SetActive(true);
				ArrayModelosCars[Contador].SetActive(true);
			}
            else
			{
				ArrayMenuCars[Contador].SetActive(false);
				ArrayModelosCars[Contador].SetActive(false);
				Contador = Contador + 1;
				ArrayMenuCars[Contador].SetActive(true);
				ArrayModelosCars[Contador].SetActive(true);
			}
		}
    }
	
	/// <summary>
	/// Caches the three GUITexture components, sets their idle alphas and lays them out in pixels
	/// derived from the screen size at call time, which also fixes their HitTest tap areas.
	/// </summary>
	public virtual void SituarBotones ()
	{
		ImagenBotonContinuarFlecha = (GUITexture)BotonContinuarFlecha.GetComponent(typeof(GUITexture));
		ImagenBotonFlechaIzquierda = (GUITexture)BotonFlechaIzquierda.GetComponent(typeof(GUITexture));
		ImagenBotonFlechaDerecha = (GUITexture)BotonFlechaDerecha.GetComponent(typeof(GUITexture));
		
		ImagenBotonContinuarFlecha.color = new Color (ImagenBotonContinuarFlecha.color.r, ImagenBotonContinuarFlecha.color.g,
		                                              ImagenBotonContinuarFlecha.color.b, 1.0f);
		
		ImagenBotonFlechaDerecha.color = new Color (ImagenBotonFlechaDerecha.color.r, ImagenBotonFlechaDerecha.color.g, 
		                                            ImagenBotonFlechaDerecha.color.b, 0.6f);
		
		ImagenBotonFlechaIzquierda.color = new Color (ImagenBotonFlechaIzquierda.color.r, ImagenBotonFlechaIzquierda.color.g,
		                                              ImagenBotonFlechaIzquierda.color.b, 0.6f);
		
		//CONTINUAR FLECHA
		ImagenBotonContinuarFlecha.transform.position = Vector3.zero;
		// With position and scale at zero, the GUITexture is placed by pixelInset alone, in screen
		// pixels from the bottom-left.
		ImagenBotonContinuarFlecha.transform.localScale = Vector3.zero;
		
		// The four assignments must stay in this order: width from the screen width, height copied
		// from the width to make a square, x from that width, then y. On a 1280x720 screen: width
		// is 1280/10 = 128 by integer division, height is 128, x = 1280 - 128 - 20 = 1132, and y =
		// 720/6 = 120.
		ImagenBotonContinuarFlecha.guiTexture.pixelInset = new Rect (ImagenBotonContinuarFlecha.guiTexture.pixelInset.x,
		                                                             ImagenBotonContinuarFlecha.guiTexture.pixelInset.y, Screen.width / 10,
		                                                             ImagenBotonContinuarFlecha.guiTexture.pixelInset.height);

		ImagenBotonContinuarFlecha.guiTexture.pixelInset = new Rect (ImagenBotonContinuarFlecha.guiTexture.pixelInset.x,
		                                                             ImagenBotonContinuarFlecha.guiTexture.pixelInset.y, ImagenBotonContinuarFlecha.guiTexture.pixelInset.width, 
		                                                             ImagenBotonContinuarFlecha.guiTexture.pixelInset.width);

		ImagenBotonContinuarFlecha.guiTexture.pixelInset = new Rect (Screen.width - ImagenBotonContinuarFlecha.guiTexture.pixelInset.width - 20, 
		                                                             ImagenBotonContinuarFlecha.guiTexture.pixelInset.y, ImagenBotonContinuarFlecha.guiTexture.pixelInset.width, 
		                                                             ImagenBotonContinuarFlecha.guiTexture.pixelInset.height);

        ImagenBotonContinuarFlecha.guiTexture.pixelInset = new Rect (ImagenBotonContinuarFlecha.guiTexture.pixelInset.x, 
                                                                     Screen.height / 6 ,
                                                                     ImagenBotonContinuarFlecha.guiTexture.pixelInset.width, 
                                                                     ImagenBotonContinuarFlecha.guiTexture.pixelInset.height);	
		
		//BOTON FLECHA DERECHA
		ImagenBotonFlechaDerecha.transform.position = Vector3.zero;
		ImagenBotonFlechaDerecha.transform.localScale = Vector3.zero;
		
		// The arrows use Screen.width / 15 with integer division, so on a 1280-wide screen they
		// are 85 pixels square.
		ImagenBotonFlechaDerecha.guiTexture.pixelInset = new Rect (ImagenBotonFlechaDerecha.guiTexture.pixelInset.x,
		                                                           ImagenBotonFlechaDerecha.guiTexture.pixelInset.y, Screen.width / 15,
		                                                           ImagenBotonFlechaDerecha.guiTexture.pixelInset.height);
		
		ImagenBotonFlechaDerecha.guiTexture.pixelInset = new Rect (ImagenBotonFlechaDerecha.guiTexture.pixelInset.x,
		                                                           ImagenBotonFlechaDerecha.guiTexture.pixelInset.y, ImagenBotonFlechaDerecha.guiTexture.pixelInset.width, 
		                                                           ImagenBotonFlechaDerecha.guiTexture.pixelInset.width);
		
		// Puts the arrow's right edge at 84% of the screen width: 1280*0.84 - 85 = 990.2 on a
		// 1280-wide screen.
		ImagenBotonFlechaDerecha.guiTexture.pixelInset = new Rect (Screen.width*0.84f - ImagenBotonFlechaDerecha.guiTexture.pixelInset.width, 
		                                                           ImagenBotonFlechaDerecha.guiTexture.pixelInset.y, ImagenBotonFlechaDerecha.guiTexture.pixelInset.width, 
		                                                           ImagenBotonFlechaDerecha.guiTexture.pixelInset.height);
		
        // Same y as Continue, so all three buttons share a bottom edge a sixth of the way up the
        // screen.
        ImagenBotonFlechaDerecha.guiTexture.pixelInset = new Rect (ImagenBotonFlechaDerecha.guiTexture.pixelInset.x, Screen.height / 6,
                                                                   ImagenBotonFlechaDerecha.guiTexture.pixelInset.width, 
                                                                   ImagenBotonFlechaDerecha.guiTexture.pixelInset.height);
		
		//BOTON FLECHA IZQUIERDA 
		ImagenBotonFlechaIzquierda.transform.position = Vector3.zero;
		ImagenBotonFlechaIzquierda.transform.localScale = Vector3.zero;
		
		ImagenBotonFlechaIzquierda.guiTexture.pixelInset = new Rect (ImagenBotonFlechaIzquierda.guiTexture.pixelInset.x,
		                                                             ImagenBotonFlechaIzquierda.guiTexture.pixelInset.y, Screen.width / 15,
		                                                             ImagenBotonFlechaIzquierda.guiTexture.pixelInset.height);
		
		ImagenBotonFlechaIzquierda.guiTexture.pixelInset = new Rect (ImagenBotonFlechaIzquierda.guiTexture.pixelInset.x,
		                                                             ImagenBotonFlechaIzquierda.guiTexture.pixelInset.y, ImagenBotonFlechaIzquierda.guiTexture.pixelInset.width, 
		                                                             ImagenBotonFlechaIzquierda.guiTexture.pixelInset.width);
		
		// Puts the arrow's right edge at width/4.3, about 23% across: 1280/4.3 - 85 ≈ 212.7 on a
		// 1280-wide screen.
		ImagenBotonFlechaIzquierda.guiTexture.pixelInset = new Rect (Screen.width/4.3f - ImagenBotonFlechaIzquierda.guiTexture.pixelInset.width, 
		                                                             ImagenBotonFlechaIzquierda.guiTexture.pixelInset.y, ImagenBotonFlechaIzquierda.guiTexture.pixelInset.width, 
		                                                             ImagenBotonFlechaIzquierda.guiTexture.pixelInset.height);
		
        ImagenBotonFlechaIzquierda.guiTexture.pixelInset = new Rect (ImagenBotonFlechaIzquierda.guiTexture.pixelInset.x, Screen.height / 6,
                                                                     ImagenBotonFlechaIzquierda.guiTexture.pixelInset.width,
                                                                     ImagenBotonFlechaIzquierda.guiTexture.pixelInset.height);
	}
}
