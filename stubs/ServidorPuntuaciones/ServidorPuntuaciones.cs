// Stand-in for the game's online scores server (HighScoreTruckRacingNitro.php), which is not available.
// It keeps, in memory, what the game sends with action=submit_highscore and, for action=show_highscore,
// answers that circuit's list as name</next>score</next>coche</next>..., best (lowest) time first.
// The game reaches it as an HTTP proxy (absolute-form requests), so it routes on the path only, any host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

public static class ServidorPuntuaciones
{
	private sealed record Entrada(string Nombre, string Tiempo, string Circuito, string Coche);

	public static WebApplication Crear(string url)
	{
		var builder = WebApplication.CreateSlimBuilder();
		builder.Logging.SetMinimumLevel(LogLevel.Warning);
		var app = builder.Build();
		app.Urls.Add(url);

		var Entradas = new List<Entrada>();   // one list per server instance
		app.MapPost("/Unity3D/HighScoreTruckRacingNitro.php", async (HttpContext contexto) =>
		{
			if (!contexto.Request.HasFormContentType) return Results.Text("form expected", "text/plain; charset=utf-8", statusCode: 400);
			var form = await contexto.Request.ReadFormAsync();
			string accion = form["action"].ToString();
			if (accion == "submit_highscore")
			{
				lock (Entradas)
					Entradas.Add(new Entrada(form["name"].ToString(), form["score"].ToString(),
						form["circuito"].ToString(), form["coche"].ToString()));
				return Results.Text("OK", "text/plain; charset=utf-8");
			}
			if (accion == "show_highscore")
			{
				string circuito = form["circuito"].ToString();
				var texto = new StringBuilder();
				lock (Entradas)   // OrderBy is stable: equal times keep insertion order
					foreach (var e in Entradas.Where(e => e.Circuito == circuito).OrderBy(e => Centesimas(e.Tiempo)))
						texto.Append(e.Nombre).Append("</next>").Append(e.Tiempo).Append("</next>").Append(e.Coche).Append("</next>");
				return Results.Text(texto.ToString(), "text/plain; charset=utf-8");
			}
			return Results.Text("unknown action", "text/plain; charset=utf-8", statusCode: 400);
		});
		return app;
	}

	// "mm:ss:cc" -> hundredths of a second; text that does not parse sorts last.
	private static long Centesimas(string tiempo)
	{
		string[] partes = tiempo.Split(':');
		if (partes.Length != 3) return long.MaxValue;
		long total = 0;
		foreach (var (parte, factor) in partes.Zip(new long[] { 6000, 100, 1 }))
		{
			if (!long.TryParse(parte, out long n) || n < 0) return long.MaxValue;
			total += n * factor;
		}
		return total;
	}

	public static void Main(string[] args)
	{
		string url = "http://127.0.0.1:5080";
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--urls" && i + 1 < args.Length) url = args[i + 1];
			else if (args[i].StartsWith("--urls=")) url = args[i].Substring("--urls=".Length);
		}
		var app = Crear(url);
		app.StartAsync().GetAwaiter().GetResult();
		Console.WriteLine("ServidorPuntuaciones listening on " + string.Join(", ", app.Urls));
		app.WaitForShutdownAsync().GetAwaiter().GetResult();
	}
}
