using UnityEngine;

/// <summary>
/// Analogue gauge of the race HUD: its needle turns by the value it is given (km/h, or the 0 to
/// 240 levels of nitro and engine damage) about the centre of the dial.
/// </summary>
[System.Serializable]
public class IndicadorAnalogico : MonoBehaviour
{
	public Texture2D TexturaAguja;
	public Rect Encuadre;
	private float Angulo;
	
	public virtual void SetAngle (float Valor)
	{
		Angulo = Valor;
	}
	
	public virtual void OnGUI ()
	{
		// Como en Volante, se restaura la matriz para que el giro no pase a otras llamadas.
		Matrix4x4 matrizGUI = GUI.matrix;
		GUIUtility.RotateAroundPivot(Angulo, new Vector2(Encuadre.x + Encuadre.width/2, Encuadre.y + Encuadre.height/2));
		GUI.DrawTexture(Encuadre, TexturaAguja);
		GUI.matrix = matrizGUI;
	}
}
