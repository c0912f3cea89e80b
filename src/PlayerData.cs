/// <summary>
/// The player's data, as the game server sends it.
/// </summary>
public class PlayerData
{
    public static PlayerData inst = new PlayerData();

    public DragonInfo dragonData = new DragonInfo();
}
