/*
 * Builds light and dark skill panels through Program and refreshes them against the shared
 * PlayerData dragon, which the constructor resets for each test. Items renders each entry as its
 * name and level followed by flags for the lock, mask and upgrade marks. The tests then change the
 * dragon's level and points to follow those flags, and they check that refreshing again or after
 * Clear reuses the same items.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class SkillContainerTests
{
    /// <summary>
    /// Each entry is the name, the level, then L, M and U for active lock, mask and upgrade marks,
    /// with a dash for each inactive one.
    /// </summary>
    private static string[] LightList = { "Holy Breath 1 --U", "Radiant Ward 1 -M-", "Sun Gather 1 LM-" };
    /// <summary>
    /// This is the shared PlayerData dragon, so the constructor's values overwrite whatever an
    /// earlier test set.
    /// </summary>
    private DragonInfo _dragon = PlayerData.inst.dragonData;

    public SkillContainerTests()
    {
        _dragon.level = 5;
        _dragon.LightPoint = 12345;
        _dragon.DarkPoint = 300;
        _dragon.skills = new List<int> { 1001, 4001 };
    }

    static IEnumerable<string> Items(SkillContainer container)
    {
        // Refreshing inside the helper makes each call reflect the dragon's current level and
        // points.
        container.Refresh();
        return container.skills.Select(item => string.Format("{0} {1} {2}{3}{4}", item.nameLabel.text, item.levelLabel.text, item.lockMark.activeSelf ? "L" : "-", item.mask.activeSelf ? "M" : "-", item.upgradeMark.activeSelf ? "U" : "-"));
    }

    [Fact]
    public void RefreshListsTheLightSkillsWithTitleIconAndPoints()
    {
        SkillContainer light = Program.BuildSkillPanel(SkillContainer.SkillPowerType.Light);
        Assert.Equal(LightList, Items(light));
        // The 12345 light points are expected with a group separator, as "12,345".
        Assert.Equal(new[] { "Light Skills", "icon_dragon_power_light", "12,345", "300" }, new[] { light.title.text, light.typeIcon.mainTexture.name, light.lightValue.text, light.darkValue.text });
    }

    [Fact]
    public void LockAndMaskFollowDragonLevelAndUpgradeFollowsLevelAndPoints()
    {
        SkillContainer dark = Program.BuildSkillPanel(SkillContainer.SkillPowerType.Dark);
        Assert.Equal(new[] { "Shadow Claw 1 ---", "Night Veil 1 L--" }, Items(dark));
        // At level 2 with 1000 dark points, Night Veil gains its mask, yet Shadow Claw still shows
        // no upgrade mark.
        _dragon.level = 2;
        _dragon.DarkPoint = 1000;
        Assert.Equal(new[] { "Shadow Claw 1 ---", "Night Veil 1 LM-" }, Items(dark));
        // At level 3 with the same 1000 points, the mask goes and Shadow Claw is marked for
        // upgrade; at level 5 with only 300 points it was not.
        _dragon.level = 3;
        Assert.Equal(new[] { "Shadow Claw 1 --U", "Night Veil 1 L--" }, Items(dark));
    }

    [Fact]
    public void RefreshTwiceListsEachItemOnceAndRefreshAfterClearReusesThem()
    {
        SkillContainer light = Program.BuildSkillPanel(SkillContainer.SkillPowerType.Light);
        Assert.Equal(LightList, Items(light));
        List<DragonSkillItem> first = light.skills.ToList();
        // A second refresh must list each item once, not append another set.
        Assert.Equal(LightList, Items(light));
        light.Clear();
        Assert.Null(light.typeIcon.mainTexture);
        Assert.Equal(LightList, Items(light));
        // After Clear, the refresh reuses the very item objects from the first refresh, and the
        // table holds only those three.
        Assert.Equal(first.ToHashSet(), light.skills.ToHashSet());
        Assert.Equal(3, light.table.transform.childCount);
    }
}
