using I2.Loc;
using UnityEngine;

/// <summary>
/// One skill group of the dragon skill list: name, level, and the lock, mask and upgrade marks.
/// </summary>
public class DragonSkillItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public GameObject lockMark;
    public GameObject mask;
    public GameObject upgradeMark;

    /// <summary>
    /// Shows the skill and clears a mask and upgrade mark left from an earlier refresh.
    /// </summary>
    public void SetData(int skillId)
    {
        ConfigDragonSkillMainInfo skill = ConfigManager.inst.DB_ConfigDragonSkillMain.GetDragonSkillMainInfo(skillId);
        nameLabel.text = ScriptLocalization.Get(skill.name, true);
        levelLabel.text = skill.level.ToString();
        mask.SetActive(false);
        upgradeMark.SetActive(false);
    }

    public void Refresh(int skillId)
    {
        SetData(skillId);
    }

    public void ShowLock(bool show)
    {
        lockMark.SetActive(show);
    }

    public void MarkMask()
    {
        mask.SetActive(true);
    }

    public void DisplayUpgrade()
    {
        upgradeMark.SetActive(true);
    }

    public void Clear()
    {
        nameLabel.text = string.Empty;
        levelLabel.text = string.Empty;
        lockMark.SetActive(false);
        mask.SetActive(false);
        upgradeMark.SetActive(false);
    }
}
