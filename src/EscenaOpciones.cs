/*
 * Runs an options menu screen built from three touch buttons and a background, all Unity
 * GUITexture objects. On Awake it lays them out from the current screen size and fetches the
 * button sound. Update then hit-tests each new touch against the buttons, dims the one touched and
 * records it. Once every finger is lifted, it plays the sound and loads the scene for the recorded
 * button. The layout step must run first because it fills the texture fields that Update tests.
 */
using UnityEngine;

[System.Serializable]
public class EscenaOpciones : MonoBehaviour
{
	/// <summary>
	/// Each flag is set when a touch begins over the matching button and is never cleared here, so
	/// it stays set until the scene it triggers replaces this one.
	/// </summary>
	private bool
		BotonMainMenuPulsado;
	
	private bool
		BotonControlSettingsPulsado;

	private bool
		BotonOptionsRacingPulsado;

	public GameObject
		BotonMainMenu;

	public GameObject
		BotonControlSettings;

	public GameObject
		BotonOptionsRacing;

	private GUITexture
		ImagenBotonMainMenu;

	private GUITexture
		ImagenBotonControlSettings;

	private	GUITexture
		ImagenBotonOptionsRacing;

	public GameObject
		Fondo;

	/**********************************************/

	private AudioSource
		EfectoSonidoBoton;


	public virtual void Awake ()
	{
		// Layout comes first because it also fetches the GUITexture components that Update
		// hit-tests every frame.
		SituarBotones();
		
		// Expects an AudioSource with a clip on this same object; that clip is played when any
		// button is released.
		EfectoSonidoBoton = (AudioSource) GetComponent(typeof(AudioSource));
	}
	
	public virtual void Update () 
	{
		for (int i = 0; i < Input.touchCount; i++) 
		{
			// Only a touch's first frame counts, so a finger sliding onto a button does not press
			// it.
			if(Input.GetTouch(i).phase == TouchPhase.Began)
			{
				// The else-if chain lets one touch mark at most one button, and the main menu
				// button is tested first where rectangles overlap.
				if( ImagenBotonMainMenu.HitTest( Input.GetTouch(i).position ) )
				{
					// Dims the pressed button from the 0.7 alpha set in SituarBotones down to 0.5
					// as press feedback; Color is a struct, so it is copied, changed and written
					// back.
					float vOpacidad = 0.5f;
					Color auxiliarColor = ImagenBotonMainMenu.color;
					auxiliarColor.a = vOpacidad;
					ImagenBotonMainMenu.color = auxiliarColor;
					
					BotonMainMenuPulsado = true;
				}

				else if( ImagenBotonControlSettings.HitTest( Input.GetTouch(i).position ) )
				{
					float vOpacidad = 0.5f;
					Color auxiliarColor = ImagenBotonControlSettings.color;
					auxiliarColor.a = vOpacidad;
					ImagenBotonControlSettings.color = auxiliarColor;
					
					BotonControlSettingsPulsado = true;
				}

				else if( ImagenBotonOptionsRacing.HitTest( Input.GetTouch(i).position ) )
				{
					float vOpacidad = 0.5f;
					Color auxiliarColor = ImagenBotonOptionsRacing.color;
					auxiliarColor.a = vOpacidad;
					ImagenBotonOptionsRacing.color = auxiliarColor;
					
					BotonOptionsRacingPulsado = true;
				}
			}
		}
		
		// The scene loads on the first frame with no touches at all, wherever the finger was
		// lifted; if several flags are set, the main menu wins, then control settings, then
		// racing.
		if(Input.touchCount == 0 && BotonMainMenuPulsado)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
			Application.LoadLevel ("MENU_PRINCIPAL");
		}

		else if(Input.touchCount == 0 && BotonControlSettingsPulsado)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
			Application.LoadLevel ("MENU_OPTIONS_CONTROL_SETTINGS");
		}

		else if(Input.touchCount == 0 && BotonOptionsRacingPulsado)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip,1);
			Application.LoadLevel ("MENU_OPTIONS_RACING");
		}
	}

	public virtual void SituarBotones()
	{
		ImagenBotonMainMenu = (GUITexture) BotonMainMenu.GetComponent (typeof(GUITexture));
		ImagenBotonControlSettings = (GUITexture) BotonControlSettings.GetComponent (typeof(GUITexture));
		ImagenBotonOptionsRacing = (GUITexture) BotonOptionsRacing.GetComponent (typeof(GUITexture));
		
		GUITexture vFondo = (GUITexture) Fondo.GetComponent (typeof(GUITexture));
		// Sets the vertical unit: on a 720-pixel-high screen vDuplicador is 720 / 6.5 ≈ 110.8,
		// putting button bottoms at y ≈ 166, 288 and 510 pixels from the bottom edge, so the main
		// menu button sits lowest.
		const float  vEspAltura = 6.5f;
		
		float vDuplicador = Screen.height / vEspAltura;
		
		//BOTON 1.

		float transparencia;
		transparencia = 0.7f;
		var col = ImagenBotonMainMenu.color;
		col.a = transparencia;
		ImagenBotonMainMenu.color = col;

		float transparencia2;
		transparencia2 = 0.7f;
		var col2 = ImagenBotonControlSettings.color;
		col2.a = transparencia2;
		ImagenBotonControlSettings.color = col2;

		float transparencia3;
		transparencia3 = 0.7f;
		var col3 = ImagenBotonOptionsRacing.color;
		col3.a = transparencia3;
		ImagenBotonOptionsRacing.color = col3;


		// Zero position and scale leave pixelInset alone to set the on-screen rectangle; z = 1
		// draws the buttons in front of the background at z = 0.
		ImagenBotonMainMenu.transform.position = Vector3.zero;
		const int Profundidad = 1;
		Vector3 auxiliarVector = ImagenBotonMainMenu.transform.position;
		auxiliarVector.z = Profundidad;
		ImagenBotonMainMenu.transform.position = auxiliarVector;
		
		ImagenBotonMainMenu.transform.localScale = Vector3.zero;
		float auxiliar = Screen.width / 2.2f;
		// Rect is a struct, so each inset field is changed on a copy and then written back.
		Rect InsetBoton = ImagenBotonMainMenu.guiTexture.pixelInset;
		InsetBoton.width = auxiliar;
		ImagenBotonMainMenu.guiTexture.pixelInset = InsetBoton;
		
		// Width must be written before this line because the height is read back from it: at 1280
		// pixels wide, the width is ≈ 581.8 and the height ≈ 72.7.
		auxiliar = ImagenBotonMainMenu.guiTexture.pixelInset.width / 8;
		InsetBoton = ImagenBotonMainMenu.guiTexture.pixelInset;
		InsetBoton.height = auxiliar;
		ImagenBotonMainMenu.guiTexture.pixelInset = InsetBoton;
		
		// Centers the button horizontally, e.g. 640 - 290.9 ≈ 349.1 at 1280 wide; Screen.width / 2
		// is integer division, so an odd width drops half a pixel.
		auxiliar = Screen.width / 2 - ImagenBotonMainMenu.guiTexture.pixelInset.width / 2;
		InsetBoton = ImagenBotonMainMenu.guiTexture.pixelInset;
		InsetBoton.x = auxiliar;
		ImagenBotonMainMenu.guiTexture.pixelInset = InsetBoton;
		
		auxiliar = vDuplicador * 1.5f;
		InsetBoton = ImagenBotonMainMenu.guiTexture.pixelInset;
		InsetBoton.y = auxiliar;
		ImagenBotonMainMenu.guiTexture.pixelInset = InsetBoton;
		
		//BOTON 2.
		
		ImagenBotonControlSettings.transform.position = Vector3.zero;
		const int Profundidad2 = 1;
		Vector3 auxiliarVector2 = ImagenBotonControlSettings.transform.position;
		auxiliarVector2.z = Profundidad2;
		ImagenBotonControlSettings.transform.position = auxiliarVector2;
		
		ImagenBotonControlSettings.transform.localScale = Vector3.zero;
		float auxiliar2 = Screen.width / 2.2f;
		Rect InsetBoton2 = ImagenBotonControlSettings.guiTexture.pixelInset;
		InsetBoton2.width = auxiliar2;
		ImagenBotonControlSettings.guiTexture.pixelInset = InsetBoton2;
		
		auxiliar2 = ImagenBotonControlSettings.guiTexture.pixelInset.width / 8;
		InsetBoton2 = ImagenBotonControlSettings.guiTexture.pixelInset;
		InsetBoton2.height = auxiliar2;
		ImagenBotonControlSettings.guiTexture.pixelInset = InsetBoton2;
		
		auxiliar2 = Screen.width / 2 - ImagenBotonControlSettings.guiTexture.pixelInset.width / 2;
		InsetBoton2 = ImagenBotonControlSettings.guiTexture.pixelInset;
		InsetBoton2.x = auxiliar2;
		ImagenBotonControlSettings.guiTexture.pixelInset = InsetBoton2;
		
		// This vertical factor, 2.6 here against 1.5 and 4.6 for the other buttons, is the only
		// part of the layout that differs between them.
		auxiliar2 = vDuplicador * 2.6f;
		InsetBoton2 = ImagenBotonControlSettings.guiTexture.pixelInset;
		InsetBoton2.y = auxiliar2;
		ImagenBotonControlSettings.guiTexture.pixelInset = InsetBoton2;

		//BOTON 3.
		
		ImagenBotonOptionsRacing.transform.position = Vector3.zero;
		const int Profundidad3 = 1;
		Vector3 auxiliarVector3= ImagenBotonOptionsRacing.transform.position;
		auxiliarVector3.z = Profundidad3;
		ImagenBotonOptionsRacing.transform.position = auxiliarVector3;
		
		ImagenBotonOptionsRacing.transform.localScale = Vector3.zero;
		float auxiliar3 = Screen.width / 2.2f;
		Rect InsetBoton3 = ImagenBotonOptionsRacing.guiTexture.pixelInset;
		InsetBoton3.width = auxiliar3;
		ImagenBotonOptionsRacing.guiTexture.pixelInset = InsetBoton3;
		
		auxiliar3 = ImagenBotonOptionsRacing.guiTexture.pixelInset.width / 8;
		InsetBoton3 = ImagenBotonOptionsRacing.guiTexture.pixelInset;
		InsetBoton3.height = auxiliar3;
		ImagenBotonOptionsRacing.guiTexture.pixelInset = InsetBoton3;
		
		auxiliar3 = Screen.width / 2 - ImagenBotonOptionsRacing.guiTexture.pixelInset.width / 2;
		InsetBoton3 = ImagenBotonOptionsRacing.guiTexture.pixelInset;
		InsetBoton3.x = auxiliar3;
		ImagenBotonOptionsRacing.guiTexture.pixelInset = InsetBoton3;
		
		auxiliar3 = vDuplicador * 4.6f;
		InsetBoton3 = ImagenBotonOptionsRacing.guiTexture.pixelInset;
		InsetBoton3.y = auxiliar3;
		ImagenBotonOptionsRacing.guiTexture.pixelInset = InsetBoton3;
		
		//FONDO.
		
		vFondo.transform.position = Vector3.zero;
		const int Profundidad4 = 0;
		Vector3 auxiliarVector4 = vFondo.transform.position;
		auxiliarVector4.z = Profundidad4;
		vFondo.transform.position = auxiliarVector4;

		vFondo.transform.localScale = Vector3.zero;
		
		int cAncho = Screen.width;
		Rect InsetFondoAncho = vFondo.guiTexture.pixelInset;
		InsetFondoAncho.width = cAncho;
		vFondo.guiTexture.pixelInset = InsetFondoAncho;
		
		// The background spans the full width and 5/6 of the height, and because it starts at
		// Screen.height / 6 (integer division) it reaches the top edge: at 720 high it is 600
		// pixels tall from y = 120.
		float cAltura = Screen.height / 1.2f;
		Rect InsetFondoAltura = vFondo.guiTexture.pixelInset;
		InsetFondoAltura.height= cAltura;
		vFondo.guiTexture.pixelInset = InsetFondoAltura;
		
		int auxiliarX = 0;
		Rect InsetFondoX = vFondo.guiTexture.pixelInset;
		InsetFondoX.x = auxiliarX;
		vFondo.guiTexture.pixelInset = InsetFondoX;
		
		int auxiliarY = Screen.height / 6;
		Rect InsetFondoY = vFondo.guiTexture.pixelInset;
		InsetFondoY.y = auxiliarY;
		vFondo.guiTexture.pixelInset = InsetFondoY;
	}
}
