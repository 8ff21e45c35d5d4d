/*
 * Lays out the on-screen driving controls once, when the object wakes. Awake reads the saved
 * "Control" mode (default "Botones") and finds seven named scene objects. It then calls
 * SituarControles, which sizes each object's GUITexture in pixels from the screen size and
 * deactivates the controls that mode does not use; DesactivarControles runs last and has no body.
 * Only "Botones", "Acelerometro" and "Volante" choose a layout. Any other string leaves the pedal,
 * steering and half-screen objects active and unmoved and places only the nitro button.
 */
using UnityEngine;

[System.Serializable]
public class Controles : MonoBehaviour
{
	/// <summary>
	/// SituarControles compares this exactly, case included, against three mode names.
	/// </summary>
	private string Control;

	private GameObject BotonACELERADOR;
	private GameObject BotonFRENAR;
	
	private GameObject BotonIZQUIERDA;
	private GameObject BotonDERECHA;
	private GameObject BotonMITAD_IZQUIERDA;
	private GameObject BotonMITAD_DERECHA;
	
	private GameObject BotonNITRO;
	
	public virtual void Awake ()
	{
		Control=PlayerPrefs.GetString("Control","Botones");	
		
		// GameObject.Find returns null for a missing or inactive object, so all seven must be
		// active when Awake runs, or SituarControles throws when it calls GetComponent on the null
		// reference.
		BotonACELERADOR=GameObject.Find("ControlACELERADOR");
		BotonFRENAR=GameObject.Find("ControlFRENAR");
		
		BotonDERECHA=GameObject.Find("ControlDERECHA");
		BotonIZQUIERDA=GameObject.Find("ControlIZQUIERDA");
		BotonMITAD_IZQUIERDA=GameObject.Find("ControlMITAD_IZQUIERDA");
		BotonMITAD_DERECHA=GameObject.Find("ControlMITAD_DERECHA");
		
		BotonNITRO=GameObject.Find("ControlNITRO");
		
		SituarControles();
		DesactivarControles();
	}
	
	public virtual void DesactivarControles ()
	{
	}
	public virtual void SituarControles ()
	{
		// If an object has no GUITexture this gives null, and the color or transform access that
		// follows throws.
		GUITexture _botonACELERADOR=(GUITexture)BotonACELERADOR.GetComponent(typeof(GUITexture));
		GUITexture _botonFRENAR=(GUITexture)BotonFRENAR.GetComponent(typeof(GUITexture));
		
		GUITexture _botonDERECHA=(GUITexture)BotonDERECHA.GetComponent(typeof(GUITexture));
		GUITexture _botonIZQUIERDA=(GUITexture)BotonIZQUIERDA.GetComponent(typeof(GUITexture));
		GUITexture _botonMITAD_IZQ=(GUITexture)BotonMITAD_IZQUIERDA.GetComponent(typeof(GUITexture));
		GUITexture _botonMITAD_DER=(GUITexture)BotonMITAD_DERECHA.GetComponent(typeof(GUITexture));
		
		GUITexture _botonNITRO=(GUITexture)BotonNITRO.GetComponent(typeof(GUITexture));
		
		// Only the accelerator, brake and two steering buttons are faded to 15% opacity; nitro and
		// the half-screen areas keep their current alpha.
		float _transparencia=0.15f;
		Color _color;
		Rect _recuadro;
		
		// Color is a struct, so a copy is edited and then assigned back.
		_color = _botonACELERADOR.guiTexture.color;
		_color.a=_transparencia;
		_botonACELERADOR.guiTexture.color = _color;
		_color = _botonFRENAR.guiTexture.color;
		_color.a=_transparencia;
		_botonFRENAR.guiTexture.color = _color;
		_color = _botonIZQUIERDA.guiTexture.color;
		_color.a=_transparencia;
		_botonIZQUIERDA.guiTexture.color = _color;
		_color = _botonDERECHA.guiTexture.color;
		_color.a=_transparencia;
		_botonDERECHA.guiTexture.color = _color;

		if(Control=="Botones")
		{
	 		// With zero position and zero scale, the texture's screen rect comes from pixelInset
	 		// alone, in pixels from the bottom-left corner; every placement below repeats this
	 		// pair.
	 		_botonFRENAR.transform.position = Vector3.zero;
	        _botonFRENAR.transform.localScale = Vector3.zero;
	        
	        _recuadro = _botonFRENAR.guiTexture.pixelInset;
	        // Screen.width / 7 is integer division: at 1280x720 the button is 182 px square, with
	        // x = 1280 - 200.2 = 1079.8 and y = 720 / 30 = 24, which puts the brake in the
	        // bottom-right corner.
	        _recuadro.width = Screen.width / 7;
	        _recuadro.height = _recuadro.width;
	        _recuadro.x = Screen.width - _recuadro.width*1.1f;
	        _recuadro.y = Screen.height / 30;
	        _botonFRENAR.guiTexture.pixelInset = _recuadro;
	
	        _botonACELERADOR.transform.position = Vector3.zero;
	        _botonACELERADOR.transform.localScale = Vector3.zero;
	        
	        _recuadro = _botonACELERADOR.guiTexture.pixelInset;
	        _recuadro.width = Screen.width / 7;
	        _recuadro.height = _recuadro.width;
	        _recuadro.x = Screen.width - _recuadro.width*1.1f;
	        // Same column as the brake, raised to a third of the height (y = 240 at 720 px).
	        _recuadro.y = Screen.height / 3;
	        _botonACELERADOR.guiTexture.pixelInset = _recuadro;
	
	        _botonDERECHA.transform.position = Vector3.zero;
	        _botonDERECHA.transform.localScale = Vector3.zero;

	        _recuadro = _botonDERECHA.guiTexture.pixelInset;
	        _recuadro.width = Screen.width/7;
	        _recuadro.height = _recuadro.width;
	        // The right steering button starts 1.55 button widths from the left edge (182 + 101.1
	        // = 283.1 at 1280 px), which leaves a gap after the left button at x = 25.
	        _recuadro.x = _recuadro.width + 
				_recuadro.width / 1.8f;
	        _recuadro.y = Screen.height / 30;
	        _botonDERECHA.guiTexture.pixelInset = _recuadro;
	
	        _botonIZQUIERDA.transform.position = Vector3.zero;
	        _botonIZQUIERDA.transform.localScale = Vector3.zero;
	
	        _recuadro = _botonIZQUIERDA.guiTexture.pixelInset;
	        _recuadro.width = Screen.width/7;
	        _recuadro.height = _recuadro.width;
	        _recuadro.x = Screen.width / 50;
	        _recuadro.y = Screen.height / 30;
	        _botonIZQUIERDA.guiTexture.pixelInset = _recuadro;
	
			_botonMITAD_DER.gameObject.SetActive(false);
			_botonMITAD_IZQ.gameObject.SetActive(false);

		}
		else if(Control =="Acelerometro")
		{
			// At 1280x720 the two halves span x 0 to 640 and 640 to 1280, both at full height.
			_botonMITAD_DER.transform.position = Vector3.zero;
	        _botonMITAD_DER.transform.localScale = Vector3.zero;

			_recuadro = _botonMITAD_DER.guiTexture.pixelInset;
			_recuadro.width = Screen.width / 2;
	        _recuadro.height = Screen.height;
	        _recuadro.x = Screen.width / 2;
	        _recuadro.y = 0;
	        _botonMITAD_DER.guiTexture.pixelInset = _recuadro;
			
			_botonMITAD_IZQ.transform.position = Vector3.zero;
	        _botonMITAD_IZQ.transform.localScale = Vector3.zero;
			
			_recuadro = _botonMITAD_IZQ.guiTexture.pixelInset;
			_recuadro.width = Screen.width / 2;
	        _recuadro.height = Screen.height;
	        _recuadro.x = 0;
	        _recuadro.y = 0;
	        _botonMITAD_IZQ.guiTexture.pixelInset = _recuadro;
			
			
			_botonFRENAR.transform.position = Vector3.zero;
	        _botonFRENAR.transform.localScale = Vector3.zero;
	        
	        _recuadro = _botonFRENAR.guiTexture.pixelInset;
	        _recuadro.width = Screen.width / 7;
	        _recuadro.height = _recuadro.width;
	        // The brake moves to the left edge, at 1.5% of the width (19.2 px at 1280), level with
	        // the accelerator.
	        _recuadro.x = Screen.width * 0.015f;
	        _recuadro.y = Screen.height / 3;
	        _botonFRENAR.guiTexture.pixelInset = _recuadro;
	
	        _botonACELERADOR.transform.position = Vector3.zero;
	        _botonACELERADOR.transform.localScale = Vector3.zero;
	        
	        _recuadro = _botonACELERADOR.guiTexture.pixelInset;
	        _recuadro.width = Screen.width / 7;
	        _recuadro.height = _recuadro.width;
	        _recuadro.x = Screen.width - _recuadro.width*1.1f;
	        _recuadro.y = Screen.height / 3;
	        _botonACELERADOR.guiTexture.pixelInset = _recuadro;
	
			_botonDERECHA.gameObject.SetActive(false);
			_botonIZQUIERDA.gameObject.SetActive(false);
		}
		else if(Control == "Volante")
		{
			_botonMITAD_IZQ.transform.position = Vector3.zero;
	        _botonMITAD_IZQ.transform.localScale = Vector3.zero;
			
			_recuadro = _botonMITAD_IZQ.guiTexture.pixelInset;
			// The halves become side-by-side tiles one sixth of the width wide and 1.2 times as
			// tall (213 by 255.6 at 1280 px); their y offset comes from Screen.width / 30 (42 px).
			_recuadro.width = Screen.width / 6;
	        _recuadro.height = _recuadro.width*1.2f;
	        _recuadro.x = Screen.width / 50;
	        _recuadro.y = Screen.width / 30;
	        _botonMITAD_IZQ.guiTexture.pixelInset = _recuadro;
			
			_botonMITAD_DER.transform.position = Vector3.zero;
	        _botonMITAD_DER.transform.localScale = Vector3.zero;
			
			_recuadro = _botonMITAD_DER.guiTexture.pixelInset;
			_recuadro.width = Screen.width / 6;
	        _recuadro.height = _recuadro.width*1.2f;
	        // The right tile begins where the left one ends (25 + 213 = 238), reading the inset
	        // just assigned, so the left tile must be placed first.
	        _recuadro.x = _botonMITAD_IZQ.guiTexture.pixelInset.x + _recuadro.width;
	        _recuadro.y = Screen.width / 30;
	        _botonMITAD_DER.guiTexture.pixelInset = _recuadro;
			
			
			_botonFRENAR.transform.position = Vector3.zero;
	        _botonFRENAR.transform.localScale = Vector3.zero;
	        
	        _recuadro = _botonFRENAR.guiTexture.pixelInset;
	        _recuadro.width=Screen.width / 7;
	        _recuadro.height=_recuadro.width;
	        _recuadro.x = Screen.width - _recuadro.width*1.1f;
	        _recuadro.y = Screen.height / 30;
	        _botonFRENAR.guiTexture.pixelInset = _recuadro;

	        _botonACELERADOR.transform.position = Vector3.zero;
	        _botonACELERADOR.transform.localScale = Vector3.zero;
	        
	        _recuadro = _botonACELERADOR.guiTexture.pixelInset;
	        _recuadro.width=Screen.width / 7;
	        _recuadro.height=_recuadro.width;
	        _recuadro.x = Screen.width - _recuadro.width*1.1f;
	        _recuadro.y = Screen.height / 3;
	        _botonACELERADOR.guiTexture.pixelInset = _recuadro;
			
			_botonDERECHA.gameObject.SetActive(false);
			_botonIZQUIERDA.gameObject.SetActive(false);
		}
        	
		// Placed after the mode branches, so nitro gets the same position for any mode string.
		_botonNITRO.transform.position = Vector3.zero;
        _botonNITRO.transform.localScale = Vector3.zero;
		
		_recuadro = _botonNITRO.guiTexture.pixelInset;
		_recuadro.width=Screen.width / 7;
		_recuadro.height=_recuadro.width;
		// Nitro sits one button width left of the pedal column in every mode. At 1280x720 that is
		// x = 897.8, y = 144.
		_recuadro.x = Screen.width - _recuadro.width*2.1f;
		_recuadro.y = Screen.height / 5;
		_botonNITRO.guiTexture.pixelInset = _recuadro;
	}
}
