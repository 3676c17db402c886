/*
 * Runs whole dungeon runs frame by frame through the TestGame and Host helpers. Each test builds a
 * party of equipped weapon slots, starts a special dungeon, then waits for a level change or for
 * the result popup to appear. Rewards, mission counters and achievement reports are read off
 * DataManager. Skill state, healing, disabled slots and the weak spot are read off the
 * DungeonObject. SkipTo jumps to a chosen level by letting one hit finish the current monster.
 */
using System.Collections.Generic;
using HDDefine;
using UnityEngine;
using Xunit;

public class DungeonObjectTests
{
    /// <summary>
    /// Equips slots 0 to weapons−1, all with the same attack and attack time. The remaining slots
    /// stay empty.
    /// </summary>
    static DungeonObject Party(int weapons, int attack, float attackTime)
    {
        DungeonObject dungeon = Host.BuildDungeon();
        for (int i = 0; i < weapons; i++)
            Host.Equip(dungeon, i, attack, attackTime);
        return dungeon;
    }

    static SpecialDungeonResultPopup Result()
    {
        // Tests poll this until it is non-null to wait for the end of a run.
        return Object.FindObjectOfType<SpecialDungeonResultPopup>();
    }

    /// <summary>Kills the current monster with the next hit and moves the run to the given level.</summary>
    static void SkipTo(DungeonObject dungeon, int level)
    {
        // Sets the level one below the target because the kill moves it up by one; FramesUntil
        // then waits for exactly that level.
        dungeon.mDungeonData.sDungeonLevel.Value = level - 1;
        dungeon.mMonsterData.HP = 1;
        // Setting the cool time to the weapon's attack time lets slot 0 strike on the next frame.
        // The monster is at 1 HP, so that strike ends it.
        dungeon.mDungeonEquipObjects[0].mAttackCoolTime = dungeon.mDungeonEquipObjects[0].mUO.mAttackTime;
        TestGame.FramesUntil(() => dungeon.mDungeonData.sDungeonLevel.Value == level);
    }

    [Fact]
    public void ATreasureRunKillsTheFloorAndAddsItsGoldAndStones()
    {
        DataManager DM = TestGame.Start();
        DungeonObject dungeon = Party(5, 30, 0.5f);
        dungeon.StartSpecialDungeon(DungeonType.TreasureDungeon);
        TestGame.FramesUntil(() => Result() != null);

        Assert.False(DM.mSpecialDungeonMissionFailed);
        // Finishing at level 5 means four kills, one per level, which matches the four monsters on
        // treasure floor 0.
        Assert.Equal(5, dungeon.mDungeonData.sDungeonLevel.Value);
        // The strict "greater than" leaves room for the gold bonus on top of the four base
        // amounts.
        Assert.True(dungeon.SpecialDungeonGold > 100 + 120 + 150 + 500);
        // Starting from zero, the run's gold and stone totals are credited to DataManager in full.
        Assert.Equal(dungeon.SpecialDungeonGold, DM.mGold);
        Assert.Equal(dungeon.SpecialDungeonStone, DM.mAttributeStone);
        Assert.Equal("Dungeon cleared!", Result().ResultLabel.text);
        // Finishing the run updates the daily mission counts, the guide count and the reported
        // achievement progress.
        Assert.Equal(new[] { 3, 1 }, DM.vDailyMissionCount);
        Assert.Equal(3, DM.mGuideCount);
        Assert.Equal(100.0, Social.reported["ACH_MONSTER_KILL_3"]);
    }

    [Fact]
    public void AWorldBossRunReachesItsResultWithoutRewards()
    {
        DataManager DM = TestGame.Start();
        DungeonObject dungeon = Party(5, 40, 0.5f);
        dungeon.StartSpecialDungeon(DungeonType.WorldDungeon);
        TestGame.FramesUntil(() => Result() != null);

        Assert.False(DM.mSpecialDungeonMissionFailed);
        // A world run ends one level past the world monster count, and no gold is credited.
        Assert.Equal(DM.mWorldMonsterData.GetMonsterCount() + 1, dungeon.mDungeonData.sDungeonLevel.Value);
        Assert.Equal(0, DM.mGold);
        Assert.Equal(new[] { 2, 1 }, DM.vDailyMissionCount);
    }

    [Fact]
    public void AKillsGoldAddsTheBuffsTheJobAndTheLevelBonus()
    {
        DataManager DM = TestGame.Start();
        DM.vHeroJobIndex[0] = 1;
        DungeonObject dungeon = Party(5, 30, 0.5f);
        // This 2500 goes into the per-ten-thousand gold bonus traced below.
        dungeon.mDungeonEquipObjects[0].mUO.vSkillAbilityValue[SkillType.Passive_GoldUp].mSingle = 2500f;
        dungeon.StartSpecialDungeon(DungeonType.TreasureDungeon);

        // Level 1: 100 + ceil(100 x (2500 + 5 for the merchant's job) / 10000).
        TestGame.FramesUntil(() => dungeon.mDungeonData.sDungeonLevel.Value == 2);
        Assert.Equal(126, dungeon.SpecialDungeonGold);
        // Level 2 adds 2 / GoldLevelPerAcc 2 x DungeonFloorGold: 120 + ceil(120 x 2605 / 10000).
        TestGame.FramesUntil(() => dungeon.mDungeonData.sDungeonLevel.Value == 3);
        Assert.Equal(126 + 152, dungeon.SpecialDungeonGold);
    }

    [Fact]
    public void ATappedSkillIsUsedForItsRetainTimeThenCoolsDown()
    {
        TestGame.Start();
        DungeonObject dungeon = Party(2, 0, 1f);
        EquipWeapon weapon = dungeon.mDungeonEquipObjects[0].mUO;
        weapon.mSkillRetainTime = 2f;
        weapon.mSkillCoolTime = 3f;
        dungeon.StartSpecialDungeon(DungeonType.WorldDungeon);
        GameObject effect = dungeon.mDungeonEquipObjects[0].mSkillUsePossibleEffect;
        // Only slot 0 was given skill times, and only its ready effect is lit at the start.
        Assert.True(effect.activeSelf);
        Assert.False(dungeon.mDungeonEquipObjects[1].mSkillUsePossibleEffect.activeSelf);

        dungeon.ClickSkill(0);
        // Tapping slot 1 leaves it in None.
        dungeon.ClickSkill(1);
        Assert.Equal(new[] { SkillUseState.Using, SkillUseState.None }, new[] { dungeon.mSkillUseState[0], dungeon.mSkillUseState[1] });
        Assert.False(effect.activeSelf);
        // 61 frames outlast the 2-second retain time, so slot 0 moves to CoolTime.
        Host.Frames(61);
        Assert.Equal(SkillUseState.CoolTime, dungeon.mSkillUseState[0]);
        // A tap during cool time is ignored.
        dungeon.ClickSkill(0);
        Assert.Equal(SkillUseState.CoolTime, dungeon.mSkillUseState[0]);
        // 91 more frames outlast the 3-second cool time. The state goes back to None and the ready
        // effect shows again.
        Host.Frames(91);
        Assert.Equal(SkillUseState.None, dungeon.mSkillUseState[0]);
        Assert.True(effect.activeSelf);
    }

    [Fact]
    public void AHealStopsAtMaxHPAndIsCutByHealDown()
    {
        TestGame.Start();
        DungeonObject dungeon = Party(1, 0, 1f);
        dungeon.StartSpecialDungeon(DungeonType.TreasureDungeon);
        PlayMonsterData shaman = dungeon.mMonsterData;
        Assert.Equal(30, shaman.Heal);

        // From 90 HP, a heal of 30 is clamped at MaxHP.
        shaman.HP = 90;
        Host.Frames(62);
        Assert.Equal(shaman.MaxHP, shaman.HP);

        // Heal-down is per ten thousand: 5000 halves the heal of 30 to 15, so HP goes from 60 to
        // 75.
        dungeon.mSkillDeBuffMonsterHealDown = 5000f;
        shaman.HP = 60;
        Host.Frames(62);
        Assert.Equal(60 + 15, shaman.HP);
    }

    [Fact]
    public void EachHPThresholdDisablesOnlyOccupiedSlotsOnce()
    {
        DataManager DM = TestGame.Start();
        DungeonObject dungeon = Host.BuildDungeon();
        Host.Equip(dungeon, 1, 0, 1f);
        Host.Equip(dungeon, 3, 0, 1f);
        dungeon.StartSpecialDungeon(DungeonType.TreasureDungeon);
        HashSet<int> disabled = new HashSet<int>();

        for (int round = 0; round < 3; round++)
        {
            // Round 0 drops HP to 70 and rounds 1 and 2 drop it to 30. Only the first two rounds
            // cross a new threshold, so the third disables nothing.
            dungeon.mMonsterData.HP = (round == 0) ? 70 : 30;
            Host.Frames(1);
            for (int i = 0; i < 5; i++)
            {
                if (dungeon.mWeaponInabilityFlag[i])
                {
                    disabled.Add(i);
                    Assert.True(dungeon.mDungeonEquipObjects[i].InabilityObject.activeSelf);
                }
            }
            bool any = System.Array.Exists(dungeon.mWeaponInabilityFlag, f => f);
            Assert.Equal(round < 2, any);
            // After 100 frames, every slot is enabled again.
            Host.Frames(100);
            Assert.DoesNotContain(true, dungeon.mWeaponInabilityFlag);
        }
        // Only slots 1 and 3 hold weapons, so every slot that was disabled must be one of them.
        Assert.Subset(new HashSet<int> { 1, 3 }, disabled);
    }

    [Fact]
    public void TheBossTimeLimitFailsTheRun()
    {
        DataManager DM = TestGame.Start();
        DungeonObject dungeon = Party(1, 1, 0.1f);
        dungeon.StartSpecialDungeon(DungeonType.TreasureDungeon);
        SkipTo(dungeon, 4);
        Host.Frames(1);
        // Right after the boss level is reached, the time slider is full.
        Assert.InRange(DM.GM.PublicBossTimeSlider.value, 0.99f, 1f);

        TestGame.FramesUntil(() => Result() != null);
        // Letting the time run out marks the mission failed and records an end time.
        Assert.True(DM.mSpecialDungeonMissionFailed);
        Assert.True(dungeon.SpecialDungeonEndTime > 0f);
        Assert.Equal("Dungeon failed.", Result().ResultLabel.text);
    }

    [Fact]
    public void TheWeakSpotAlwaysMovesToAnotherOfTheFour()
    {
        TestGame.Start();
        DungeonObject dungeon = Party(1, 1, 0.1f);
        dungeon.StartSpecialDungeon(DungeonType.WorldDungeon);
        SkipTo(dungeon, 3);

        List<WorldMonsterTouchType> spots = new List<WorldMonsterTouchType>();
        for (int i = 0; i < 25; i++)
        {
            Host.Frames(30);
            // Only changes are recorded, so spots counts moves of the weak spot, not samples.
            if (spots.Count == 0 || spots[spots.Count - 1] != dungeon.mWorldTouchIndex)
                spots.Add(dungeon.mWorldTouchIndex);
            // Exactly one weak-spot sprite is active, and it is the one at mWorldTouchIndex.
            Assert.Single(dungeon.WorldTouchSprites, s => s.gameObject.activeSelf);
            Assert.True(dungeon.WorldTouchSprites[(int)dungeon.mWorldTouchIndex].gameObject.activeSelf);
        }
        // At least seven recorded spots over 25 samples show that the spot keeps moving.
        Assert.True(spots.Count >= 7);
    }
}
