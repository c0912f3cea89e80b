using System;
using System.Collections.Generic;

/// <summary>
/// The dragon skill group table, Config/dragon_skill_group.
/// </summary>
public class ConfigDragonSkillGroup
{
    private List<ConfigDragonSkillGroupInfo> _groups = new List<ConfigDragonSkillGroupInfo>();

    public ConfigDragonSkillGroup()
    {
        foreach (string[] row in ConfigManager.LoadTable("dragon_skill_group"))
        {
            _groups.Add(new ConfigDragonSkillGroupInfo
            {
                internalId = int.Parse(row[0]),
                power_type = Enum.Parse<SkillContainer.SkillPowerType>(row[1]),
                learn_method = int.Parse(row[2])
            });
        }
    }

    public ConfigDragonSkillGroupInfo GetDragonSkillGroupInfo(int groupId)
    {
        return _groups.Find(group => group.internalId == groupId);
    }

    public List<ConfigDragonSkillGroupInfo> GetLightDragonSkillGroupInfo()
    {
        return _groups.FindAll(group => group.power_type == SkillContainer.SkillPowerType.Light);
    }

    public List<ConfigDragonSkillGroupInfo> GetDarkDragonSkillGroupInfo()
    {
        return _groups.FindAll(group => group.power_type == SkillContainer.SkillPowerType.Dark);
    }

    /// <summary>
    /// The dragon has learned a skill of the group.
    /// </summary>
    public bool CheckDragonSkillGroupIsUnLock(int groupId)
    {
        return ConfigManager.inst.DB_ConfigDragonSkillMain.GetCurrentMaxLevSkillByGroupId(groupId) != null;
    }

    /// <summary>
    /// The dragon's level reaches the one that the group's skill of that level needs.
    /// </summary>
    public bool IsDragonLevelSatisfied(int groupId, int level)
    {
        ConfigDragonSkillMainInfo skill = ConfigManager.inst.DB_ConfigDragonSkillMain.GetSkillByGroupAndLevel(groupId, level);
        return skill != null && PlayerData.inst.dragonData.level >= skill.dragon_level;
    }
}
