/*
 * Shows a scrollable leaderboard for one circuit. Start launches a coroutine that posts the
 * circuit name to a web script and splits the reply into flat triples of name, time and truck
 * model, which OnGUI draws every frame as numbered table rows. Awake first sizes the fonts and
 * places the background and menu button from the screen size. Update scrolls the table with the
 * first touch and, after the button is touched and all fingers lift, plays a click and loads the
 * main menu. NumeroScores stays zero until the reply arrives, so only the header shows before
 * then.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class EscenaListadoTiempos : MonoBehaviour 
{
	
	public GUISkin MiSkinTABLA;
	public GUISkin MiSkinTABLACABECERA;
	public GUISkin MiSkinTABLAVACIA;
	
	/// <summary>
	/// Awake reads the screen size when the scene loads. A later resize or rotation does not
	/// update these values.
	/// </summary>
	private int AnchoPantalla;
	private float AnchoFila;
	private int selected = -1;
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	private float previousDelta;
	private float inertiaDuration = 0.5F;
	public Vector2 scrollPosition;
	
    	
	private float MargenY;
	private float MargenX;
	private float AnchoCarta;
	private float AltoCarta;
	
		
	private string[] received_data;
	private int NumeroScores;
	
	public GUITexture ImagenBotonMenuPrincipal;
	private bool BotonMenuPrincipalPulsado;
	
	public GUITexture ImagenFondo;
	private AudioSource EfectoSonidoBoton;
	
	public virtual void Awake()
	{
		AnchoPantalla = Screen.width;
		// Integer division, so a 1024-pixel screen gives 204; the four data columns plus a
		// 0.3-width spacer take 4.3 of these widths.
		AnchoFila = Screen.width / 5;
		
		SituarBotones();
		
  		// One fiftieth of the width, truncated: 1024 pixels gives size 20.
  		MiSkinTABLA.label.fontSize = Screen.width / 50;
		MiSkinTABLACABECERA.label.fontSize = Screen.width / 50;
		MiSkinTABLAVACIA.label.fontSize = Screen.width / 50;
		// The click sound comes from an AudioSource on this same GameObject.
		EfectoSonidoBoton = (AudioSource)GetComponent( typeof (AudioSource));
	}
	
	public virtual void Start()
	{
 		MargenY = Screen.height / 12;
		MargenX = Screen.width / 20;
		AnchoCarta = Screen.width / 5;
		AltoCarta = AnchoCarta * 1.9F;
		// The request runs over several frames, so OnGUI draws the empty table until the coroutine
		// finishes.
		StartCoroutine(show_highscore(VariablesGlobales.CircuitoRanking) );
	}
	
	public virtual void Update()
	{
		
		if (Input.touchCount > 0)
		{
			var touch = Input.touches[0];
			if ( touch.phase == TouchPhase.Began ) 
			{
			    // A new touch clears the drag values left by the previous gesture.
			    previousDelta = 0;
			    scrollVelocity = 0;
			}
			else if ( touch.phase == TouchPhase.Canceled )
			{
				previousDelta = 0;
			}
			else if ( touch.phase == TouchPhase.Moved )
			{
            	previousDelta = touch.deltaPosition.y;
				// Screen y grows upward, so moving the finger up raises scrollPosition.y and
				// reveals lower rows.
				scrollPosition.y += touch.deltaPosition.y;
			}
            else if ( touch.phase == TouchPhase.Ended )
			{
			    // Pixels per second: a last move of 12 pixels over 0.02 seconds gives 600.
			    scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
                timeTouchPhaseEnded = Time.time;
			}
			
			
			// Only the first touch is tested. The flag is not cleared here, so lifting the finger
			// anywhere afterwards still counts as a press.
			if( ImagenBotonMenuPrincipal.HitTest(Input.GetTouch(0).position) )
			{
				Color  c = ImagenBotonMenuPrincipal.color;
				c.a = 0.5F;
				ImagenBotonMenuPrincipal.color = c;
				BotonMenuPrincipalPulsado = true;
			}
		}
		
		// Runs on the first frame with no fingers down after the button was marked pressed.
		if(Input.touchCount == 0 && BotonMenuPrincipalPulsado == true)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			
			Color  c = ImagenBotonMenuPrincipal.color;
			c.a = 0.7F;
			ImagenBotonMenuPrincipal.color = c;
			Application.LoadLevel("MENU_PRINCIPAL");
		}
	}
	
	public virtual void OnGUI()
	{
		
		
		// Pushes the table about one sixth of the screen height down.
		GUILayout.Space(Screen.height / 6.3F);
	
		// The view is 45% of the screen tall, and rows beyond that are reached by scrolling.
		scrollPosition = GUILayout.BeginScrollView(scrollPosition, GUILayout.Width(Screen.width), GUILayout.Height(Screen.height * 0.45F));
		GUILayout.BeginHorizontal();
		GUI.skin =MiSkinTABLAVACIA;
  		GUILayout.Label(string.Empty, GUILayout.Width(AnchoFila * 0.3F));
		GUI.skin =MiSkinTABLACABECERA;
  		GUILayout.Label("POSITION", GUILayout.Width(AnchoFila));
  		GUILayout.Label("NAME", GUILayout.Width(AnchoFila));
  		GUILayout.Label("TIME", GUILayout.Width(AnchoFila));
  		GUILayout.Label("MODEL TRUCK", GUILayout.Width(AnchoFila));
 		GUILayout.EndHorizontal();
		for(var i = 0 ; i < NumeroScores ; i++)
		{
		
			// Row i reads indices 3i to 3i+2; row 2 reads 6, 7 and 8.
			var datoNombre = i * 3;
			var datoTiempo = datoNombre + 1;
			var datoVehiculo = datoTiempo + 1;
			
			var Nombre = received_data[datoNombre];
			var Tiempo = received_data[datoTiempo];
			var Vehiculo = received_data[datoVehiculo];
			
			
  			GUILayout.BeginHorizontal();
			GUI.skin =MiSkinTABLAVACIA;
     		GUILayout.Label(string.Empty, GUILayout.Width(AnchoFila * 0.3F));
			GUI.skin =MiSkinTABLA;
     		// Positions are shown one-based.
     		GUILayout.Label((string.Empty + (i + 1)), GUILayout.Width(AnchoFila));
  			GUILayout.Label(Nombre, GUILayout.Width(AnchoFila));
  			GUILayout.Label(Tiempo, GUILayout.Width(AnchoFila));
  			GUILayout.Label(Vehiculo, GUILayout.Width(AnchoFila));
  			GUILayout.EndHorizontal();
			
		}
 		GUILayout.EndScrollView();
	}
	
	public virtual IEnumerator show_highscore(string Circuito)
	{
		var form = new WWWForm();
		form.AddField("action","show_highscore");
		form.AddField("circuito",Circuito);
		var url = "http://www.truckscores.example/Unity3D/HighScoreTruckRacingNitro.php";
		
		var w = new WWW(url,form);
		yield return w;
		// A failed request is only logged, and w.text is still split below.
		if (w.error != null) Debug.Log("ERROR");
		received_data = System.Text.RegularExpressions.Regex.Split(w.text,"</next>");
		
		// A reply with a separator after every field splits into 3n+1 pieces, giving n rows; seven
		// pieces give two rows.
		NumeroScores = (received_data.Length -1 )/ 3;
	}
	
	public virtual void SituarBotones()
	{
		Color  c = ImagenBotonMenuPrincipal.color;
		c.a = 0.7F;
		ImagenBotonMenuPrincipal.color = c;
		// With zero position and scale, the texture is placed by pixelInset alone. Its z of 1
		// draws it in front of the background at z 0.
		ImagenBotonMenuPrincipal.transform.position = Vector3.zero;
		var posicion = ImagenBotonMenuPrincipal.transform.position;
		posicion.z = 1;
		ImagenBotonMenuPrincipal.transform.position = posicion;
		ImagenBotonMenuPrincipal.transform.localScale = Vector3.zero;
		// pixelInset is a struct, so every edit copies it, changes one field and assigns it back.
		var inset = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		inset.width = Screen.width /2.2F;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = inset;
		
		inset = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		// On a 1024-pixel screen the width is about 465 and the height about 58.
		inset.height = ImagenBotonMenuPrincipal.guiTexture.pixelInset.width /8;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = inset;
		
		inset = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		// Centres the button: 512 minus half of 465 gives an x of about 279.
		inset.x = Screen.width /2 - ImagenBotonMenuPrincipal.guiTexture.pixelInset.width/2;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = inset;
		
		inset = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		inset.y = Screen.height /4.3F;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = inset;
	
		ImagenFondo.transform.position = Vector3.zero;
		posicion = ImagenFondo.transform.position;
		posicion.z = 0;
		ImagenFondo.transform.position = posicion;
		ImagenFondo.transform.localScale = Vector3.zero;
		inset = ImagenFondo.guiTexture.pixelInset;
		inset.width = Screen.width;
		ImagenFondo.guiTexture.pixelInset = inset;
		
		inset = ImagenFondo.guiTexture.pixelInset;
		// Five sixths of the height starting one sixth up from the bottom, so the background
		// reaches exactly to the top edge.
		inset.height = Screen.height / 1.2F;
		ImagenFondo.guiTexture.pixelInset = inset;
		
		inset = ImagenFondo.guiTexture.pixelInset;
		inset.x = 0;
		ImagenFondo.guiTexture.pixelInset = inset;
		
		inset = ImagenFondo.guiTexture.pixelInset;
		inset.y = Screen.height / 6;
		ImagenFondo.guiTexture.pixelInset = inset;
	}
}
