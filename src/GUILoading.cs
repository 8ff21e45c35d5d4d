using UnityEngine;

/// <summary>
/// Loading screen: once activated, just before a scene load, its texture covers the screen.
/// </summary>
[System.Serializable]
public class GUILoading : MonoBehaviour
{
	public Texture2D TexturaLoading;
	private bool LoadingActivado;
	
	public virtual void ActivarLoading ()
	{
		LoadingActivado = true;
	}
	
	public virtual void OnGUI ()
	{
		if(LoadingActivado)
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), TexturaLoading);
	}
}
