// Stand-in for the appC cloud SDK's item store: no store opens and nothing is bought, so every
// count is 0 unless a test's own call (AddItemCount) sets one. The inquiry key is a blank one.
using System.Collections.Generic;

public static class AppC
{
    public static string GetInquiryKey() { return ""; }

    public static class ItemStore
    {
        static readonly Dictionary<string, int> counts = new Dictionary<string, int>();

        public static void OpenItemStoreView() { System.Console.WriteLine("AppC item store opened; nothing bought"); }
        public static int GetItemCount(string itemId) { return counts.TryGetValue(itemId, out var c) ? c : 0; }
        public static void AddItemCount(string itemId, int count) { counts[itemId] = GetItemCount(itemId) + count; }
    }
}
