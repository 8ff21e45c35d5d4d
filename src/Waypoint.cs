using UnityEngine;

/// <summary>
/// A point of the rivals' route; each one knows the next, so the points make a loop round the
/// circuit.
/// </summary>
[System.Serializable]
public class Waypoint : MonoBehaviour
{
	public Waypoint Siguiente;
	
	public virtual float CalculateDistance (Vector3 Posicion)
	{
		return Vector3.Distance(transform.position, Posicion);
	}
	
	//Dentro de la distancia dada el objetivo pasa al siguiente punto; si no, sigue siendo este.
	public virtual Waypoint CalculateTargetPosition (Vector3 Posicion, float Distancia)
	{
		if(CalculateDistance(Posicion) < Distancia)
			return Siguiente;
		return this;
	}
}
