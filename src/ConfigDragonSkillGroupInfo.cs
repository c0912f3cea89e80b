/// <summary>
/// One dragon skill group: the levels of one skill.
/// </summary>
public class ConfigDragonSkillGroupInfo
{
    public int internalId;
    public SkillContainer.SkillPowerType power_type;
    /// <summary>
    /// 1: learned by dragon level.
    /// </summary>
    public int learn_method;
}
