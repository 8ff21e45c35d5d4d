// The host's circuit scene and race prefabs (placeholder until written).
using UnityEngine;

public static partial class Escenas
{
	static void Circuito() { Comunes(); }
	static void RegistrarRecursos() { }
}
