// The online ranking: a lap time sent after a quick-lap race is listed for its circuit, through the
// scores server stand-in that HTTP_PROXY points the game at.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Microsoft.AspNetCore.Builder;
using UnityEngine;
using Xunit;

public class PruebasRanking : Prueba
{
	/// <summary>
	/// Passing null removes HTTP_PROXY, which is what Dispose relies on so no later test inherits
	/// this address.
	/// </summary>
	static void Apuntar(string proxy) { Environment.SetEnvironmentVariable("HTTP_PROXY", proxy); }

	public override void Dispose() { Apuntar(null); base.Dispose(); }

	/// <summary>
	/// Keeps listing rows from the GUI log, those starting with "|  |", and drops the header, the
	/// only row containing POSITION.
	/// </summary>
	static string[] Filas() { return Motor.RegistroGUI.Where(f => f.StartsWith("|  |") && !f.Contains("POSITION")).ToArray(); }

	[Fact]
	public void UnTiempoEnviadoSeListaEnSuPuestoEntreLosDeSuCircuito()
	{
		// Port 0 lets the system pick a free port; the real address is read back from Urls once
		// the server has started.
		WebApplication servidor = ServidorPuntuaciones.Crear("http://127.0.0.1:0");
		servidor.StartAsync().Wait();
		try
		{
			string direccion = servidor.Urls.First();
			Apuntar(direccion);
			// Two MONACO times bracket the one sent later, and the SPAIN time must not show up in
			// the MONACO list.
			using (HttpClient cliente = new HttpClient())
				foreach (string[] e in new[] { new[] { "ANA", "00:59:10", "MONACO" }, new[] { "LUIS", "01:30:00", "MONACO" }, new[] { "EVA", "00:10:00", "SPAIN" } })
					cliente.PostAsync(direccion + "/Unity3D/HighScoreTruckRacingNitro.php", new FormUrlEncodedContent(new Dictionary<string, string> {
						{ "action", "submit_highscore" }, { "name", e[0] }, { "score", e[1] }, { "circuito", e[2] }, { "coche", "Standard" } })).Result.EnsureSuccessStatusCode();

			// 75.5 seconds on MONACO with one lap done enables the upload; it is listed as
			// 01:15:50 (1 minute, 15.50 seconds), which sorts between 00:59:10 and 01:30:00.
			VariablesGlobales.CircuitoVueltaRapida = "MONACO";
			VariablesGlobales.TiempoVueltaRapida = 75.5f;
			VariablesGlobales.NumeroTotalVueltasCarreraVueltaRapida = 1;
			Cargar("ESCENA_RESULT_VUELTA_RAPIDA");
			Anfitrion.Tocar("BotonIntroducirDatosOnline");
			Assert.Equal("ESCENA_INTRODUCIR_DATOS_RANKING_ONLINE", Motor.EscenaActual);
			Anfitrion.Teclear("PEPE");
			Anfitrion.Tocar("BotonSubirPuntuacionOnline");
			Anfitrion.Esperar(0.02f);
			Assert.Contains("DATA RECEIVED!!!", Motor.RegistroGUI);

			Cargar("MENU_RANKING_CIRCUITOS");
			Anfitrion.Tocar("MONACO");
			// The listing scene is only checked after a full second, and its rows after 0.04
			// seconds more.
			Anfitrion.Esperar(1f);
			Assert.Equal("ESCENA_MOSTRAR_LISTADO_RANKING", Motor.EscenaActual);
			Anfitrion.Esperar(0.04f);
			Assert.Equal(new[] { "|  | 1 | ANA | 00:59:10 | Standard |", "|  | 2 | PEPE | 01:15:50 | Standard |", "|  | 3 | LUIS | 01:30:00 | Standard |" }, Filas());
		}
		finally { servidor.StopAsync().Wait(); }
	}

	[Fact]
	public void SinServidorElEnvioDaErrorYLaListaQuedaEnLaCabecera()
	{
		// Binding port 0 and stopping at once yields a port with nothing listening, so the upload
		// through that proxy has to fail.
		TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
		libre.Start();
		int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
		libre.Stop();
		Apuntar("http://127.0.0.1:" + puerto);
		VariablesGlobales.TiempoVueltaRapida = 75.5f;
		Cargar("ESCENA_INTRODUCIR_DATOS_RANKING_ONLINE");
		Anfitrion.Teclear("PEPE");
		Anfitrion.Tocar("BotonSubirPuntuacionOnline");
		Anfitrion.Esperar(0.02f);
		Assert.DoesNotContain("DATA RECEIVED!!!", Motor.RegistroGUI);
		Assert.Contains(Motor.RegistroGUI, f => f.StartsWith("ERROR: "));

		Cargar("ESCENA_MOSTRAR_LISTADO_RANKING");
		Anfitrion.Esperar(0.04f);
		// Substring(3) skips the first three characters of the header row before comparing it.
		Assert.Equal("| POSITION | NAME | TIME | MODEL TRUCK |", Motor.RegistroGUI.Single(f => f.Contains("POSITION")).Substring(3));
		Assert.Empty(Filas());
		// The way back to the main menu still works when the list is empty.
		Anfitrion.Tocar("ImagenBotonMenuPrincipal");
		Assert.Equal("MENU_PRINCIPAL", Motor.EscenaActual);
	}

	[Fact]
	public void SinVueltasHechasNoSePuedeSubirElTiempo()
	{
		// With no lap count set by this test, the upload button shows at 0.3 alpha and tapping it
		// leaves the scene unchanged, while the circuit selection button still works.
		Cargar("ESCENA_RESULT_VUELTA_RAPIDA");
		Assert.Equal(0.3f, Alfa("BotonIntroducirDatosOnline"));
		Anfitrion.Tocar("BotonIntroducirDatosOnline");
		Assert.Equal("ESCENA_RESULT_VUELTA_RAPIDA", Motor.EscenaActual);
		Anfitrion.Tocar("BotonSeleccionarCircuito");
		Assert.Equal("MENU_CIRCUITOS", Motor.EscenaActual);
	}
}
