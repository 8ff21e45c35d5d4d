// The host: what the engine's player does around the scripts. It starts the game, turns each
// command (tap, hold, drag, type, slide, tilt, key, wait, show) into frames of input, and prints
// the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Turns one text command at a time into frames of the engine: Iniciar resets Motor, registers the
/// scenes and loads the first one, then Ejecutar splits each line and dispatches it. Each command
/// then sets input on Motor and advances it through Frame, which hands over touches for exactly one
/// EjecutarFrame. Seconds become frames at 0.02 s each, the same deltaTime every touch carries.
/// Pantalla prints the active objects and the OnGUI log.
/// </summary>
public static class Anfitrion
{
	/// <summary>
	/// Put back after every frame, so touches never carry over into the next frame.
	/// </summary>
	static readonly Touch[] ninguno = new Touch[0];

	public static void Iniciar(string ficheroPreferencias, int ancho = 1280, int alto = 720)
	{
		Motor.Reiniciar(ancho, alto, ficheroPreferencias);
		Escenas.Registrar();
		Motor.CargarEscena("ESCENA_PRESENTACION");
	}

	static void Frame(params Touch[] toques)
	{
		// Once the game has quit, frames are skipped, so any later commands do nothing.
		if (Motor.Terminado) return;
		Motor.Toques = toques;
		Motor.EjecutarFrame();
		Motor.Toques = ninguno;
	}

	static Touch Toque(TouchPhase fase, Vector2 p, Vector2 delta = default(Vector2))
	{
		return new Touch { phase = fase, position = p, deltaPosition = delta, deltaTime = 0.02f };
	}

	/// <summary>The centre of the visible GUITexture, else of the 3D button, with that name.</summary>
	public static Vector2 Centro(string nombre)
	{
		foreach (GameObject go in Motor.Objetos.Where(g => g.name == nombre && g.activeInHierarchy))
		{
			GUITexture t = go.guiTexture;
			// A visible GUITexture wins over a collider; a 3D button's transform position is used
			// as its screen point.
			if (t != null && t.enabled) { Rect r = t.RectPantalla; return new Vector2(r.x + r.width / 2, r.y + r.height / 2); }
			if (go.GetComponent<BoxCollider>() != null) return go.transform.position;
		}
		throw new ArgumentException("no hay en pantalla ningún botón " + nombre);
	}

	public static void Tocar(string nombre) { Tocar(Centro(nombre)); }
	public static void Tocar(Vector2 p)
	{
		Frame(Toque(TouchPhase.Began, p));
		Frame(Toque(TouchPhase.Ended, p));
		// The trailing empty frame lets scripts see a frame with no touch after the release.
		Frame();
	}

	public static void Mantener(string[] nombres, float segundos)
	{
		Vector2[] puntos = nombres.Select(Centro).ToArray();
		// At least 2 frames, so Began and Ended fall on different frames; 1 s gives 50: Began, 48
		// Stationary, Ended.
		int frames = Math.Max(2, (int)Math.Round(segundos / 0.02f));
		for (int f = 0; f < frames; f++)
		{
			TouchPhase fase = f == 0 ? TouchPhase.Began : f == frames - 1 ? TouchPhase.Ended : TouchPhase.Stationary;
			Frame(puntos.Select(p => Toque(fase, p)).ToArray());
		}
		Frame();
	}

	public static void Arrastrar(Vector2 desde, Vector2 delta)
	{
		const int pasos = 5;
		// The drag is cut into five equal moves; delta (100, 0) gives five 20-pixel steps ending
		// at desde plus delta.
		Vector2 paso = new Vector2(delta.x / pasos, delta.y / pasos), p = desde;
		Frame(Toque(TouchPhase.Began, p));
		for (int i = 0; i < pasos; i++) { p = new Vector2(p.x + paso.x, p.y + paso.y); Frame(Toque(TouchPhase.Moved, p, paso)); }
		Frame(Toque(TouchPhase.Ended, p));
		Frame();
	}

	public static void Teclear(string texto) { Motor.TextoTecleado = texto; Frame(); }
	public static void Deslizar(float valor) { Motor.ValorDeslizador = valor; Frame(); }
	public static void Inclinar(float x) { Motor.Aceleracion = new Vector3(x, 0, 0); Frame(); }
	/// <summary>
	/// The key counts as pressed for a single frame only.
	/// </summary>
	public static void Tecla(KeyCode tecla) { Motor.Teclas.Add(tecla); Frame(); Motor.Teclas.Clear(); }

	public static void Esperar(float segundos)
	{
		// At least one frame, stopping early if the game quits; 0.3 s gives 15 frames.
		int frames = Math.Max(1, (int)Math.Round(segundos / 0.02f));
		for (int f = 0; f < frames && !Motor.Terminado; f++) Frame();
	}

	/// <summary>The scene, each visible GUITexture, GUIText and 3D button, and what OnGUI drew.</summary>
	public static string Pantalla()
	{
		StringBuilder s = new StringBuilder("== " + Motor.EscenaActual + "\n");
		foreach (GameObject go in Motor.Objetos.Where(g => g.activeInHierarchy))
		{
			GUITexture t = go.guiTexture;
			if (t != null && t.enabled) s.Append("imagen " + go.name + " " + t.RectPantalla + " alfa " + Num(t.color.a) + "\n");
			GUIText texto = go.guiText;
			if (texto != null && texto.enabled) s.Append("texto " + go.name + ": " + texto.text.Replace("\n", " / ") + "\n");
			if (go.GetComponent<BoxCollider>() != null && go.renderer != null) s.Append("botón " + go.name + " alfa " + Num(go.renderer.material.color.a) + "\n");
		}
		foreach (string linea in Motor.RegistroGUI) s.Append("gui " + linea + "\n");
		return s.ToString();
	}

	/// <summary>
	/// InvariantCulture keeps a dot as the decimal sign; 0.5 prints "0.5" and 1 prints "1".
	/// </summary>
	static string Num(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }
	static float Leer(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>Runs one command line; false once the game has quit.</summary>
	public static bool Ejecutar(string linea)
	{
		string[] p = linea.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Blank lines and lines starting with # run no frame.
		if (p.Length == 0 || p[0].StartsWith("#")) return !Motor.Terminado;
		// Everything after the command word, inner spaces kept, so "type" can enter whole phrases.
		string resto = linea.Trim().Substring(p[0].Length).Trim();
		switch (p[0])
		{
			// Two numbers after tap are a screen point, as in "tap 640 360"; otherwise the word is
			// an object name.
			case "tap": if (p.Length == 3) Tocar(new Vector2(Leer(p[1]), Leer(p[2]))); else Tocar(p[1]); break;
			// Several names joined by commas are held together, as in "hold A,B 1.5".
			case "hold": Mantener(p[1].Split(','), Leer(p[2])); break;
			case "drag": Arrastrar(new Vector2(Leer(p[1]), Leer(p[2])), new Vector2(Leer(p[3]), Leer(p[4]))); break;
			case "type": Teclear(resto); break;
			case "slide": Deslizar(Leer(p[1])); break;
			case "tilt": Inclinar(Leer(p[1])); break;
			case "key": Tecla((KeyCode)Enum.Parse(typeof(KeyCode), p[1])); break;
			case "wait": Esperar(Leer(p[1])); break;
			// After printing, one frame runs.
			case "show": Console.Write(Pantalla()); Frame(); break;
			default: Console.WriteLine("orden desconocida: " + p[0]); break;
		}
		return !Motor.Terminado;
	}
}
