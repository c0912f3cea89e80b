using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Holds the game's config tables, read from Resources/Config.
/// </summary>
public class ConfigManager
{
    public static ConfigManager inst = new ConfigManager();

    public DragonKnightTalent DB_DragonKnightTalent = new DragonKnightTalent();
    public ConfigDragonSkillGroup DB_ConfigDragonSkillGroup = new ConfigDragonSkillGroup();
    public ConfigDragonSkillMain DB_ConfigDragonSkillMain = new ConfigDragonSkillMain();

    /// <summary>
    /// The rows of a table: cells split by commas, the header line left out.
    /// </summary>
    public static List<string[]> LoadTable(string name)
    {
        TextAsset table = AssetManager.Instance.HandyLoad("Config/" + name, typeof(TextAsset)) as TextAsset;
        return table.text.Split('\n').Skip(1).Where(line => line.Trim().Length > 0).Select(line => line.Trim().Split(',')).ToList();
    }
}
