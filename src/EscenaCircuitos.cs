/*
 * Drives a track-selection screen for touch input. Awake sizes and places the title and subtitle
 * from the screen dimensions, then caches the AudioSource and GUILoading on this GameObject. Each
 * frame, every touch is raycast from the main camera. A hit on an object whose name is in the
 * track list calls AccionesPulsarBoton, which shows the loading indicator, hides BotonMasJuegos,
 * dims the touched object, records the track in VariablesGlobales and starts CargarEscena.
 * CargandoEscena lets only the first load go ahead. When no finger is down, or a touch hit a
 * non-track object, the last hit object gets full opacity back.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EscenaCircuitos : MonoBehaviour
{
	GameObject Boton_Australia;
	GameObject Boton_Belgica;
	GameObject Boton_Brasil;
	GameObject Boton_China;
	GameObject Boton_Corea;
	GameObject Boton_Gran_Bretana;
	GameObject Boton_India;
	GameObject Boton_Singapur;
	GameObject Boton_Monaco;
	GameObject Boton_USA;
	
	/// <summary>
	/// Filled by each raycast in Update, then read by AccionesPulsarBoton and by the opacity
	/// restore, so both act on the object from the latest raycast.
	/// </summary>
	RaycastHit hit;
	
	/// <summary>
	/// Set on the first run of CargarEscena and never cleared in this class, so every later call to
	/// CargarEscena does nothing while this scene stays loaded.
	/// </summary>
	bool CargandoEscena;
	
	AudioSource EfectoSonidoBoton;
	
	/// <summary>
	/// True after a touch hits a collider whose name is not a listed track. False after a listed
	/// track is touched. Update uses it to decide when to undim the last hit object.
	/// </summary>
	bool NingunBotonPulsado;
	
	GUILoading ScriptGUILoading;
	
	public GameObject BotonMasJuegos;
	
	public GUIText Titulo;
	public GUIText SubTitulo;
	
    public virtual void  Awake () 
	{
		SituarTitulo();
		
		// Both components must sit on this same GameObject. SituarTitulo can run first because it
		// uses only the inspector-assigned GUITexts.
		EfectoSonidoBoton =  GetComponent(typeof(AudioSource)) as AudioSource;
		ScriptGUILoading = GetComponent(typeof(GUILoading)) as GUILoading;
	}
	
	public virtual void  Update () 
	{
		for (int i = 0; i < Input.touchCount; ++i) 
        {
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			
	        // Each accepted name is passed on unchanged and prefixed with CIRCUITO_ to form the
	        // scene name, so a scene must exist under that exact name.
	        if(Physics.Raycast(ray, out hit, 1000000))
			{
				if(hit.collider.gameObject.name == "ABU_DHABI")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "AUSTRALIA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "BAHRAIN")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);
				}
				else if(hit.collider.gameObject.name == "BELGICA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "BRASIL")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "CANADA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "CHINA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "COREA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "GRAN_BRETANA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "HUNGRIA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "INDIA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "ITALIA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "MALASIA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "MONACO")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "SINGAPUR")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "SPAIN")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "TURQUIA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else if(hit.collider.gameObject.name == "USA")
				{
					AccionesPulsarBoton(hit.collider.gameObject.name);	
				}
				else
				{
					NingunBotonPulsado = true;
				}
			}
        }
		
		// This undoes the 0.5 alpha set on press. hit.collider stays null until some raycast has
		// struck a collider, which skips the restore before the first hit.
		if(Input.touchCount == 0 || NingunBotonPulsado)
		{
			if(hit.collider != null)
			{
				Color ColorBase = hit.collider.gameObject.renderer.material.color;
				ColorBase.a = 1f;
				hit.collider.gameObject.renderer.material.color = ColorBase;
			}
		}
	}
	
	public virtual void  AccionesPulsarBoton (string Circuito) 
	{
		ScriptGUILoading.ActivarLoading();
		
		BotonMasJuegos.SetActive(false);
		
		float alpha = 0.5f;
		// Relies on hit still holding the raycast that matched Circuito. Update calls this method
		// right after Physics.Raycast has filled it.
		Color ColorBase = hit.collider.gameObject.renderer.material.color;
		ColorBase.a = alpha;
		hit.collider.gameObject.renderer.material.color = ColorBase;
		
		NingunBotonPulsado = false;
		
		// Only the first track touched is kept, the one whose scene loads.
		if(CargandoEscena == false)
		{
			VariablesGlobales.CircuitoVueltaRapida = Circuito;
			VariablesGlobales.CircuitoRanking = Circuito;
		}
		
		// Runs on every matching touch, but CargarEscena ignores all calls after the first. For
		// example, touching MONACO stores MONACO in both globals and loads scene CIRCUITO_MONACO
		// after one second.
		StartCoroutine(CargarEscena("CIRCUITO_" + Circuito, 1f));
	}
	
	public virtual IEnumerator  CargarEscena (string NombreEscena, float TiempoEspera) 
	{
		if(CargandoEscena == false)
		{
			CargandoEscena = true;
			
			// The click sound starts before the TiempoEspera-second wait, so it plays while the
			// old scene is still shown. LoadLevel then replaces the scene.
			EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1);
			
			yield return new WaitForSeconds(TiempoEspera);
			
			Application.LoadLevel(NombreEscena);
		}
	}
	
	public virtual void  SituarTitulo () 
	{
		// Font sizes follow screen width with integer division: at 800 pixels wide the title is 40
		// and the subtitle 22. With the transform at the viewport origin, pixelOffset alone places
		// each text, in pixels from the bottom-left corner.
		Titulo.fontSize = Screen.width / 20;
		Titulo.transform.position = Vector3.zero;
		int z = 2; 
		Vector3 scrPos = Titulo.transform.position;
		scrPos.z = z;
		Titulo.transform.position = scrPos;
		Titulo.transform.localScale = Vector3.zero;
		
		int ejeX = Screen.width/2;
		Vector2 offsetTitulo = Titulo.guiText.pixelOffset;
		offsetTitulo.x = ejeX;
		Titulo.guiText.pixelOffset = offsetTitulo;
		
		// The title goes at the top edge and the subtitle at 90% of the height, both at width/2.
		// On an 800x480 screen the offsets are (400, 480) and (400, 432).
		int ejeY = Screen.height;
		offsetTitulo = Titulo.guiText.pixelOffset;
		offsetTitulo.y = ejeY;
		Titulo.guiText.pixelOffset = offsetTitulo;
		
		Titulo.text = "Get the fastest lap";
		
		SubTitulo.fontSize = Screen.width / 35;
		SubTitulo.transform.position = Vector3.zero;
		int z2 = 2; 
		Vector3 scrPos2 = SubTitulo.transform.position;
		scrPos2.z = z2;
		SubTitulo.transform.position = scrPos2;
		SubTitulo.transform.localScale = Vector3.zero;
		
		int ejeX2 = Screen.width/2;
		Vector2 offsetSubTitulo = SubTitulo.guiText.pixelOffset;
		offsetSubTitulo.x = ejeX2;
		SubTitulo.guiText.pixelOffset = offsetSubTitulo;
		
		float ejeY2 = Screen.height * 0.9f;
		offsetSubTitulo = SubTitulo.guiText.pixelOffset;
		offsetSubTitulo.y = ejeY2;
		SubTitulo.guiText.pixelOffset = offsetSubTitulo;
		
		SubTitulo.text = "Upload your time in the online ranking";
	}
}
