/*
 * On Start, initializes AppBrain and then requests an AdMob interstitial through Publicidad's
 * static helpers.
 */
using UnityEngine;

[System.Serializable]
public class IniciarPublicidad : MonoBehaviour
{
	public virtual void  Start ()
	{
		Publicidad.IniciarAppBrain();
		Publicidad.IniciarIntersticialAdmob();
	}
}
