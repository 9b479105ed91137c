/// <summary>
/// Shared static settings: an item-store initialization flag that starts as false and a fixed group
/// id string.
/// </summary>
public static class AppCStatic {
	public static bool ITEMSTORE_INITIALIZE_FLG;
	public static string GROUP_ID = "LC_GR";
}
