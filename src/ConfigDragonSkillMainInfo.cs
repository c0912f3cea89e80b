/// <summary>
/// One level of a dragon skill.
/// </summary>
public class ConfigDragonSkillMainInfo
{
    public int internalId;
    public int group_id;
    public int level;
    public int dragon_level;
    public long upgrade_cost;
    public string name;
}
