// Stand-in for the Unity engine, not Unity itself: WWWForm and WWW make a real HTTP POST of the
// form's fields. The request is made when the WWW is created, so it is done when a coroutine
// yields it.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };

		public WWW(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = client.PostAsync(url, new FormUrlEncodedContent(form.fields)).GetAwaiter().GetResult();
				text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
			{
				text = "";
				error = e.Message;
			}
			isDone = true;
		}

		public string text { get; }
		/// <summary>Null on success.</summary>
		public string error { get; }
		public bool isDone { get; }
	}
}
