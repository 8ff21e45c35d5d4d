/*
 * Shows a short screen before a race and then hands control on. Awake lays out three GUI elements
 * in pixels derived from the screen size: a flag image across the top, a centred background panel
 * and a centred warning text. Start launches a coroutine that waits three seconds and then calls
 * VariablesGlobales.GestionarCargaSiguienteCircuitoMundial.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EscenaIntermediaCarrera : MonoBehaviour
{
	public GUIText GUIText_MensajeInicioCarrera;
	
	public GUITexture ImagenFondo;
	public GUITexture ImagenEsquinaBandera;
	
	public virtual void  Awake () 
	{
		EstablecerGUIText_MensajeInicioCarrera();
	}
	
	public virtual void  Start () 
	{
		StartCoroutine(CargarEscena());
	}
	
	public virtual IEnumerator  CargarEscena () 
	{
		// The choice of which scene comes next is left entirely to VariablesGlobales.
		yield return new WaitForSeconds(3f);
		
		VariablesGlobales.GestionarCargaSiguienteCircuitoMundial();
	}
	
	public virtual void  EstablecerGUIText_MensajeInicioCarrera () 
	{
		// The flag spans the full screen width with a height of half that width, pinned to the
		// top-left corner. On 800x480 its inset is 800 by 400 at x 0, y 80.
		ImagenEsquinaBandera.transform.position = Vector3.zero;
		int z = 0; 
		Vector3 scrPos = ImagenEsquinaBandera.transform.position;
		scrPos.z = z;
		ImagenEsquinaBandera.transform.position = scrPos;
		
		ImagenEsquinaBandera.transform.localScale = Vector3.zero;
		
		Rect insetBandera = ImagenEsquinaBandera.guiTexture.pixelInset;
		insetBandera.width = Screen.width;
		ImagenEsquinaBandera.guiTexture.pixelInset = insetBandera;
		
		float alturaBandera = ImagenEsquinaBandera.guiTexture.pixelInset.width / 2;
		insetBandera = ImagenEsquinaBandera.guiTexture.pixelInset;
		insetBandera.height = alturaBandera;
		ImagenEsquinaBandera.guiTexture.pixelInset = insetBandera;
		
		int ImagenArriba_X = 0;
		insetBandera = ImagenEsquinaBandera.guiTexture.pixelInset;
		insetBandera.x = ImagenArriba_X;
		ImagenEsquinaBandera.guiTexture.pixelInset = insetBandera;
			
		float ImagenArriba_Y = Screen.height - ImagenEsquinaBandera.guiTexture.pixelInset.height;
		insetBandera = ImagenEsquinaBandera.guiTexture.pixelInset;
		insetBandera.y = ImagenArriba_Y;
		ImagenEsquinaBandera.guiTexture.pixelInset = insetBandera;
		
		ImagenFondo.transform.position = Vector3.zero;
		// The z values -1, 0 and 2 for background, flag and text set how the three elements are
		// layered when drawn.
		int z2 = -1; 
		Vector3 scrPos2 = ImagenFondo.transform.position;
		scrPos2.z = z2;
		ImagenFondo.transform.position = scrPos2;
		
		ImagenFondo.transform.localScale = Vector3.zero;
		
		// The panel is width/1.4 wide and 40% of the height tall, centred horizontally and
		// spanning 30% to 70% of the height. On 800x480 it is about 571 by 192, at x about 114 and
		// y 144.
		float ImagenFondo_Width = Screen.width / 1.4f;
		Rect insetFondo = ImagenFondo.guiTexture.pixelInset;
		insetFondo.width = ImagenFondo_Width;
		ImagenFondo.guiTexture.pixelInset = insetFondo;
		
		float ImagenFondo_Height = Screen.height * 0.4f;
		insetFondo = ImagenFondo.guiTexture.pixelInset;
		insetFondo.height = ImagenFondo_Height;
		ImagenFondo.guiTexture.pixelInset = insetFondo;
		
		float ImagenFondo_X = Screen.width/2 - ImagenFondo.guiTexture.pixelInset.width/2;
		insetFondo = ImagenFondo.guiTexture.pixelInset;
		insetFondo.x = ImagenFondo_X;
		ImagenFondo.guiTexture.pixelInset = insetFondo;
		
		float ImagenFondo_Y = Screen.height * 0.3f;
		insetFondo = ImagenFondo.guiTexture.pixelInset;
		insetFondo.y = ImagenFondo_Y;
		ImagenFondo.guiTexture.pixelInset = insetFondo;
		
		// The warning text's font size is width/40, which is 20 at 800 wide. Its offset is the
		// screen centre, (400, 240) on 800x480, which falls inside the background panel's 30% to
		// 70% vertical band.
		GUIText_MensajeInicioCarrera.fontSize = Screen.width / 40;
		GUIText_MensajeInicioCarrera.transform.position = Vector3.zero;
		int z3 = 2; 
		Vector3 scrPos3 = GUIText_MensajeInicioCarrera.transform.position;
		scrPos3.z = z3;
		GUIText_MensajeInicioCarrera.transform.position = scrPos3;
		
		GUIText_MensajeInicioCarrera.transform.localScale = Vector3.zero;
		
		float MensajeInicioCarrera_X = Screen.width * 0.5f; 
		Vector2 offsetMensaje = GUIText_MensajeInicioCarrera.pixelOffset;
		offsetMensaje.x = MensajeInicioCarrera_X;
		GUIText_MensajeInicioCarrera.pixelOffset = offsetMensaje;
		
		float MensajeInicioCarrera_Y = Screen.height * 0.5f;
		offsetMensaje = GUIText_MensajeInicioCarrera.pixelOffset;
		offsetMensaje.y = MensajeInicioCarrera_Y;
		GUIText_MensajeInicioCarrera.pixelOffset = offsetMensaje;
		
		GUIText_MensajeInicioCarrera.text = "EL USO DE NITRO PUEDE CAUSAR DAÑOS EN EL MOTOR\n\n SI SOBREPASA LA LINEA AMARILLA DEL INDICADOR";
	}
}
