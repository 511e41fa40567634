// Stand-in for UnityEngine.WWW: fetches with .NET's HttpClient, through the proxy that the standard http_proxy
// setting names.
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : IDisposable
	{
		readonly Task task;
		byte[] _bytes;
		string _error;

		public WWW(string url)
		{
			task = Fetch(url);
		}

		async Task Fetch(string url)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy") ?? Environment.GetEnvironmentVariable("HTTP_PROXY");
			var handler = new HttpClientHandler { UseProxy = !string.IsNullOrEmpty(proxy) };
			if (handler.UseProxy)
				handler.Proxy = new WebProxy(proxy);
			try
			{
				using (var client = new HttpClient(handler) { Timeout = TimeSpan.FromSeconds(10) })
				using (HttpResponseMessage response = await client.GetAsync(url))
				{
					_bytes = await response.Content.ReadAsByteArrayAsync();
					if (!response.IsSuccessStatusCode)
						_error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				_bytes = new byte[0];
				_error = e.Message;
			}
		}

		public bool isDone { get { return task.IsCompleted; } }
		/// <summary>
		/// Only ever 0 or 1, while Unity's progress rises during the download.
		/// </summary>
		public float progress { get { return isDone ? 1f : 0f; } }
		public byte[] bytes { get { return isDone ? _bytes : null; } }
		public string error { get { return isDone ? _error : null; } }
		public string text { get { return isDone ? Encoding.UTF8.GetString(_bytes) : null; } }

		/// <summary>
		/// Does nothing and the fetch runs on, while Unity's Dispose aborts a download still in
		/// progress.
		/// </summary>
		public void Dispose()
		{
		}
	}
}
