/*
 * Fills a dragon skill panel for the light or dark power with one pooled DragonSkillItem per skill
 * group from config. The first Refresh creates items from the pool; later ones find them by group
 * id and set each item's lock, mask and upgrade state from the group's unlock status. Clear
 * returns the items to the pool and resets the first-pass flag, so the next Refresh rebuilds the
 * list. When a type icon is assigned, Refresh also shows the dark and light points and the power's
 * icon and title.
 */
#region using

using System;
using System.Collections.Generic;
using I2.Loc;
using UnityEngine;

#endregion

public class SkillContainer : MonoBehaviour
{

    /// <summary>
    /// Decides which skill groups GetSkillData reads and which icon and title Refresh shows.
    /// </summary>
    public enum SkillPowerType
    {
        Dark,
        Light
    }

    public enum SkillType
    {
        None,
        Attack,
        Defense,
        Gather,
        Monster
    }

    #region Var

    private const string IMAGE_PATH = "Texture/Dragon/";

    public UILabel title;
    public UITexture typeIcon;

    public List<DragonSkillItem> skills;

    public UITable table;
    public DragonSkillItem SkillItemPrefab;

    public UIScrollView scroll;

    public SkillPowerType type;
    /// <summary>
    /// Unity does not save this field, so it stays None unless code sets it.
    /// </summary>
    [NonSerialized] 
    public SkillType subType;

    public UILabel darkValue;
    public UILabel lightValue;

    private bool init = false;

    private int MaxCount = 8;
    /// <summary>
    /// Init sets the pool up on the first Refresh, using SkillItemPrefab and this GameObject.
    /// </summary>
    private GameObjectPool pool = new GameObjectPool();
    /// <summary>
    /// Items are created only on the first Refresh after start or Clear. Later refreshes reuse them
    /// through the items map by group id.
    /// </summary>
    private bool firstTime = true;
    private Dictionary<int, DragonSkillItem> items = new Dictionary<int, DragonSkillItem>(); 
    #endregion

    #region Handler

    private void Start()
    {
    }
    #endregion

    /// <summary>
    /// Returns every listed item to the pool and empties the id map, so the next Refresh builds the
    /// list again from the pool.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < skills.Count; i++)
        {
            DragonSkillItem item = skills[i];
            item.Clear();
            pool.Release(item.gameObject);
        }
        skills.Clear();

        if (typeIcon != null)
        {
            // The icon is released whenever one is assigned, and the next Refresh builds it again.
            BuilderFactory.Instance.Release(typeIcon);
        }

        items.Clear();
        firstTime = true;
    }

    private void Init()
    {
        if (!init)
        {
            init = true;
            // Runs once per component; Clear does not undo it, so the same pool serves later
            // rebuilds.
            pool.Initialize(SkillItemPrefab.gameObject, gameObject);
        }
    }

    public void Refresh()
    {
        Init();

        List<ConfigDragonSkillGroupInfo> skillData = GetSkillData();
        for (int i = 0; i < skillData.Count; i++)
        {
            ConfigDragonSkillGroupInfo groupInfo = skillData[i];

            ConfigDragonSkillMainInfo skillMainData = null;

            DragonSkillItem skillItem = GetItem(groupInfo.internalId);
            // Items are reused across refreshes, so the lock is cleared before the group's state
            // sets it again.
            skillItem.ShowLock(false);
            // Each item is listed once, so Clear returns it to the pool once.
            if (!skills.Contains(skillItem))
            {
                skills.Add(skillItem);
            }
            // Locked groups show their lowest-level skill. Groups learned by dragon level
            // (learn_method 1) show a lock and are masked when IsDragonLevelSatisfied fails for
            // the group with 1; any other learn method is always masked.
            if (!ConfigManager.inst.DB_ConfigDragonSkillGroup.CheckDragonSkillGroupIsUnLock(groupInfo.internalId))
            {
                skillMainData = ConfigManager.inst.DB_ConfigDragonSkillMain.GetCurrentMinLevSkillByGroupId(groupInfo.internalId);
                skillItem.SetData(skillMainData.internalId);

                if (groupInfo.learn_method == 1) //level method
                {
                    skillItem.ShowLock(true);
                    if (!ConfigManager.inst.DB_ConfigDragonSkillGroup.IsDragonLevelSatisfied(groupInfo.internalId, 1))
                    {
                        skillItem.MarkMask();
                    }
                }
                else
                {
                    skillItem.MarkMask();
                }
            }
            else
            {
                // Unlocked groups show their highest current-level skill, or the lowest when there
                // is none, plus an upgrade marker when that skill can be upgraded.
                skillMainData = ConfigManager.inst.DB_ConfigDragonSkillMain.GetCurrentMaxLevSkillByGroupId(groupInfo.internalId);

                if (skillMainData == null)
                {
                    skillMainData = ConfigManager.inst.DB_ConfigDragonSkillMain.GetCurrentMinLevSkillByGroupId(groupInfo.internalId);
                }
                skillItem.Refresh(skillMainData.internalId);

                if(ConfigManager.inst.DB_ConfigDragonSkillMain.CheckCanUpgrade(skillMainData.internalId))
                {
                    skillItem.DisplayUpgrade();
                }
            }
        }

        // Layout and scroll position are reset only after the pass that created the items, so
        // later refreshes keep the current scroll position.
        if (firstTime)
        {
            table.repositionNow = true;
            table.Reposition();
            scroll.ResetPosition();
            firstTime = false;
        }

        if (typeIcon != null)
        {
            if (darkValue != null)
            {
                darkValue.text = Utils.FormatThousands(PlayerData.inst.dragonData.DarkPoint.ToString());
            }

            if (lightValue != null)
            {
                lightValue.text = Utils.FormatThousands(PlayerData.inst.dragonData.LightPoint.ToString());
            }

            if (type == SkillPowerType.Light)
            {
                BuilderFactory.Instance.HandyBuild(typeIcon, IMAGE_PATH + "icon_dragon_power_light",null);
                title.text = ScriptLocalization.Get("dragon_skill_light_title", true);
            }
            else
            {
                BuilderFactory.Instance.HandyBuild(typeIcon, IMAGE_PATH + "icon_dragon_power_dark",null);
                title.text = ScriptLocalization.Get("dragon_skill_dark_title", true);
            }
        }
    }

    private DragonSkillItem GetItem(int groupId)
    {
        if (firstTime)
        {
            // On the first pass each call takes a new item from the pool under the table; group
            // ids must be distinct there, because Dictionary.Add throws on a repeated key.
            GameObject go = pool.AddChild(table.gameObject);
            NGUITools.SetActive(go, true);
            var item = go.GetComponent<DragonSkillItem>();
            var dragCmp = go.GetComponent<UIDragScrollView>();
            if (dragCmp != null)
            {
                dragCmp.scrollView = scroll;
            }
            items.Add(groupId, item);
            return item;
        }
        else
        {
            // Later passes only look items up, so a group id not seen on the first pass gives
            // null.
            if (items.ContainsKey(groupId))
            {
                return items[groupId];
            }
        }

        return null;
    }

    private string GetSkillTypeName()
    {
        var typeName = string.Empty;
        switch (subType)
        {
            case SkillType.Attack:
                typeName = "attack";
                break;
            case SkillType.Defense:
                typeName = "defend";
                break;
            case SkillType.Gather:
                typeName = "gather";
                break;
            case SkillType.Monster:
                typeName = "attack_monster";
                break;
        }
        return typeName;
    }

    private int CompareDragon(DragonInfo a, DragonInfo b)
    {
        // Orders by ascending level, in the form List.Sort takes as a Comparison<DragonInfo>.
        return a.level.CompareTo(b.level);
    }

    protected List<ConfigDragonSkillGroupInfo> GetSkillData()
    {
        List<ConfigDragonSkillGroupInfo> result = null;
        // Light reads the light groups; Dark, or any other value, reads the dark groups.
        if (type == SkillPowerType.Light)
        {
            result = ConfigManager.inst.DB_ConfigDragonSkillGroup.GetLightDragonSkillGroupInfo();
        }
        else
        {
            result =  ConfigManager.inst.DB_ConfigDragonSkillGroup.GetDarkDragonSkillGroupInfo();
        }
        return result;
    }
}
