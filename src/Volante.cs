/*
 * Each physics step, rotates ao toward the steering wheel collider's rotation with a roll of -7
 * times its steer angle. In "Volante" mode it also draws a wheel texture over the on-screen
 * steering area, turned by 5 times that angle.
 */
using UnityEngine;

[System.Serializable]
public class Volante : MonoBehaviour
{
	public GameObject ao;
	public WheelCollider ColliderRuedaDireccion;
	float smooth =10;
	private float SpeedRotation;
	private  string Control;
	
	private Vector2 Centro;
	private float Posicion_X;
	private float Posicion_Y;	
	private float Ancho;
	private float Alto;
	private Rect Encuadre;
	public Texture2D TexturaVolante;
	
	public virtual void Start ()
	{
		Control=PlayerPrefs.GetString("Control","Botones");
		
		// At 1280x720 this is 426 by 255.6 at (25, 422.4) from the top-left. That is the same area
		// the two "Volante" tiles in Controles cover from the bottom-left.
		Ancho= Screen.width/3;
		Alto = Ancho/2 *1.2f;
	
		Posicion_X = Screen.width/50;
		Posicion_Y = Screen.height - ((Screen.width/30) + Alto);
	
		Encuadre = new Rect(Posicion_X,Posicion_Y,Ancho,Alto);
		Centro = new Vector2 (Posicion_X + Ancho/2, Posicion_Y + Alto/2);
	}
	
	public virtual void FixedUpdate ()
	{
		// Both branches do the same thing; each step the Lerp covers 10 × fixedDeltaTime of the
		// remaining turn.
		if(Control=="Acelerometro")
			ao.transform.rotation = Quaternion.Lerp (ao.transform.rotation, ColliderRuedaDireccion.transform.rotation 
				* Quaternion.Euler(0, 0, -ColliderRuedaDireccion.steerAngle*7), smooth * Time.fixedDeltaTime);
		else if(Control=="Botones" || Control=="Volante")
			ao.transform.rotation = Quaternion.Lerp (ao.transform.rotation, ColliderRuedaDireccion.transform.rotation 
				* Quaternion.Euler(0, 0, -ColliderRuedaDireccion.steerAngle*7), smooth * Time.fixedDeltaTime);
	}
	public virtual void OnGUI ()
	{
		if(Control=="Volante")
		{
		// Saved and restored so the rotation applies only to this texture.
		Matrix4x4 matrizGUI=GUI.matrix;
		GUIUtility.RotateAroundPivot(ColliderRuedaDireccion.steerAngle * 5, Centro);
		GUI.DrawTexture(Encuadre, TexturaVolante);
		GUI.matrix=matrizGUI;		
		}
	}
}
