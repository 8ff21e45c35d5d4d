using System;
using UnityEngine;

[Serializable]
public class BotonMasJuegos : MonoBehaviour
{
	private GUITexture ImagenBotonMasJuegos;

	private bool BotonMasJuegosPulsado;

	public BotonMasJuegos()
	{
	}

	public virtual void Awake()
	{
		this.SituarBotones();
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var flag = true;
		for (var i = 0; i < UnityEngine.Input.touchCount; i = i + 1)
		{
			// Only the Began phase counts, so sliding a finger onto the button does not press it.
			if (UnityEngine.Input.GetTouch(i).phase == UnityEngine.TouchPhase.Began && this.ImagenBotonMasJuegos.HitTest(UnityEngine.Input.GetTouch(i).position))
			{
				float single = 0.3f;
				Color color = this.ImagenBotonMasJuegos.color;
				color.a = single;
				this.ImagenBotonMasJuegos.color = color;
				this.BotonMasJuegosPulsado = true;
			}
		}
		// The ad fires only once no finger remains on screen, and it fires even if the press began
		// on the button and ended elsewhere.
		if (UnityEngine.Input.touchCount == 0 && this.BotonMasJuegosPulsado == flag)
		{
			this.BotonMasJuegosPulsado = false;
			float single2 = 0.7f;
			Color color2 = this.ImagenBotonMasJuegos.color;
			color2.a = single2;
			this.ImagenBotonMasJuegos.color = color2;
			Publicidad.MostrarIntersticialAppBrain();
		}
	}

	public virtual void SituarBotones()
	{
		this.ImagenBotonMasJuegos = this.GetComponent(typeof(GUITexture)) as GUITexture;
		float single = 0.7f;
		Color color = this.ImagenBotonMasJuegos.color;
		color.a = single;
		this.ImagenBotonMasJuegos.color = color;
		this.ImagenBotonMasJuegos.transform.position = Vector3.zero;
		var num = 2;
		Vector3 vector3 = this.ImagenBotonMasJuegos.transform.position;
		// z sets draw order among GUITextures; a higher z draws on top.
		vector3.z = num;
		this.ImagenBotonMasJuegos.transform.position = vector3;
		// With scale zero and position at the origin, the GUITexture draws only from pixelInset,
		// so the following values are screen pixels measured from the bottom-left corner.
		this.ImagenBotonMasJuegos.transform.localScale = Vector3.zero;
		// Integer division: a 1080-pixel screen gives width 540, height 67.5 and x 270.
		var num2 = UnityEngine.Screen.width / 2;
		Rect rect = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		rect.width = num2;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = rect;
		var single2 = this.ImagenBotonMasJuegos.guiTexture.pixelInset.width / 8f;
		Rect rect2 = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		rect2.height = single2;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = rect2;
		var num4 = UnityEngine.Screen.width / 2 - this.ImagenBotonMasJuegos.guiTexture.pixelInset.width / 2;
		Rect rect4 = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		rect4.x = num4;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = rect4;
		// The bottom edge sits 5% of the screen height above the bottom.
		var single4 = (float)UnityEngine.Screen.height * 0.05f;
		Rect rect6 = this.ImagenBotonMasJuegos.guiTexture.pixelInset;
		rect6.y = single4;
		this.ImagenBotonMasJuegos.guiTexture.pixelInset = rect6;
	}

	public virtual void Main()
	{
	}
}
