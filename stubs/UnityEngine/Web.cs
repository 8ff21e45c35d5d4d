// Stand-in for the Unity engine's WWW and WWWForm: a real HTTP POST of the form through
// HttpClient. The proxy follows HTTP_PROXY, read when each request starts.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> Campos = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { Campos.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
	}

	public sealed class WWW
	{
		readonly Task<string> peticion;
		public string text { get; private set; } = "";
		/// <summary>Null once an answer came back with a success status; else why the request failed.</summary>
		public string error { get; private set; }

		public WWW(string url, WWWForm form)
		{
			peticion = Enviar(url, form);
		}

		static async Task<string> Enviar(string url, WWWForm form)
		{
			string proxy = Environment.GetEnvironmentVariable("HTTP_PROXY");
			HttpClientHandler manejador = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
			if (manejador.UseProxy) manejador.Proxy = new WebProxy(proxy);
			using (HttpClient cliente = new HttpClient(manejador) { Timeout = TimeSpan.FromSeconds(10) })
			using (HttpResponseMessage respuesta = await cliente.PostAsync(url, new FormUrlEncodedContent(form.Campos)))
			{
				string cuerpo = await respuesta.Content.ReadAsStringAsync();
				if (!respuesta.IsSuccessStatusCode) throw new HttpRequestException((int)respuesta.StatusCode + " " + respuesta.ReasonPhrase);
				return cuerpo;
			}
		}

		/// <summary>Waits for the answer; a coroutine that yields this WWW resumes once it is done.</summary>
		internal void Esperar()
		{
			try { text = peticion.GetAwaiter().GetResult(); }
			catch (Exception e) { Motor.Imprimir("WWW: " + e.Message); text = ""; error = e.Message; }
		}
	}
}
