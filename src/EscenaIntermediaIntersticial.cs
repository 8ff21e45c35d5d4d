/*
 * Restores normal speed and volume, asks Publicidad for an interstitial, waits two scaled seconds
 * (needing timeScale 1), then loads MENU_PRINCIPAL.
 */
using UnityEngine;
using System.Collections;

public class EscenaIntermediaIntersticial : MonoBehaviour 
{
	public virtual IEnumerator Start () 
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
		
		Publicidad.MostrarIntersticialAdmob();
		
		yield return new WaitForSeconds(2);
        Application.LoadLevel("MENU_PRINCIPAL");
	}
}
