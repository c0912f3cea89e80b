/*
 * Chooses which skill a round player uses, through a behaviour tree built once from the owner's
 * skills. The root selector tries one sequence per skill, in the order GetAllSkills returns them,
 * and then a normal attack. Play resets and runs the tree, and SkillId holds the id that the
 * chosen action recorded.
 */
using System.Collections.Generic;

public class RoundPlayerAction
{
    private RoundPlayer _owner;
    private BTNode _root;

    private int _skillId;

    public RoundPlayerAction(RoundPlayer owner)
    {
        _owner = owner;
        CreateBTNode();
    }

    public void Play()
    {
        _root.Reset();
        _root.Execute();
    }

    public int SkillId
    {
        get
        {
            return _skillId;
        }
    }

    void CreateBTNode()
    {
        BTNodeSelector root = new BTNodeSelector();
        root.NodeName = "Root";

        List<int> allSkills = _owner.GetAllSkills();

        for (int i = 0; i < allSkills.Count; i++)
        {
            BTNodeSequence node = new BTNodeSequence();
            node.NodeName = "SKILL_" + allSkills[i];

            // Conditions run in this order, and the sequence stops at the first failure, so a
            // skill that fails an earlier check never reaches the later ones.
            node.AddNode(new BTNodeCondition(CheckTarget, allSkills[i]));
            node.AddNode(new BTNodeCondition(CheckMyHP, allSkills[i]));
            node.AddNode(new BTNodeCondition(CheckCD, allSkills[i]));
            node.AddNode(new BTNodeCondition(CheckMp, allSkills[i]));
            node.AddNode(new BTNodeAction(ActionHandler, allSkills[i]));

            root.AddNode(node);
        }

        // Actions always succeed, so this fallback makes the root succeed when every skill fails,
        // and it sets SkillId to 0.
        BTNodeAction normalAttack = new BTNodeAction(ActionHandler, null);
        normalAttack.NodeName = "NormalAttack";
        root.AddNode(normalAttack);

        _root = root;
    } 

    void ActionHandler(object param)
    {
        _skillId = 0;
        if (param != null)
        {
            _skillId = (int)param;
        }
    }

    bool CheckTarget(object param)
    {
        int skillId = (int)param;

        var talentInfo = ConfigManager.inst.DB_DragonKnightTalent.GetDragonKnightTalentInfo(skillId);

        // A skill that is not single-target needs more than one target.
        if (!talentInfo.IsSingleAttack())
        {
            return BattleManager.Instance.TargetIsMultiple(_owner);
        }

        return true;
    }

    bool CheckMyHP(object param)
    {
        int skillId = (int)param;

        var talentInfo = ConfigManager.inst.DB_DragonKnightTalent.GetDragonKnightTalentInfo(skillId);

        if (talentInfo.AutoTriggerCheck())
        {
            // Auto-triggered skills need health at or below half of max, truncated: HealthMax 101
            // gives 50, so Health 50 passes and Health 51 fails.
            int hp = (int)(_owner.HealthMax * 0.5f);
            if(_owner.Health <= hp)
            {
                return true;
            }
        }
        else
        {
            return true;
        }

        return false;
    }

    bool CheckCD(object param)
    {
        int skillId = (int)param;
        return !_owner.HasCd(skillId);
    }

    bool CheckMp(object param)
    {
        int skillId = (int)param;
        return _owner.CheckMp(skillId);
    }
}
