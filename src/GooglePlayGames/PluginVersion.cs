namespace GooglePlayGames
{
/// <summary> Plugin Version string </summary>
public class PluginVersion {

    /// <summary> Integer Version Identifier. See <see cref="PluginVersion.VersionString"/> </summary>
    public const int VersionInt = 2320;

    /// <summary> String identifier of the version. </summary>
    public const string VersionString = "0.9.10";

    // Minimum Google Play Services Version Code
    public const long MinGmsCoreVersionCode = 6111000L;
}
}
