using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The dragon skill table, Config/dragon_skill_main: every level of every skill group.
/// </summary>
public class ConfigDragonSkillMain
{
    private List<ConfigDragonSkillMainInfo> _skills = new List<ConfigDragonSkillMainInfo>();

    public ConfigDragonSkillMain()
    {
        foreach (string[] row in ConfigManager.LoadTable("dragon_skill_main"))
        {
            _skills.Add(new ConfigDragonSkillMainInfo
            {
                internalId = int.Parse(row[0]),
                group_id = int.Parse(row[1]),
                level = int.Parse(row[2]),
                dragon_level = int.Parse(row[3]),
                upgrade_cost = long.Parse(row[4]),
                name = row[5]
            });
        }
    }

    public ConfigDragonSkillMainInfo GetDragonSkillMainInfo(int skillId)
    {
        return _skills.Find(skill => skill.internalId == skillId);
    }

    public ConfigDragonSkillMainInfo GetSkillByGroupAndLevel(int groupId, int level)
    {
        return _skills.Find(skill => skill.group_id == groupId && skill.level == level);
    }

    /// <summary>
    /// The group's lowest level.
    /// </summary>
    public ConfigDragonSkillMainInfo GetCurrentMinLevSkillByGroupId(int groupId)
    {
        return _skills.Where(skill => skill.group_id == groupId).MinBy(skill => skill.level);
    }

    /// <summary>
    /// The group's highest level that the dragon has learned, null when it has learned none.
    /// </summary>
    public ConfigDragonSkillMainInfo GetCurrentMaxLevSkillByGroupId(int groupId)
    {
        return PlayerData.inst.dragonData.skills.Select(GetDragonSkillMainInfo).Where(skill => skill.group_id == groupId).MaxBy(skill => skill.level);
    }

    /// <summary>
    /// A next level exists, the dragon's level reaches it and the dragon's points of the group's
    /// power cover its cost.
    /// </summary>
    public bool CheckCanUpgrade(int skillId)
    {
        ConfigDragonSkillMainInfo skill = GetDragonSkillMainInfo(skillId);
        ConfigDragonSkillMainInfo next = GetSkillByGroupAndLevel(skill.group_id, skill.level + 1);
        if (next == null || !ConfigManager.inst.DB_ConfigDragonSkillGroup.IsDragonLevelSatisfied(skill.group_id, next.level))
        {
            return false;
        }
        DragonInfo dragon = PlayerData.inst.dragonData;
        bool light = ConfigManager.inst.DB_ConfigDragonSkillGroup.GetDragonSkillGroupInfo(skill.group_id).power_type == SkillContainer.SkillPowerType.Light;
        return (light ? dragon.LightPoint : dragon.DarkPoint) >= next.upgrade_cost;
    }
}
