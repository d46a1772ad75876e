// Stand-in for Unity's engine (UnityEngine): WWW makes a real HTTP GET with the framework's
// HttpClient. It finishes the request in its constructor, so it is done when first yielded.
using System.Net.Http;

namespace UnityEngine
{
    public class WWW
    {
        private static readonly HttpClient client = new HttpClient();

        public string text = "";
        public string error;
        public bool isDone = true;

        public WWW(string url)
        {
            try
            {
                using (HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult())
                {
                    text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode)
                    {
                        error = (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (HttpRequestException e)
            {
                error = e.Message;
            }
        }
    }
}
