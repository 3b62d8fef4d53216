// A plain stand-in for Unity Ads: it prints that a video ad was shown.
namespace UnityEngine.Advertisements;

public static class Advertisement
{
    public static void Show() => Console.WriteLine("Video ad shown");
}
