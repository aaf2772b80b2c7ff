// Stand-in for the Unity engine's WWW: a GET over real HTTP (HttpClient), done in the constructor,
// so isDone, text and error are ready at once. Only what the game's scripts call. Not Unity's code.
using System;
using System.Net.Http;

namespace UnityEngine
{
    public class WWW
    {
        private static readonly HttpClient client = new HttpClient();

        public WWW(string url)
        {
            try
            {
                using (var response = client.GetAsync(url).Result)
                {
                    text = response.Content.ReadAsStringAsync().Result;
                    error = response.IsSuccessStatusCode ? null : (int)response.StatusCode + " " + response.ReasonPhrase;
                }
            }
            catch (AggregateException e)
            {
                text = "";
                error = e.InnerException.Message;
            }
            isDone = true;
        }

        public bool isDone { get; private set; }

        /// <summary>The answer's body, an error's too.</summary>
        public string text { get; private set; }

        /// <summary>Null on success, else the status ("404 Not Found") or why no answer came.</summary>
        public string error { get; private set; }
    }
}
