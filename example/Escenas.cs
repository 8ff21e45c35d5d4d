// The host's part of each scene: what the engine would load from the scene files, which are not
// here. Each scene holds only what its scripts find or are handed; art and sound are blank
// placeholders named after the field that receives them.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Escenas
{
	public static readonly string[] Circuitos = { "ABU_DHABI", "AUSTRALIA", "BAHRAIN", "BELGICA", "BRASIL", "CANADA", "CHINA", "COREA",
		"GRAN_BRETANA", "HUNGRIA", "INDIA", "ITALIA", "MALASIA", "MONACO", "SINGAPUR", "SPAIN", "TURQUIA", "USA" };

	public static void Registrar()
	{
		Motor.RegistrarEscena("ESCENA_PRESENTACION", () => Escena<EscenaPresentacion>().gameObject.AddComponent<IniciarPublicidad>());
		Motor.RegistrarEscena("MENU_PRINCIPAL", () =>
		{
			EscenaMenuInicio menu = Escena<EscenaMenuInicio>(true);
			menu.BotonMasJuegos.AddComponent<BotonMasJuegos>();
			menu.BotonGetVersionPRO.guiTexture.pixelInset = new Rect(Screen.width * 0.78f, Screen.height * 0.02f, Screen.width * 0.2f, Screen.height * 0.1f);
		});
		Motor.RegistrarEscena("ESCENA_ALERTA_BORRAR_DATOS", () => Escena<EscenaAlertaBorrarDatos>());
		Motor.RegistrarEscena("ESCENA_INTRODUCIR_NOMBRE_PARA_MUNDIAL", () => Escena<EscenaIntroducirNombre>());
		Motor.RegistrarEscena("MENU_CARS", () =>
		{
			Escena<EscenarMenuCars>(true, menu =>
			{
				menu.Modelo_FR = Objeto("Modelo_FR", typeof(RotarCoche)); menu.Modelo_RN = Objeto("Modelo_RN", typeof(RotarCoche));
				menu.Modelo_MC = Objeto("Modelo_MC", typeof(RotarCoche)); menu.Modelo_LR = Objeto("Modelo_LR", typeof(RotarCoche));
				menu.Modelo_RB = Objeto("Modelo_RB", typeof(RotarCoche));
			});
		});
		Motor.RegistrarEscena("ESCENA_INTERMEDIA_CARRERA", () => Escena<EscenaIntermediaCarrera>());
		Motor.RegistrarEscena("MENU_CIRCUITOS", () => { Escena<EscenaCircuitos>(true).BotonMasJuegos.AddComponent<BotonMasJuegos>(); BotonesCircuitos(); });
		Motor.RegistrarEscena("ESCENA_RESULT_VUELTA_RAPIDA", () => Escena<EscenaResultVueltaRapida>());
		Motor.RegistrarEscena("ESCENA_INTRODUCIR_DATOS_RANKING_ONLINE", () => Escena<EscenaIntroducirDatosRankingOnline>());
		Motor.RegistrarEscena("MENU_RANKING_CIRCUITOS", () => { Escena<EscenaRankingCircuitos>(); BotonesCircuitos(); });
		Motor.RegistrarEscena("ESCENA_MOSTRAR_LISTADO_RANKING", () => Escena<EscenaListadoTiempos>());
		Motor.RegistrarEscena("ESCENA_RESULT_CLASIFICACION", () => Escena<EscenaResultClasificacion>(true).BotonMasJuegos.AddComponent<BotonMasJuegos>());
		Motor.RegistrarEscena("ESCENA_LOGROS", () => Escena<EscenaLogros>());
		Motor.RegistrarEscena("MENU_OPTIONS", () => Escena<EscenaOpciones>());
		Motor.RegistrarEscena("MENU_OPTIONS_RACING", () => Escena<EscenaOpcionesCarrera>());
		Motor.RegistrarEscena("MENU_OPTIONS_CONTROL_SETTINGS", () => Escena<EscenaOpcionesControlSetting>());
		Motor.RegistrarEscena("ESCENA_INTERMEDIA_INTERSTICIAL", () => Escena<EscenaIntermediaIntersticial>());
		foreach (string circuito in Circuitos) Motor.RegistrarEscena("CIRCUITO_" + circuito, Circuito);
		RegistrarRecursos();
	}

	/// <summary>The scene's script on its own object, with a click sound and, where asked, the loading screen.</summary>
	public static T Escena<T>(bool conLoading = false, Action<T> previo = null) where T : MonoBehaviour
	{
		Comunes();
		GameObject go = new GameObject(typeof(T).Name);
		go.AddComponent<AudioSource>().clip = new AudioClip { name = "Clic" };
		if (conLoading) Rellenar(go.AddComponent<GUILoading>());
		T script = go.AddComponent<T>();
		previo?.Invoke(script);
		Rellenar(script);
		return script;
	}

	/// <summary>The two objects that every scene holds and that keep themselves across loads.</summary>
	public static void Comunes()
	{
		GameObject botones = new GameObject("BotonesHard") { tag = "BotonesHard" };
		botones.AddComponent<BotonesHard>();
		GameObject musica = new GameObject("MusicaFondo") { tag = "ObjetoMusicaFondo" };
		Rellenar(musica.AddComponent<MusicaFondo>());
	}

	/// <summary>Hands each empty public field of an engine type an object named after the field.</summary>
	public static void Rellenar(MonoBehaviour script)
	{
		foreach (FieldInfo campo in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (campo.GetValue(script) != null) continue;
			Type tipo = campo.FieldType;
			object valor = null;
			if (tipo == typeof(GameObject)) valor = Imagen(campo.Name).gameObject;
			else if (tipo == typeof(GUITexture)) valor = Imagen(campo.Name);
			else if (tipo == typeof(GUIText)) valor = Objeto(campo.Name, typeof(GUIText)).guiText;
			else if (tipo == typeof(Texture2D)) valor = Textura(campo.Name);
			else if (tipo == typeof(AudioClip)) valor = new AudioClip { name = campo.Name };
			else if (tipo == typeof(GUISkin)) valor = new GUISkin { name = campo.Name };
			if (valor != null) campo.SetValue(script, valor);
		}
	}

	public static GameObject Objeto(string nombre, params Type[] componentes)
	{
		GameObject go = new GameObject(nombre);
		foreach (Type t in componentes) go.AddComponent(t);
		return go;
	}

	/// <summary>A GUITexture of no size until a script or the scene places it in pixels.</summary>
	public static GUITexture Imagen(string nombre)
	{
		GUITexture imagen = Objeto(nombre, typeof(GUITexture)).guiTexture;
		imagen.transform.localScale = Vector3.zero;
		return imagen;
	}

	public static Texture2D Textura(string nombre) { return new Texture2D(64, 64) { name = nombre }; }

	/// <summary>The camera and the 18 circuit buttons of the circuit menus, placed in screen pixels.</summary>
	static void BotonesCircuitos()
	{
		Objeto("Main Camera", typeof(Camera)).tag = "MainCamera";
		float ancho = Screen.width / 6f, alto = Screen.height * 0.2f;
		for (int i = 0; i < Circuitos.Length; i++)
		{
			GameObject boton = Objeto(Circuitos[i], typeof(BoxCollider), typeof(Renderer));
			boton.transform.position = new Vector3((i % 6 + 0.5f) * ancho, (i / 6 + 0.5f) * alto + Screen.height * 0.1f, 10);
			boton.GetComponent<BoxCollider>().size = new Vector3(ancho * 0.9f, alto * 0.9f, 1);
		}
	}
}
