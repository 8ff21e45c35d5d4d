// Starts the game as the engine's player would: the first scene, then one command a line from
// standard input. The first argument names the PlayerPrefs file (default preferencias.txt).
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Anfitrion.Iniciar(args.Length > 0 ? args[0] : "preferencias.txt");
		string linea;
		while ((linea = Console.ReadLine()) != null)
			if (!Anfitrion.Ejecutar(linea)) break;
	}
}
