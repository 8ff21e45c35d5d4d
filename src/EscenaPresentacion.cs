/*
 * Builds a title screen whose layout scales with the screen size, then moves on to the main menu.
 * Awake places the flag image, the dark band and both texts before the first frame is drawn. Start
 * then waits two seconds and loads the "MENU_PRINCIPAL" scene, with no input needed.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class EscenaPresentacion : MonoBehaviour
{
	public GUITexture ImagenEsquinaBandera;
	public GUIText Titulo;
	public GUIText SubTitulo;
	public GameObject Fondo;
	public GUITexture FondoOscuro;
	public virtual void Awake() {
		SituarGUI();
	}
	
	public virtual void Start() {
		StartCoroutine( CargarInicioAplicacion() );
	}
	
	/// <summary>
	/// Runs as a coroutine from Start, so the title stays visible for two seconds of scaled game
	/// time before the scene is replaced.
	/// </summary>
	public virtual IEnumerator CargarInicioAplicacion() {
		yield return new WaitForSeconds(2f);
		Application.LoadLevel("MENU_PRINCIPAL");
	}
	
	/// <summary>
	/// Zeroing position and scale makes pixelInset alone set each texture's size and place in
	/// screen pixels. The z values 0, 1 and 2 give the flag, band and texts their stacking order.
	/// </summary>
	public virtual void SituarGUI() {
		ImagenEsquinaBandera.transform.position = Vector3.zero;
		Vector3 posicionBandera = ImagenEsquinaBandera.transform.position;
		posicionBandera.z = 0;
		ImagenEsquinaBandera.transform.position = posicionBandera;
		ImagenEsquinaBandera.transform.localScale = Vector3.zero;
		Rect insetBandera = ImagenEsquinaBandera.pixelInset;
		insetBandera.width = Screen.width;
		// On an 800x480 screen the flag is 800x400 with y = 80, so its top edge touches the top of
		// the screen.
		insetBandera.height = insetBandera.width / 2;
		insetBandera.x = 0;
		insetBandera.y = Screen.height - insetBandera.height;
		ImagenEsquinaBandera.pixelInset = insetBandera;
		FondoOscuro.transform.position = Vector3.zero;
		Vector3 posicionFondo = FondoOscuro.transform.position;
		posicionFondo.z = 1;
		FondoOscuro.transform.position = posicionFondo;
		FondoOscuro.transform.localScale = Vector3.zero;
		Rect insetFondo = FondoOscuro.pixelInset;
		insetFondo.width = Screen.width;
		// The band is shorter than the flag, 800/3 ≈ 266.7 pixels at 800 width, and is likewise
		// pinned to the top edge.
		insetFondo.height = insetFondo.width / 3;
		insetFondo.x = 0;
		insetFondo.y = Screen.height - insetFondo.height;
		FondoOscuro.pixelInset = insetFondo;
		SituarTitulo();
	}
	
	public virtual void SituarTitulo() {
		// Integer division: 800 wide gives a 66-point title and, below, a 32-point subtitle.
		Titulo.fontSize = Screen.width / 12;
		Titulo.transform.position = Vector3.zero;
		Vector3 posicionTitulo = Titulo.transform.position;
		posicionTitulo.z = 2;
		Titulo.transform.position = posicionTitulo;
		Titulo.transform.localScale = Vector3.zero;
		Vector2 offsetTitulo = Titulo.pixelOffset;
		offsetTitulo.x = Screen.width / 2;
		// The title sits at full screen height, and the subtitle at 85% of it (408 at 480 high),
		// both centred horizontally.
		offsetTitulo.y = Screen.height;
		Titulo.pixelOffset = offsetTitulo;
		Titulo.text = "TRUCK RACING NITRO";
		SubTitulo.fontSize = Screen.width / 25;
		SubTitulo.transform.position = Vector3.zero;
		Vector3 posicionSubTitulo = SubTitulo.transform.position;
		posicionSubTitulo.z = 2;
		SubTitulo.transform.position = posicionSubTitulo;
		SubTitulo.transform.localScale = Vector3.zero;
		Vector2 offsetSubTitulo = SubTitulo.pixelOffset;
		offsetSubTitulo.x = Screen.width / 2;
		offsetSubTitulo.y = Screen.height * 0.85f;
		SubTitulo.pixelOffset = offsetSubTitulo;
		SubTitulo.text = "FULL CHAMPIONSHIP TRUCK NITRO";
	}
	}
