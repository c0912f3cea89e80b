using System.Collections.Generic;

/// <summary>
/// The player's dragon.
/// </summary>
public class DragonInfo
{
    public int level;
    public long DarkPoint;
    public long LightPoint;
    /// <summary>
    /// Ids of the learned skill levels (ConfigDragonSkillMainInfo.internalId).
    /// </summary>
    public List<int> skills = new List<int>();
}
