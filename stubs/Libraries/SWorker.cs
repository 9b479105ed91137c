// Stand-in for the SocialWorker plugin: no app posts; it prints what was asked and calls back.
using System;

namespace SWorker
{
    public class SocialWorkerResult { }

    public static class SocialWorker
    {
        public static void PostTwitter(string message, string url, string imagePath, Action<SocialWorkerResult> onResult)
        {
            Console.WriteLine("Twitter: " + message + " " + url + " " + imagePath);
            onResult(new SocialWorkerResult());
        }
    }
}
