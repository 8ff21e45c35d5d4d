/*
 * Shows a touch button that dims while pressed and, once every finger lifts, restores its alpha
 * and calls Publicidad.MostrarIntersticialAppBrain. Awake lays the button out before Update polls
 * touches, and the pressed flag links the press and release checks.
 */
using System;
using UnityEngine;

[Serializable]
public class BotonMasJuegos : MonoBehaviour
{
	private GUITexture ImagenBotonMasJuegos;

	private bool BotonMasJuegosPulsado;

	public virtual void Awake()
	{
		this.SituarBotones();
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		for (var i = 0; i < Input.touchCount; i++)
		{
			// Only a touch starting inside the texture's screen rect counts as a press.
			if (Input.GetTouch(i).phase == TouchPhase.Began && this.ImagenBotonMasJuegos.HitTest(Input.GetTouch(i).position))
			{
				Color color = this.ImagenBotonMasJuegos.color;
				color.a = 0.3f;
				this.ImagenBotonMasJuegos.color = color;
				this.BotonMasJuegosPulsado = true;
			}
		}
		// The release fires as soon as no touches remain, wherever the finger ended.
		if (Input.touchCount == 0 && this.BotonMasJuegosPulsado)
		{
			this.BotonMasJuegosPulsado = false;
			Color color = this.ImagenBotonMasJuegos.color;
			color.a = 0.7f;
			this.ImagenBotonMasJuegos.color = color;
			Publicidad.MostrarIntersticialAppBrain();
		}
	}

	public virtual void SituarBotones()
	{
		this.ImagenBotonMasJuegos = this.GetComponent(typeof(GUITexture)) as GUITexture;
		Color color = this.ImagenBotonMasJuegos.color;
		color.a = 0.7f;
		this.ImagenBotonMasJuegos.color = color;
		// A zero position and scale leave pixelInset alone to set the on-screen rect; z = 2 orders
		// it among GUITextures.
		this.ImagenBotonMasJuegos.transform.position = Vector3.zero;
		Vector3 posicion = this.ImagenBotonMasJuegos.transform.position;
		posicion.z = 2;
		this.ImagenBotonMasJuegos.transform.position = posicion;
		this.ImagenBotonMasJuegos.transform.localScale = Vector3.zero;
		Rect inset = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		// On an 800x480 screen this gives width 400, height 50, x 200 and y 24 (5% of the height,
		// measured from the bottom).
		inset.width = Screen.width / 2;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = inset;
		inset = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		inset.height = this.ImagenBotonMasJuegos.guiTexture.pixelInset.width / 8f;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = inset;
		inset = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		inset.x = Screen.width / 2 - this.ImagenBotonMasJuegos.guiTexture.pixelInset.width / 2;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = inset;
		inset = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		inset.y = Screen.height * 0.05f;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = inset;
	}
}
