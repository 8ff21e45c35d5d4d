/*
 * Turns touches on circuit buttons into a switch to the ranking list for that circuit. Each frame,
 * Update casts a ray from the main camera for every touch and matches the hit object's name
 * against the known circuit names. A match dims the button, stores the name in
 * VariablesGlobales.CircuitoRanking and starts a delayed load of "ESCENA_MOSTRAR_LISTADO_RANKING".
 * The hit field carries the last raycast result between frames, so the restore step in Update can
 * make the last touched button fully opaque again.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class EscenaRankingCircuitos : MonoBehaviour
{
	private GameObject Boton_Australia;
	private GameObject Boton_Belgica;
	private GameObject Boton_Brasil;
	private GameObject Boton_China;
	private GameObject Boton_Corea;
	private GameObject Boton_Gran_Bretana;
	private GameObject Boton_India;
	private GameObject Boton_Singapur;
	private GameObject Boton_Monaco;
	private GameObject Boton_USA;
	public GUIText Titulo;
	/// <summary>
	/// Shared with AccionesPulsarBoton, which reads the collider from the raycast Update has just
	/// made.
	/// </summary>
	private RaycastHit hit;
	/// <summary>
	/// Set by the first load request, so later presses cannot replay the sound or start a second
	/// load.
	/// </summary>
	private bool CargandoEscena;
	private AudioSource EfectoSonidoBoton;
	/// <summary>
	/// Set when a touch hits an object whose name is not a circuit, and cleared by a valid press.
	/// </summary>
	private bool NingunBotonPulsado;
	public virtual void Awake() {
		SituarTitulo();
		EfectoSonidoBoton = (AudioSource)GetComponent(typeof(AudioSource));
	}
	
	public virtual void Update() {
		for (int i = 0; i < Input.touchCount; i++) {
		Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
		if(Physics.Raycast(ray, out hit, 1000000)) {
		if(hit.collider.gameObject.name == "ABU_DHABI") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "AUSTRALIA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "BAHRAIN") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "BELGICA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "BRASIL") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "CANADA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "CHINA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "COREA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "GRAN_BRETANA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "HUNGRIA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "INDIA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "ITALIA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "MALASIA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "MONACO") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "SINGAPUR") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "SPAIN") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "TURQUIA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else if(hit.collider.gameObject.name == "USA") {
		AccionesPulsarBoton(hit.collider.gameObject.name);
		} else {
		NingunBotonPulsado = true;
		}
		}
		}
		// With no touches, or after a non-circuit hit, the last object in hit is given alpha 1
		// again, undoing the 0.5 dimming.
		if(Input.touchCount == 0 || NingunBotonPulsado) {
		if(hit.collider != null) {
		Color color = hit.collider.gameObject.renderer.material.color;
		color.a = 1.0f;
		hit.collider.gameObject.renderer.material.color = color;
		}
		}
	}
	
	/// <summary>
	/// Circuito is the hit object's name. A later press before the one-second load still overwrites
	/// CircuitoRanking, so the next scene sees the last name stored.
	/// </summary>
	public virtual void AccionesPulsarBoton( string Circuito) {
		Color color = hit.collider.gameObject.renderer.material.color;
		color.a = 0.5f;
		hit.collider.gameObject.renderer.material.color = color;
		NingunBotonPulsado = false;
		VariablesGlobales.CircuitoRanking = Circuito;
		StartCoroutine( CargarEscena("ESCENA_MOSTRAR_LISTADO_RANKING", 1f) );
	}
	
	public virtual IEnumerator CargarEscena( string NombreEscena, float TiempoEspera) {
		// Only the first call waits and loads; later calls end at once without doing anything.
		if( ! CargandoEscena ) {
		CargandoEscena = true;
		EfectoSonidoBoton.PlayOneShot(EfectoSonidoBoton.clip, 1.0f);
		yield return new WaitForSeconds(TiempoEspera);
		Application.LoadLevel(NombreEscena);
		}
	}
	
	public virtual void SituarTitulo() {
		// Integer division: an 800-pixel-wide screen gives a 40-point title, centred at the top
		// edge.
		Titulo.fontSize = Screen.width / 20;
		Titulo.transform.position = Vector3.zero;
		Vector3 posicionTitulo = Titulo.transform.position;
		posicionTitulo.z = 2;
		Titulo.transform.position = posicionTitulo;
		Titulo.transform.localScale = Vector3.zero;
		Vector2 offsetTitulo = Titulo.pixelOffset;
		offsetTitulo.x = Screen.width / 2;
		offsetTitulo.y = Screen.height;
		Titulo.pixelOffset = offsetTitulo;
		Titulo.text = "Online World Ranking";
	}
	}
