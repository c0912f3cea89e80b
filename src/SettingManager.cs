/// <summary>
/// The player's settings.
/// </summary>
public class SettingManager
{
    public static SettingManager Instance = new SettingManager();

    /// <summary>
    /// Sound effects are turned off. Off by default.
    /// </summary>
    public bool IsSFXOff;
}
