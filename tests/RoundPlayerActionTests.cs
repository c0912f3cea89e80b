/*
 * Pits a knight (side 0) against two enemies (side 1) through BattleManager's shared players list,
 * which the constructor refills for each test. The tests check that PlayRound picks the first
 * usable skill, returns 0 for a normal attack, and applies cooldowns, MP costs, the living-target
 * count and a half-health trigger.
 */
using System.Collections.Generic;
using Xunit;

public class RoundPlayerActionTests
{
    /// <summary>
    /// HealthMax is 101, so in the third test Health 51 stays clear of the half-health trigger and
    /// 50 reaches it.
    /// </summary>
    private RoundPlayer _knight = new RoundPlayer { Health = 101, HealthMax = 101, MP = 30 };
    private RoundPlayer _enemy = new RoundPlayer { Health = 100, Side = 1 };

    public RoundPlayerActionTests()
    {
        BattleManager.Instance.players.Clear();
        BattleManager.Instance.players.AddRange(new[] { _knight, _enemy, new RoundPlayer { Health = 100, Side = 1 } });
    }

    [Fact]
    public void EachRoundCastsTheFirstUsableSkillElseTheNormalAttack()
    {
        _knight.SetSkills(new List<int> { 103, 102, 101 });
        // At full health 103 is not triggered, so 102 is cast first. 101 costs 10 MP in the next
        // test, so 102 must cost 20 for 30 MP to end at 0.
        Assert.Equal(102, _knight.PlayRound());
        Assert.Equal(3, _knight.GetCd(102));
        Assert.Equal(101, _knight.PlayRound());
        Assert.Equal(2, _knight.GetCd(102));
        Assert.Equal(0, _knight.PlayRound());
        Assert.Equal(0, _knight.MP);
    }

    [Fact]
    public void SkillIsPassedOverInCooldownOrWithoutMp()
    {
        // Skill 101 takes MP from 19 to 9, so it costs 10. The remaining 9 MP is too little, so
        // the next three rounds fall back to 0.
        _knight.MP = 19;
        _knight.SetSkills(new List<int> { 101 });
        Assert.Equal(new[] { 101, 0, 0, 0 }, new[] { _knight.PlayRound(), _knight.PlayRound(), _knight.PlayRound(), _knight.PlayRound() });
        Assert.Equal(9, _knight.MP);
    }

    [Fact]
    public void MultiTargetSkillNeedsTwoLivingEnemiesAndAutoTriggerHalfHealth()
    {
        _knight.SetSkills(new List<int> { 103, 102 });
        _enemy.Health = 0;
        _knight.Health = 51;
        // With one enemy dead, 102 finds too few living targets, and Health 51 does not trigger
        // 103.
        Assert.Equal(0, _knight.PlayRound());
        _enemy.Health = 1;
        Assert.Equal(102, _knight.PlayRound());
        _knight.Health = 50;
        Assert.Equal(103, _knight.PlayRound());
    }
}
