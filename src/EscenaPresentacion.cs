[System.Serializable]
public class EscenaPresentacion : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUITexture ImagenEsquinaBandera;
	public UnityEngine.GUIText Titulo;
	public UnityEngine.GUIText SubTitulo;
	public UnityEngine.GameObject Fondo;
	public UnityEngine.GUITexture FondoOscuro;
	public EscenaPresentacion() {
	}
	public virtual void Awake() {
		SituarGUI();
	}
	
	public virtual void Start() {
		StartCoroutine( CargarInicioAplicacion() );
	}
	
	/// <summary>
	/// Waits two seconds before loading MENU_PRINCIPAL, so the intro stays on screen at least that
	/// long.
	/// </summary>
	public virtual System.Collections.IEnumerator CargarInicioAplicacion() {
		yield return new UnityEngine.WaitForSeconds(2f);
		UnityEngine.Application.LoadLevel("MENU_PRINCIPAL");
	}
	
	/// <summary>
	/// Zeroing each element's position and scale makes its pixelInset the only thing that sets its
	/// size and place, in screen pixels.
	/// </summary>
	public virtual void SituarGUI() {
		ImagenEsquinaBandera.transform.position = UnityEngine.Vector3.zero;
		UnityEngine.Vector3 posicionBandera = ImagenEsquinaBandera.transform.position;
		// The banner sits at z 0, behind the dark background at z 1 and the titles at z 2; GUI
		// elements with higher z draw on top.
		posicionBandera.z = 0;
		ImagenEsquinaBandera.transform.position = posicionBandera;
		ImagenEsquinaBandera.transform.localScale = UnityEngine.Vector3.zero;
		UnityEngine.Rect insetBandera = ImagenEsquinaBandera.pixelInset;
		insetBandera.width = UnityEngine.Screen.width;
		// The banner is half as tall as the screen is wide, anchored to the top edge: on a
		// 1024x768 screen it is 1024x512 at y 256.
		insetBandera.height = insetBandera.width / 2;
		insetBandera.x = 0;
		insetBandera.y = UnityEngine.Screen.height - insetBandera.height;
		ImagenEsquinaBandera.pixelInset = insetBandera;
		FondoOscuro.transform.position = UnityEngine.Vector3.zero;
		UnityEngine.Vector3 posicionFondo = FondoOscuro.transform.position;
		posicionFondo.z = 1;
		FondoOscuro.transform.position = posicionFondo;
		FondoOscuro.transform.localScale = UnityEngine.Vector3.zero;
		UnityEngine.Rect insetFondo = FondoOscuro.pixelInset;
		insetFondo.width = UnityEngine.Screen.width;
		// The dark strip is a third of the screen width tall, so it covers only the upper part of
		// the banner: 1024 wide gives 341 tall at y 427.
		insetFondo.height = insetFondo.width / 3;
		insetFondo.x = 0;
		insetFondo.y = UnityEngine.Screen.height - insetFondo.height;
		FondoOscuro.pixelInset = insetFondo;
		SituarTitulo();
	}
	
	public virtual void SituarTitulo() {
		// Font sizes follow the screen width, so a 1200-pixel-wide screen gives a title of 100 and
		// a subtitle of 48.
		Titulo.fontSize = UnityEngine.Screen.width / 12;
		Titulo.transform.position = UnityEngine.Vector3.zero;
		UnityEngine.Vector3 posicionTitulo = Titulo.transform.position;
		posicionTitulo.z = 2;
		Titulo.transform.position = posicionTitulo;
		Titulo.transform.localScale = UnityEngine.Vector3.zero;
		UnityEngine.Vector2 offsetTitulo = Titulo.pixelOffset;
		offsetTitulo.x = UnityEngine.Screen.width / 2;
		offsetTitulo.y = UnityEngine.Screen.height;
		Titulo.pixelOffset = offsetTitulo;
		Titulo.text = "TRUCK RACING NITRO";
		SubTitulo.fontSize = UnityEngine.Screen.width / 25;
		SubTitulo.transform.position = UnityEngine.Vector3.zero;
		UnityEngine.Vector3 posicionSubTitulo = SubTitulo.transform.position;
		posicionSubTitulo.z = 2;
		SubTitulo.transform.position = posicionSubTitulo;
		SubTitulo.transform.localScale = UnityEngine.Vector3.zero;
		UnityEngine.Vector2 offsetSubTitulo = SubTitulo.pixelOffset;
		offsetSubTitulo.x = UnityEngine.Screen.width / 2;
		// The subtitle sits at 85% of the screen height, just below the title, which is anchored
		// at the top edge.
		offsetSubTitulo.y = (UnityEngine.Screen.height) * (0.85f);
		SubTitulo.pixelOffset = offsetSubTitulo;
		SubTitulo.text = "FULL CHAMPIONSHIP TRUCK NITRO";
	}
	}
