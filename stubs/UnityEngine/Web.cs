// Stand-in for Unity's WWW and WWWForm: a real HTTP request (GET, or POST of the form's fields).
// The code's server address (http://game-server.example) is rewritten to the one the GAME_SERVER
// setting names (the game-server stand-in on this machine); with no setting the game is offline
// and the request fails, as on a phone with no network. Game time runs faster than real time, so
// the request is done before the frames go on (the coroutine resumes the next frame): runs repeat.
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
    }

    public class WWW
    {
        const string CodeServer = "http://game-server.example";
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        readonly Task<string> request;

        public WWW(string url) : this(url, null) { }

        public WWW(string url, WWWForm form)
        {
            var server = Environment.GetEnvironmentVariable("GAME_SERVER");
            if (string.IsNullOrEmpty(server) || !url.StartsWith(CodeServer))
            {
                error = "offline";
                request = Task.FromResult("");
                return;
            }
            url = server.TrimEnd('/') + url.Substring(CodeServer.Length);
            request = Send(url, form);
            request.Wait();
        }

        async Task<string> Send(string url, WWWForm form)
        {
            try
            {
                var response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
                return await response.Content.ReadAsStringAsync();
            }
            catch (Exception e)
            {
                error = e.Message;
                return "";
            }
        }

        public bool isDone { get { return request.IsCompleted; } }
        internal string error { get; private set; }
        public string text { get { return request.Result; } }

        public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
    }
}
