/*
 * Turns on exponential scene fog at density 0.0003; only Linear fog uses the start and end
 * distances.
 */
using UnityEngine;

public class EfectosEspeciales : MonoBehaviour 
{
	public virtual void Start () 
	{
		RenderSettings.fogMode = FogMode.Exponential;
		RenderSettings.fogStartDistance = 700;
		RenderSettings.fogEndDistance = 800;
		RenderSettings.fogDensity = 0.0003f;
		RenderSettings.fog = true;
	}
	
	public virtual void Update () 
	{
	
	}
}
