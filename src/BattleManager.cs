using System.Collections.Generic;

/// <summary>
/// The round battle and its players.
/// </summary>
public class BattleManager
{
    public static BattleManager Instance = new BattleManager();

    public List<RoundPlayer> players = new List<RoundPlayer>();

    /// <summary>
    /// More than one living player stands on the side opposite the owner.
    /// </summary>
    public bool TargetIsMultiple(RoundPlayer owner)
    {
        return players.FindAll(player => player.Side != owner.Side && player.Health > 0).Count > 1;
    }
}
