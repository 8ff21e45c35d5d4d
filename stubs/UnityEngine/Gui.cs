// Stand-in for the Unity engine's GUI, art and sound: GUITexture hit tests, GUIText, the OnGUI
// calls (recorded as text lines for the host's screen print), placeholder textures and materials,
// and audio sources that only keep their state.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width, height;
	}

	/// <summary>A placeholder image: a name and a size.</summary>
	public sealed class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public sealed class Material : Object
	{
		public Color color = Color.white;
	}

	public sealed class Renderer : Component
	{
		public Material material = new Material();
	}

	public sealed class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset;

		/// <summary>Position times the screen size plus pixelInset; localScale adds to the size.</summary>
		public Rect RectPantalla
		{
			get
			{
				Vector3 p = transform.position, e = transform.localScale;
				return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
					pixelInset.width + e.x * Screen.width, pixelInset.height + e.y * Screen.height);
			}
		}
		public bool HitTest(Vector3 screenPosition) { return RectPantalla.Contains(screenPosition); }
	}

	public sealed class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public enum FogMode { Linear, Exponential, ExponentialSquared }

	public static class RenderSettings
	{
		public static bool fog;
		public static FogMode fogMode;
		public static float fogDensity, fogStartDistance, fogEndDistance;
	}

	public sealed class AudioClip : Object { }

	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop, mute, playOnAwake = true;
		public float pitch = 1, volume = 1;
		public AudioRolloffMode rolloffMode;
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1) { }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public sealed class RectOffset
	{
		public int left, right, top, bottom;
	}

	public sealed class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public sealed class GUIStyle
	{
		public int fontSize;
		public float fixedWidth, fixedHeight;
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
		public RectOffset margin = new RectOffset();
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), textField = new GUIStyle(), horizontalSlider = new GUIStyle(), horizontalSliderThumb = new GUIStyle();
	}

	public sealed class GUILayoutOption { }

	/// <summary>Immediate-mode GUI: each call is written as a line of Motor.RegistroGUI.</summary>
	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Matrix4x4 matrix = Matrix4x4.identity;

		internal static string Num(float f) { return f.ToString("0.##", CultureInfo.InvariantCulture); }

		public static void Label(Rect position, string text) { GUILayout.Anotar(text ?? ""); }

		/// <summary>Returns what the host typed, cut to maxLength, else the text given.</summary>
		public static string TextField(Rect position, string text, int maxLength)
		{
			if (Motor.TextoTecleado != null)
			{
				text = Motor.TextoTecleado.Length > maxLength ? Motor.TextoTecleado.Substring(0, maxLength) : Motor.TextoTecleado;
				Motor.TextoTecleado = null;
			}
			GUILayout.Anotar("[campo: " + text + "]");
			return text;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Motor.RegistroGUI.Add("textura " + (image == null ? "(ninguna)" : image.name) + " " + position + " giro " + Num(matrix.Giro));
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			double r = angle * Math.PI / 180;
			float c = (float)Math.Cos(r), s = (float)Math.Sin(r);
			Matrix4x4 giro = new Matrix4x4 { m00 = c, m01 = -s, m10 = s, m11 = c,
				m03 = pivotPoint.x - c * pivotPoint.x + s * pivotPoint.y, m13 = pivotPoint.y - s * pivotPoint.x - c * pivotPoint.y };
			GUI.matrix = giro * GUI.matrix;
		}
	}

	public static class GUILayout
	{
		static List<string> fila;

		internal static void Anotar(string celda)
		{
			if (fila != null) fila.Add(celda);
			else Motor.RegistroGUI.Add(celda);
		}

		public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
		public static void Space(float pixels) { }
		public static void BeginArea(Rect screenRect) { }
		public static void EndArea() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) { return scrollPosition; }
		public static void EndScrollView() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { fila = new List<string>(); }
		public static void EndHorizontal()
		{
			List<string> celdas = fila;
			fila = null;
			Motor.RegistroGUI.Add("| " + string.Join(" | ", celdas) + " |");
		}
		public static void Label(string text, params GUILayoutOption[] options) { Anotar(text ?? ""); }
		public static void Label(Texture image, params GUILayoutOption[] options) { Anotar("[" + (image == null ? "" : image.name) + "]"); }

		/// <summary>Returns where the host moved the slider, else the value given.</summary>
		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			if (Motor.ValorDeslizador.HasValue)
			{
				value = Mathf.Clamp(Motor.ValorDeslizador.Value, leftValue, rightValue);
				Motor.ValorDeslizador = null;
			}
			Anotar("[deslizador " + GUI.Num(value) + "]");
			return value;
		}
	}
}
