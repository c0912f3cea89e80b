using System.Collections.Generic;

/// <summary>
/// A player of the round battle. Each round its RoundPlayerAction chooses a skill and the player
/// casts it.
/// </summary>
public class RoundPlayer
{
    public int Health { get; set; }
    public int HealthMax { get; set; }
    public int MP { get; set; }
    public int Side { get; set; }

    private List<int> _skills = new List<int>();
    /// <summary>
    /// Rounds left before each skill can be used again.
    /// </summary>
    private Dictionary<int, int> _cds = new Dictionary<int, int>();
    private RoundPlayerAction _action;

    public List<int> GetAllSkills()
    {
        return _skills;
    }

    public void SetSkills(List<int> skills)
    {
        _skills = skills;
        _action = new RoundPlayerAction(this);
    }

    public int GetCd(int skillId)
    {
        return _cds.GetValueOrDefault(skillId);
    }

    public bool HasCd(int skillId)
    {
        return GetCd(skillId) > 0;
    }

    public bool CheckMp(int skillId)
    {
        return MP >= ConfigManager.inst.DB_DragonKnightTalent.GetDragonKnightTalentInfo(skillId).mp_cost;
    }

    /// <summary>
    /// Plays one round: the cooldowns count down, and the chosen skill spends its MP and starts its
    /// cooldown. The normal attack, 0, costs nothing. Returns the chosen skill.
    /// </summary>
    public int PlayRound()
    {
        _action.Play();
        for (int i = 0; i < _skills.Count; i++)
        {
            if (HasCd(_skills[i]))
            {
                _cds[_skills[i]]--;
            }
        }
        int skillId = _action.SkillId;
        if (skillId != 0)
        {
            DragonKnightTalentInfo info = ConfigManager.inst.DB_DragonKnightTalent.GetDragonKnightTalentInfo(skillId);
            MP -= info.mp_cost;
            _cds[skillId] = info.cd;
        }
        return skillId;
    }
}
