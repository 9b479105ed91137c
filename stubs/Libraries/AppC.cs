// Stand-in for the appC cloud SDK: its setup (AppCCloud, a scene object) finishes at once and
// reports to the callback object the scene names; the item store opens no view and nothing is
// bought, so every count is 0 unless a test's own call (AddItemCount) sets one. The inquiry key
// is a fixed one.
using System.Collections.Generic;
using UnityEngine;

public static class AppC
{
    public static string GetInquiryKey() { return "INQ0000000"; }

    public static class ItemStore
    {
        static readonly Dictionary<string, int> counts = new Dictionary<string, int>();

        public static void OpenItemStoreView() { System.Console.WriteLine("AppC item store opened; nothing bought"); }
        public static int GetItemCount(string itemId) { return counts.TryGetValue(itemId, out var c) ? c : 0; }
        public static void AddItemCount(string itemId, int count) { counts[itemId] = GetItemCount(itemId) + count; }
    }
}

/// <summary>The SDK's setup in the scene: when it starts, it reports FinishedSetupAppC(true).</summary>
public class AppCCloud : MonoBehaviour
{
    public GameObject callbackObject;

    void Start()
    {
        System.Console.WriteLine("AppC setup finished");
        SdkMessage.Send(callbackObject, "FinishedSetupAppC", true);
    }
}
