/*
 * Reads the dragon_knight_talent table once, when constructed, into talents that the round battle
 * looks up by id. A flag cell counts as true only when it is exactly "1", so "0", "true" or an
 * empty cell give false.
 */
using System.Collections.Generic;

/// <summary>
/// The dragon knight talent table, Config/dragon_knight_talent.
/// </summary>
public class DragonKnightTalent
{
    private List<DragonKnightTalentInfo> _talents = new List<DragonKnightTalentInfo>();

    public DragonKnightTalent()
    {
        foreach (string[] row in ConfigManager.LoadTable("dragon_knight_talent"))
        {
            _talents.Add(new DragonKnightTalentInfo
            {
                internalId = int.Parse(row[0]),
                single_attack = row[1] == "1",
                auto_trigger = row[2] == "1",
                mp_cost = int.Parse(row[3]),
                cd = int.Parse(row[4])
            });
        }
    }

    public DragonKnightTalentInfo GetDragonKnightTalentInfo(int id)
    {
        // Gives the first talent with that id, or null when none has it.
        return _talents.Find(talent => talent.internalId == id);
    }
}
