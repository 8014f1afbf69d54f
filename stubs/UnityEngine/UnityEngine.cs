// A plain stand-in for the Unity engine, not Unity itself: just the members that the scripts in
// src/ call, so that they build and run without the engine. The host (example/ or a test) creates
// the components, sets Time.deltaTime and calls Start and Update.
using System;
using System.Net.Http;

namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        // As Unity's int overload: min is included, max is left out.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Time
    {
        // Seconds since the last frame; the host sets it before each frame.
        public static float deltaTime;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text = "";
    }

    public class Slider
    {
        public float value;
    }

    public class Scrollbar
    {
        public float value;
    }
}

namespace UnityEngine.Networking
{
    public class DownloadHandler
    {
        public string text = "";
    }

    public class UnityWebRequest : IDisposable
    {
        private readonly string url;
        public bool isHttpError;
        public bool isNetworkError;
        public string error;
        public DownloadHandler downloadHandler = new DownloadHandler();

        private UnityWebRequest(string url)
        {
            this.url = url;
        }

        public static UnityWebRequest Get(string url)
        {
            return new UnityWebRequest(url);
        }

        // Makes the real GET (HttpClient honours the http_proxy setting) and returns once it is
        // done, so the coroutine that yields it goes on at its next step.
        public object SendWebRequest()
        {
            try
            {
                using (HttpClient client = new HttpClient())
                using (HttpResponseMessage response = client.GetAsync(url).GetAwaiter().GetResult())
                {
                    downloadHandler.text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    if (!response.IsSuccessStatusCode)
                    {
                        isHttpError = true;
                        error = "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase;
                    }
                }
            }
            catch (Exception e) when (e is HttpRequestException || e is OperationCanceledException)
            {
                isNetworkError = true;
                error = e.Message;
            }
            return this;
        }

        // Nothing is held between calls here: SendWebRequest releases its HttpClient itself.
        public void Dispose()
        {
        }
    }
}
