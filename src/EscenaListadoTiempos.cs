[System.Serializable]
public class EscenaListadoTiempos : UnityEngine.MonoBehaviour 
{
	
	public UnityEngine.GUISkin MiSkinTABLA;
	public UnityEngine.GUISkin MiSkinTABLACABECERA;
	public UnityEngine.GUISkin MiSkinTABLAVACIA;
	
	/// <summary>
	/// Field initializers read the screen size when the object is created. A later resize or
	/// rotation does not update these values.
	/// </summary>
	private int AnchoPantalla = UnityEngine.Screen.width;
	/// <summary>
	/// Each of the four data columns is a fifth of the screen wide, and the spacer takes 0.3 of a
	/// column. That gives 4.3/5 = 86% of the width.
	/// </summary>
	private float AnchoFila = UnityEngine.Screen.width / 5;
	private int selected = -1;
	private float scrollVelocity;
	private float timeTouchPhaseEnded;
	private float previousDelta;
	private float inertiaDuration = 0.5F;
	public UnityEngine.Vector2 scrollPosition;
	
    	
	private float MargenY;
	private float MargenX;
	private float AnchoCarta;
	private float AltoCarta;
	
		
	private UnityScript.Lang.Array received_data;
	private int NumeroScores;
	
	public UnityEngine.GUITexture ImagenBotonMenuPrincipal;
	private bool BotonMenuPrincipalPulsado;
	
	public UnityEngine.GUITexture ImagenFondo;
	private UnityEngine.AudioSource EfectoSonidoBoton;
	
	public virtual void Awake()
	{
		SituarBotones();
		
  		// Font size tracks the screen width: an 800-pixel-wide screen gives size 16 in all three
  		// skins.
  		MiSkinTABLA.label.fontSize = UnityEngine.Screen.width / 50;
		MiSkinTABLACABECERA.label.fontSize = UnityEngine.Screen.width / 50;
		MiSkinTABLAVACIA.label.fontSize = UnityEngine.Screen.width / 50;
		// Used for the button click sound when the player returns to the menu.
		EfectoSonidoBoton = (UnityEngine.AudioSource)GetComponent( typeof (UnityEngine.AudioSource));
	}
	
	public virtual void Start()
	{
 		MargenY = UnityEngine.Screen.height / 12;
		MargenX = UnityEngine.Screen.width / 20;
		AnchoCarta = UnityEngine.Screen.width / 5;
		// Width/5 and height/12 use integer division before the result is stored in a float.
		AltoCarta = AnchoCarta * 1.9F;
		StartCoroutine(show_highscore(VariablesGlobales.CircuitoRanking) );
	}
	
	public virtual void Update()
	{
		
		if (UnityEngine.Input.touchCount > 0)
		{
			var touch = UnityEngine.Input.touches[0];
			if ( touch.phase == UnityEngine.TouchPhase.Began ) 
			{
			    previousDelta = 0;
			    scrollVelocity = 0;
			}
			else if ( touch.phase == UnityEngine.TouchPhase.Canceled )
			{
				previousDelta = 0;
			}
			else if ( touch.phase == UnityEngine.TouchPhase.Moved )
			{
            	previousDelta = touch.deltaPosition.y;
				// Dragging moves the scroll offset by the finger's vertical movement.
				// GUILayout.BeginScrollView clamps the offset to the content when it is next
				// drawn.
				scrollPosition.y += touch.deltaPosition.y;
			}
            else if ( touch.phase == UnityEngine.TouchPhase.Ended )
			{
			    // Speed is taken from the last frame's movement only, in pixels per second.
			    // scrollVelocity and timeTouchPhaseEnded are set here, but the code shown never
			    // reads them.
			    scrollVelocity = touch.deltaPosition.y / touch.deltaTime;
                timeTouchPhaseEnded = UnityEngine.Time.time;
			}
			
			
			// Only the first touch is tested. Half alpha shows the button as pressed for as long
			// as the finger stays on it.
			if( ImagenBotonMenuPrincipal.HitTest(UnityEngine.Input.GetTouch(0).position) )
			{
				var  alfaValue = 0.5F;
				
				UnityEngine.Color  c = ImagenBotonMenuPrincipal.color;
				c.a = alfaValue;
				ImagenBotonMenuPrincipal.color = c;
				BotonMenuPrincipalPulsado = true;
			}
		}
		
		// The menu change waits for every finger to lift. A touch that started on the button and
		// slid off still counts, because the flag is never cleared.
		if(UnityEngine.Input.touchCount == 0 && BotonMenuPrincipalPulsado == true)
		{
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip);
			
			var  alfaValue1 = 0.7F;
			UnityEngine.Color  c1 = ImagenBotonMenuPrincipal.color;
			c1.a = alfaValue1;
			ImagenBotonMenuPrincipal.color = c1;
			// Changing the level ends this scene, so the flag does not need to be reset.
			UnityEngine.Application.LoadLevel("MENU_PRINCIPAL");
		}
	}
	
	public virtual void OnGUI()
	{
		
		
		// Pushes the table down by about a sixth of the screen height so it sits below the top of
		// the background image.
		UnityEngine.GUILayout.Space(UnityEngine.Screen.height / 6.3F);
	
		this.scrollPosition = UnityEngine.GUILayout.BeginScrollView(this.scrollPosition, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width(UnityEngine.Screen.width), UnityEngine.GUILayout.Height(UnityEngine.Screen.height * 0.45F)});
		UnityEngine.GUILayout.BeginHorizontal(new UnityEngine.GUILayoutOption[0]);
		// GUI.skin is switched before each label, so the empty spacer, the header and the data
		// rows each use their own skin.
		UnityEngine.GUI.skin =MiSkinTABLAVACIA;
  		UnityEngine.GUILayout.Label(string.Empty, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila * 0.3F))});
		UnityEngine.GUI.skin =MiSkinTABLACABECERA;
  		UnityEngine.GUILayout.Label("POSITION", new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
  		UnityEngine.GUILayout.Label("NAME", new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
  		UnityEngine.GUILayout.Label("TIME", new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
  		UnityEngine.GUILayout.Label("MODEL TRUCK", new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
 		UnityEngine.GUILayout.EndHorizontal();
		// NumeroScores stays zero until the request coroutine finishes, so before that only the
		// header row is drawn.
		for(var i = 0 ; i < NumeroScores ; i++)
		{
		
			var datoNombre = (int)(i * 3);
			var datoTiempo = (int)(datoNombre + 1);
			var datoVehiculo = (int)(datoTiempo + 1);
			
			// Index i*3 is the name, i*3+1 the time and i*3+2 the model. For row 2 that is entries
			// 6, 7 and 8.
			var Nombre = (string)received_data[datoNombre];
			var Tiempo = (string)received_data[datoTiempo];
			var Vehiculo = (string)received_data[datoVehiculo];
			
			
  			UnityEngine.GUILayout.BeginHorizontal(new UnityEngine.GUILayoutOption[0]);
			UnityEngine.GUI.skin =MiSkinTABLAVACIA;
     		UnityEngine.GUILayout.Label(string.Empty, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila * 0.3F))});
			UnityEngine.GUI.skin =MiSkinTABLA;
     		UnityEngine.GUILayout.Label((string.Empty + (i + 1)), new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
  			UnityEngine.GUILayout.Label(Nombre, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
  			UnityEngine.GUILayout.Label(Tiempo, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
  			UnityEngine.GUILayout.Label(Vehiculo, new UnityEngine.GUILayoutOption[]{UnityEngine.GUILayout.Width((AnchoFila))});
  			UnityEngine.GUILayout.EndHorizontal();
			
		}
 		UnityEngine.GUILayout.EndScrollView();
	}
	
	public virtual System.Collections.IEnumerator show_highscore(string Circuito)
	{
		var form = new UnityEngine.WWWForm();
		form.AddField("action","show_highscore");
		form.AddField("circuito",Circuito);
		var url = "http://www.truckscores.example/Unity3D/HighScoreTruckRacingNitro.php";
		
		var w = new UnityEngine.WWW(url,form);
		yield return w;
		if (w.error != null) UnityEngine.Debug.Log("ERROR");
		// Server response is a flat list split on "</next>": each score is three entries in order
		// name, time, truck model. The text after the last separator is not a score.
		received_data = (UnityScript.Lang.Array)System.Text.RegularExpressions.Regex.Split(w.text,"</next>");
		
		// A reply with no separator gives one entry, so (1-1)/3 = 0 rows. Seven entries give
		// (7-1)/3 = 2 rows. Integer division drops any partial triple.
		NumeroScores = ( (int)received_data.length -1 )/ 3;
	}
	
	/// <summary>
	/// Places the button and the background in screen pixels. Zero scale makes a GUITexture use
	/// pixelInset alone. z orders them, so the button (z 1) draws over the background (z 0).
	/// </summary>
	public virtual void SituarBotones()
	{
		float AnchoResultado = UnityEngine.Screen.width/2.3F;
		int AltoResultado = UnityEngine.Screen.height/11;
		float AnchoConsulta = UnityEngine.Screen.width *.55F;
		
		var  alfaValue = 0.7F;
		UnityEngine.Color  c = ImagenBotonMenuPrincipal.color;
		c.a = alfaValue;
		ImagenBotonMenuPrincipal.color = c;
		ImagenBotonMenuPrincipal.transform.position = UnityEngine.Vector3.zero;
		int auxValue2 = 1;
		var temp2 = ImagenBotonMenuPrincipal.transform.position;
		float  tempFloat2 = auxValue2;
		temp2.z = tempFloat2;
		ImagenBotonMenuPrincipal.transform.position = temp2;
		ImagenBotonMenuPrincipal.transform.localScale = UnityEngine.Vector3.zero;
		float auxValue5 = UnityEngine.Screen.width /2.2F;
		var temp5 = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		float  tempFloat5 = auxValue5;
		temp5.width = tempFloat5;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = temp5;
		
		// Height is set from the width just assigned, so the button keeps an 8:1 ratio. Width must
		// be set first.
		float auxValue6 = ImagenBotonMenuPrincipal.guiTexture.pixelInset.width /8;
		var temp6 = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		float  tempFloat6 = auxValue6;
		temp6.height = tempFloat6;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = temp6;
		
		// Centres the button horizontally using the width set above.
		float auxValue7 = UnityEngine.Screen.width /2 - ImagenBotonMenuPrincipal.guiTexture.pixelInset.width/2;
		var temp7 = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		float  tempFloat7 = auxValue7;
		temp7.x = tempFloat7;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = temp7;
		
		float auxValue8 = UnityEngine.Screen.height /4.3F;
		var temp8 = ImagenBotonMenuPrincipal.guiTexture.pixelInset;
		float  tempFloat8 = auxValue8;
		temp8.y = tempFloat8;
		ImagenBotonMenuPrincipal.guiTexture.pixelInset = temp8;
	
		ImagenFondo.transform.position = UnityEngine.Vector3.zero;
		int auxValue9 = 0;
		var temp9 = ImagenFondo.transform.position;
		float  tempFloat9 = auxValue9;
		temp9.z = tempFloat9;
		ImagenFondo.transform.position = temp9;
		ImagenFondo.transform.localScale = UnityEngine.Vector3.zero;
		int auxValue10 = UnityEngine.Screen.width;
		var temp10 = ImagenFondo.guiTexture.pixelInset;
		float  tempFloat10 = auxValue10;
		temp10.width = tempFloat10;
		ImagenFondo.guiTexture.pixelInset = temp10;
		
		float auxValue11 = UnityEngine.Screen.height / 1.2F;
		var temp11 = ImagenFondo.guiTexture.pixelInset;
		float  tempFloat11 = auxValue11;
		temp11.height = tempFloat11;
		ImagenFondo.guiTexture.pixelInset = temp11;
		
		int auxValue12 = 0;
		var temp12 = ImagenFondo.guiTexture.pixelInset;
		float  tempFloat12 = auxValue12;
		temp12.x = tempFloat12;
		ImagenFondo.guiTexture.pixelInset = temp12;
		
		int auxValue14 = UnityEngine.Screen.height / 6;
		var temp14 = ImagenFondo.guiTexture.pixelInset;
		float  tempFloat14 = auxValue14;
		temp14.y = tempFloat14;
		ImagenFondo.guiTexture.pixelInset = temp14;
	}
	public virtual void Main()
	{
	}
}
