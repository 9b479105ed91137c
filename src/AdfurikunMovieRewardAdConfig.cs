/// <summary>
/// Per-platform app ID pair, marked serializable so Unity can save it.
/// </summary>
[System.Serializable]
public class AdfurikunMovieRewardAdConfig {
    public string iPhoneAppID;
    public string androidAppID;
}
