/// <summary>
/// One dragon knight talent: a skill of the round battle.
/// </summary>
public class DragonKnightTalentInfo
{
    public int internalId;
    public bool single_attack;
    public bool auto_trigger;
    public int mp_cost;
    /// <summary>
    /// Rounds the skill cannot be used after it is cast.
    /// </summary>
    public int cd;

    public bool IsSingleAttack()
    {
        return single_attack;
    }

    public bool AutoTriggerCheck()
    {
        return auto_trigger;
    }
}
