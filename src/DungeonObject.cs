/*
 * Runs the per-frame state machines for two special dungeon modes of DungeonObject: the treasure
 * dungeon and the world boss dungeon. Both share one run countdown, SpecialDungeonEndTime, which
 * ticks in Playing and in MonsterDeadCeremony and refreshes a whole-second label. In Playing,
 * weapon slots attack, a healer monster regains HP, and boss and run timers can end the run as a
 * failure. In MonsterDeadCeremony, the kill is processed once, a death fade plays between 0.6 and
 * 0.78 seconds, and at 0.95 seconds the level advances. The run then either shows the result popup
 * or spawns the next monster. None and Waiting do nothing, so once the popup sets Waiting, later
 * updates are no-ops.
 */
using UnityEngine;

public partial class DungeonObject : MonoBehaviour
{
    /// <summary>
    /// Advances the treasure dungeon by one step, using mCommonDeltaTime for every timer except the
    /// weapon-disable countdown.
    /// </summary>
    private void TreasureDungeonUpdate()
    {
        switch (mDungeonState)
        {
            case HDDefine.DungeonState.None:
                break;
            case HDDefine.DungeonState.Waiting:
                break;
            case HDDefine.DungeonState.MonsterDeadCeremony:
                SkillUpdate();
                CommonNormalMonsterDeadCoolTimePlus();

                // DeadWaitTime is the clock for the whole ceremony: the animation starts at 0.6,
                // the die effect ends at 0.63, the fade ends at 0.78 and the ceremony finishes at
                // 0.95. It is reset to 0 only when the next monster is spawned.
                DeadWaitTime += mCommonDeltaTime;

                // The run timer keeps draining during the death ceremony, so ceremony time counts
                // against the limit. Expiry itself is only tested in the Playing case.
                SpecialDungeonEndTime -= mCommonDeltaTime;

                // The label only changes when the truncated whole second changes. For example,
                // 12.9 and 12.1 both give 12, so the text is rebuilt once per second rather than
                // every frame.
                if ((int)SpecialDungeonEndTime != SpecialDungeonEndNowTime)
                {
                    SpecialDungeonEndNowTime = (int)SpecialDungeonEndTime;
                    DM.GM.DungeonTimeLabel.SetText(new string[] { SpecialDungeonEndNowTime.ToString() });
                }

                // This flag makes the kill processing below run only on the first ceremony frame,
                // as long as the flag stays set.
                if (!DeadProcessingFlag)
                {
                    DeadProcessingFlag = true;

                    // Party-wide buffs are the starting values, and per-slot passive, active and
                    // job bonuses are added on top. All of them are in units where 10000 means
                    // +100%.
                    float skillBuffPartyExpUp = mSkillBuffPartyExpUp;
                    float skillBuffGoldUp = mSkillBuffGoldUp;

                    for (int i = 0; i < mDungeonEquipObjects.Length; i++)
                    {
                        // Slots with no unit object or with index -1 are empty and contribute
                        // nothing.
                        if (mDungeonEquipObjects[i].mUO != null && mDungeonEquipObjects[i].mObjectIndex != -1)
                        {
                            skillBuffPartyExpUp += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Passive_PartyExpUp].mSingle;
                            skillBuffGoldUp += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Passive_GoldUp].mSingle;

                            // Active skill bonuses count only while that slot's skill is currently
                            // in use.
                            if (mSkillUseState[i] == HDDefine.SkillUseState.Using)
                            {
                                skillBuffPartyExpUp += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Active_PartyExpUp].mSingle;
                                skillBuffGoldUp += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Active_GoldUp].mSingle;
                            }
                            //직업정수레벨업 추가효과
                            skillBuffGoldUp += DM.GetJobAbilityValue(DM.vDeckStorage[DM.mDeckType].HeroIndexs[i], HDDefine.HeroJobAbilityType.GoldUp, mDungeonType) * 100f;
                            // Job ability values are multiplied by 100 to fit the accumulator's
                            // units. The exp value is truncated to an int before it is added, and
                            // the gold value is not.
                            skillBuffPartyExpUp += (int)(DM.GetJobAbilityValue(DM.vDeckStorage[DM.mDeckType].HeroIndexs[i], HDDefine.HeroJobAbilityType.PartyExpUp, mDungeonType) * 100f);
                        } 
                    }

                    // The DPS and party displays are refreshed once per kill, on the same frame as
                    // the reward.
                    DPSRefresh();
                    PartyInfoRefresh();

                    // Only the GOLD reward type adds to the run total. Any other reward type
                    // leaves SpecialDungeonGold unchanged.
                    switch (mMonsterData.mRewardType)
                    {
                        case HDDefine.RewardType.GOLD:
                            int ownRewardGold = (int)mMonsterData.mRewardValue;

                            // Every GoldLevelPerAcc levels, another Common.DungeonFloorGold is
                            // added to the gold buff. The zero check avoids dividing by zero when
                            // a monster has no such step.
                            if (mMonsterData.GoldLevelPerAcc != 0)
                                skillBuffGoldUp += ((mDungeonData.sDungeonLevel.Value / mMonsterData.GoldLevelPerAcc) * Common.DungeonFloorGold);

                            // The buff is scaled by 0.0001, so 10000 doubles the reward. For
                            // example, a reward of 500 with a buff of 2500 gives ceil(500 × 0.25)
                            // = 125, for 625 in total. CeilToInt turns any fractional bonus, such
                            // as 0.3, into 1.
                            ownRewardGold = ownRewardGold + (Mathf.CeilToInt(ownRewardGold * 0.0001f * skillBuffGoldUp));
                            // Gold accumulates over the whole run and is not paid out per kill.
                            SpecialDungeonGold += ownRewardGold;
                            break;
                    }

                    //보물방 보상
                    //보물던전에서 몬스터가 주는 속성부여석
                    int tempAttribute = Random.Range(mMonsterData.AttributeCount.Min, mMonsterData.AttributeCount.Max + 1);

                    // The integer Random.Range excludes its upper bound, which is why Max + 1 is
                    // passed. Min 0 and Max 2 can yield 0, 1 or 2, and a roll of 0 adds no stones.
                    if (tempAttribute != 0)
                        SpecialDungeonStone += tempAttribute;

                    // Only normal kills count here. Boss kills are counted separately when the
                    // ceremony ends.
                    if (!mBossStageFlag)
                    {
                        DM.AddGuideCount(HDDefine.GuideMissionType.MonsterKill, 0);
                        DM.addDailyMission(HDDefine.DailyMissionType.MonsterKill, 1);
                        DM.AddAchievementCount(HDDefine.AchievementType.MonsterKill, 1);
                    }
                }

                // The death animation waits 0.6 seconds and then advances one sub-state per frame.
                // It stops once Disappear sets DeadRewardFlag.
                if (!DeadRewardFlag && DeadWaitTime >= 0.6f)
                {
                    switch (mMonDeadAniState)
                    {
                        case HDDefine.MonsterDeadAnimationState.None:
                            {
                                mMonDeadAniState = HDDefine.MonsterDeadAnimationState.DieEffect;
                                mDieParticle.gameObject.SetActive(true);
                                mDieParticle.Play();
                            }
                            break;
                        case HDDefine.MonsterDeadAnimationState.DieEffect:
                            {
                                // The die effect lasts 0.03 seconds, so percent reaches 1 at
                                // DeadWaitTime 0.63.
                                float percent = (DeadWaitTime - 0.6f) / 0.03f;
                                if (percent >= 1f)
                                {
                                    mMonDeadAniState = HDDefine.MonsterDeadAnimationState.ItemEffect;
                                }
                            }
                            break;
                        case HDDefine.MonsterDeadAnimationState.ItemEffect:
                            {
                                // The fade runs from alpha 1 at 0.63 to 0 at 0.78. For example, at
                                // 0.705 percent is 0.5 and all three renderers are at half alpha.
                                float percent = (DeadWaitTime - 0.63f) / 0.15f;

                                mSpecialMonsterRenderer[0].skeleton.a = 1f - percent;
                                mSpecialMonsterRenderer[1].skeleton.a = 1f - percent;
                                mSpecialMonsterRenderer[2].skeleton.a = 1f - percent;

                                if (percent >= 1)
                                {
                                    mMonDeadAniState = HDDefine.MonsterDeadAnimationState.Disappear;

                                    // Percent can pass 1 on a late frame and leave a negative
                                    // alpha, so the three skeletons are pinned to exactly 0.
                                    mSpecialMonsterRenderer[0].skeleton.a = 0f;
                                    mSpecialMonsterRenderer[1].skeleton.a = 0f;
                                    mSpecialMonsterRenderer[2].skeleton.a = 0f;
                                }
                            }
                            break;
                        case HDDefine.MonsterDeadAnimationState.Disappear:
                            // The animation state returns to None so the next death can start from
                            // the first step.
                            DeadRewardFlag = true;
                            mMonDeadAniState = HDDefine.MonsterDeadAnimationState.None;
                            break;
                    }
                }

                // At 0.95 seconds the ceremony ends, whichever animation sub-state was reached.
                if (DeadWaitTime >= 0.95f)
                {
                    // Playing is set first and may be overwritten with Waiting below when the run
                    // is complete.
                    mDungeonState = HDDefine.DungeonState.Playing;

                    // The level advances only when mBossFailed is false.
                    if (!mBossFailed || (!mBossFailed && mBossStageFlag))
                        mDungeonData.sDungeonLevel.Value++;

                    if (mBossStageFlag)
                    {
                        // NormalDungeon3 keeps its boss flag set after a boss kill. Every other
                        // type clears it.
                        if (mDungeonType != HDDefine.DungeonType.NormalDungeon3)
                            mBossStageFlag = false;

                        // The dungeon's normal map background is restored after a boss.
                        BackgroundSpriteObject.sprite2D = MapManager.instance.GetMapSprite(mDungeonType);

                        DM.AddGuideCount(HDDefine.GuideMissionType.BossMonsterKill, 0);
                        DM.addDailyMission(HDDefine.DailyMissionType.BossMonsterKill, 1);
                    }

                    // The level counts kills against the selected floor's monster count, and
                    // floors are 1-based. With 10 monsters, the kill that raises the level from 10
                    // to 11 ends the run as a success.
                    if (mDungeonData.sDungeonLevel.Value > DM.mTreasureDungeonData.GetMonsterCount(DM.mTreasureSelectFloor - 1))
                    {
                        DM.mSpecialDungeonMissionFailed = false;
                        // Waiting turns every later update into a no-op while the result popup is
                        // shown.
                        mDungeonState = HDDefine.DungeonState.Waiting;
                        SpecialDungeonResultPopup mSpecialDungeonResultPopup = HDPopup.PopupManager.instance.CreatePopup<SpecialDungeonResultPopup>(HDDefine.PopupType.SpecialDungeonResultPopup);
                        mSpecialDungeonResultPopup.Setting();
                    }
                    else
                    {
                        // The next monster is spawned and the HP-drain effect is cleared so the
                        // new bar starts fresh.
                        MonsterChange();
                        bHpDecreasingFlag = false;
                        fHPDecreasingGapPercent = 0f;

                        // The shared HP bar belongs to whichever dungeon is on screen, so it is
                        // only reset when this dungeon is the one being viewed.
                        if (DM.mNowViewDungeon == mDungeonData.mDungeonType)
                            DM.GM.PublicBackupHpBar.localScale = Vector3.one;

                        DungeonEquipInfoRefresh(true, false, false);
                        // Resetting the clock lets the next ceremony start its timings from zero.
                        DeadWaitTime = 0f;
                    }
                }
                break;
            case HDDefine.DungeonState.Playing:
                // Skills keep updating during Playing and during the ceremony.
                SkillUpdate();

                // Disabled weapon slots count down their own timers. When a timer runs out, the
                // overlay is hidden, the slot can attack again and SkillEffectCheck runs again.
                for (int i = 0; i < 5; i++)
                {
                    if (mWeaponInabilityFlag[i] == true)
                    {
                        mWeaponInabilityTime[i] -= Time.deltaTime;
                        if (mWeaponInabilityTime[i] <= 0f)
                        {
                            mDungeonEquipObjects[i].InabilityObject.SetActive(false);
                            mWeaponInabilityFlag[i] = false;
                            SkillEffectCheck();
                        }
                    }
                }

                //몬스터 보물방 제한시간
                SpecialDungeonEndTime -= mCommonDeltaTime;

                if ((int)SpecialDungeonEndTime != SpecialDungeonEndNowTime)
                {
                    SpecialDungeonEndNowTime = (int)SpecialDungeonEndTime;
                    DM.GM.DungeonTimeLabel.SetText(new string[] { SpecialDungeonEndNowTime.ToString() });
                }

                // A healer monster heals once every HealTime seconds.
                if (isHealer)
                {
                    HealCoolTime += mCommonDeltaTime;
                    // 몬스터 회복
                    if (mMonsterData.HealTime <= HealCoolTime)
                    {
                        skillValue = mMonsterData.Heal;
                        // The heal-down debuffs use the same 1/10000 units. For example, Heal 1000
                        // with an accumulator of 3000 gives 1000 − round(300) = 700 HP.
                        skillValueAcc = mSkillDeBuffMonsterHealDown;

                        for (int i = 0; i < 5; i++)
                        {
                            if (mDungeonEquipObjects[i].mUO != null && mDungeonEquipObjects[i].mObjectIndex != -1)
                            {
                                skillValueAcc += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Passive_MonsterHealDown].mSingle;

                                if (mSkillUseState[i] == HDDefine.SkillUseState.Using)
                                {
                                    skillValueAcc += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Active_MonsterHealDown].mSingle;
                                }
                            }
                        }

                        skillValue -= Mathf.RoundToInt(skillValue * 0.0001f * skillValueAcc);
                        mMonsterData.HP += skillValue;

                        // HP is clamped so a heal never exceeds MaxHP.
                        if (mMonsterData.HP >= mMonsterData.MaxHP)
                            mMonsterData.HP = mMonsterData.MaxHP;

                        // The cooldown restarts from 0, and any time beyond HealTime is discarded.
                        HealCoolTime = 0f;

                        mHealParticle.gameObject.SetActive(true);
                        mHealParticle.Play();
                    }
                }

                // The shock state expires when its timer runs out, and the timer is clamped at 0.
                if (mMonsterShockFlag)
                {
                    mMonsterShockTime -= mCommonDeltaTime;

                    if (mMonsterShockTime <= 0f)
                    {
                        mMonsterShockTime = 0f;
                        mMonsterShockFlag = false;
                    }
                }

                // Disabled slots skip their attack for this frame.
                for (int i = 0; i < 5; i++)
                {
                    if (mWeaponInabilityFlag[i] == true)
                        continue;

                    CommonNormalAttack(i);
                }

                // A boss must be killed before mBossMonsterLimitTime runs out, or the whole run
                // fails.
                if (mBossStageFlag)
                {
                    mBossMonsterLimitTime -= mCommonDeltaTime;

                    if (mBossMonsterLimitTime <= 0f)
                    {
                        DM.mSpecialDungeonMissionFailed = true;
                        mDungeonState = HDDefine.DungeonState.Waiting;
                        SpecialDungeonResultPopup mSpecialDungeonResultPopup = HDPopup.PopupManager.instance.CreatePopup<SpecialDungeonResultPopup>(HDDefine.PopupType.SpecialDungeonResultPopup);
                        mSpecialDungeonResultPopup.Setting();
                        // Returning here skips the disable rolls and the run-timer check for this
                        // frame.
                        return;
                    }
                    else
                    {
                        if (DM.mNowViewDungeon == mDungeonData.mDungeonType)
                            DM.GM.PublicBossTimeSlider.value = mBossMonsterLimitTime / mMonsterData.BossMonsterLimitTime;
                    }
                }

                // Two HP thresholds can each trigger a weapon-disable attack, and each fires only
                // while its used flag is clear. Index 1 is tested first. Because of else-if, when
                // both thresholds are crossed on one frame, only index 1 fires, and index 0 fires
                // on a later frame.
                if (!mInabilityUsedFlag[1] && (float)mMonsterData.HP / mMonsterData.MaxHP <= Common.TreasureDungeonHPPercent[1])
                {
                    mInabilityUsedFlag[1] = true;

                    // The candidates are the occupied slots only, rebuilt on every trigger.
                    randomList.Clear();
                    for (int i = 0; i < 5; ++i)
                    {
                        if (mDungeonEquipObjects[i].mObjectIndex != -1)
                        {
                            randomList.Add(i);
                        }
                    }
                    // There are nInability rolls from the floor's first monster info. Each roll
                    // succeeds when a value from 0 to 99 is below TreasureDungeonMonsterSkillPer,
                    // so a value of 30 succeeds 30 times in 100. The same slot can be chosen
                    // twice, which just resets its timer.
                    for (int i = 0; i < DM.mTreasureDungeonData.GetMonsterInfo(DM.mTreasureSelectFloor - 1, 0).nInability; i++)
                    {
                        int percent = Random.Range(0, 100);

                        if (percent < Common.TreasureDungeonMonsterSkillPer)
                        {
                            int objIndex = Random.Range(0, randomList.Count);
                            mWeaponInabilityFlag[randomList[objIndex]] = true;
                            mWeaponInabilityTime[randomList[objIndex]] = Common.TreasureDungeonSkillTime;
                            // The disabled overlay is shown and the skill-ready effect is hidden
                            // on the chosen slot.
                            mDungeonEquipObjects[randomList[objIndex]].InabilityObject.SetActive(true);
                            mDungeonEquipObjects[randomList[objIndex]].mSkillUsePossibleEffect.SetActive(false);
                        }
                    }
                }
                else if (!mInabilityUsedFlag[0] && (float)mMonsterData.HP / mMonsterData.MaxHP <= Common.TreasureDungeonHPPercent[0])
                {
                    // This runs the same disable roll as the branch above, for the threshold at
                    // index 0.
                    mInabilityUsedFlag[0] = true;

                    randomList.Clear();
                    for (int i = 0; i < 5; ++i)
                    {
                        if (mDungeonEquipObjects[i].mObjectIndex != -1)
                        {
                            randomList.Add(i);
                        }
                    }
                    for (int i = 0; i < DM.mTreasureDungeonData.GetMonsterInfo(DM.mTreasureSelectFloor - 1, 0).nInability; i++)
                    {
                        int percent = Random.Range(0, 100);

                        if (percent < Common.TreasureDungeonMonsterSkillPer)
                        {
                            int objIndex = Random.Range(0, randomList.Count);
                            mWeaponInabilityFlag[randomList[objIndex]] = true;
                            mWeaponInabilityTime[randomList[objIndex]] = Common.TreasureDungeonSkillTime;
                            mDungeonEquipObjects[randomList[objIndex]].InabilityObject.SetActive(true);
                            mDungeonEquipObjects[randomList[objIndex]].mSkillUsePossibleEffect.SetActive(false);
                        }
                    }
                }

                //둥전 실패처리
                if (SpecialDungeonEndTime <= 0f)
                {
                    // When the run timer expires during Playing, the run fails and the result
                    // popup is shown.
                    DM.mSpecialDungeonMissionFailed = true;
                    mDungeonState = HDDefine.DungeonState.Waiting;
                    SpecialDungeonResultPopup mSpecialDungeonResultPopup = HDPopup.PopupManager.instance.CreatePopup<SpecialDungeonResultPopup>(HDDefine.PopupType.SpecialDungeonResultPopup);
                    mSpecialDungeonResultPopup.Setting();
                }
                break;
        }
    }

    /// <summary>
    /// 월드보스 특수 던전
    /// </summary>
    private void WorldDungeonUpdate()
    {
        // This follows the treasure flow but gives no per-kill gold or stones and has no
        // weapon-disable attack. While a boss is up, it adds a random touch prompt.
        switch (mDungeonState)
        {
            case HDDefine.DungeonState.None:
                break;
            case HDDefine.DungeonState.Waiting:
                break;
            case HDDefine.DungeonState.MonsterDeadCeremony:
                SkillUpdate();
                CommonNormalMonsterDeadCoolTimePlus();

                DeadWaitTime += mCommonDeltaTime;

                SpecialDungeonEndTime -= mCommonDeltaTime;

                if ((int)SpecialDungeonEndTime != SpecialDungeonEndNowTime)
                {
                    SpecialDungeonEndNowTime = (int)SpecialDungeonEndTime;
                    DM.GM.DungeonTimeLabel.SetText(new string[] { SpecialDungeonEndNowTime.ToString() });
                }

                // The kill processing here only refreshes the displays and counts missions, with
                // no reward calculation.
                if (!DeadProcessingFlag)
                {
                    DeadProcessingFlag = true;

                    DPSRefresh();
                    PartyInfoRefresh();

                    if (!mBossStageFlag)
                    {
                        DM.AddGuideCount(HDDefine.GuideMissionType.MonsterKill, 0);
                        DM.addDailyMission(HDDefine.DailyMissionType.MonsterKill, 1);
                        DM.AddAchievementCount(HDDefine.AchievementType.MonsterKill, 1);
                    }
                }

                // The death animation uses the same timings as the treasure dungeon: it starts at
                // 0.6, the effect ends at 0.63 and the fade ends at 0.78.
                if (!DeadRewardFlag && DeadWaitTime >= 0.6f)
                {
                    switch (mMonDeadAniState)
                    {
                        case HDDefine.MonsterDeadAnimationState.None:
                            {
                                mMonDeadAniState = HDDefine.MonsterDeadAnimationState.DieEffect;
                                mDieParticle.gameObject.SetActive(true);
                                mDieParticle.Play();
                            }
                            break;
                        case HDDefine.MonsterDeadAnimationState.DieEffect:
                            {
                                float percent = (DeadWaitTime - 0.6f) / 0.03f;
                                if (percent >= 1f)
                                {
                                    mMonDeadAniState = HDDefine.MonsterDeadAnimationState.ItemEffect;
                                }
                            }
                            break;
                        case HDDefine.MonsterDeadAnimationState.ItemEffect:
                            {
                                float percent = (DeadWaitTime - 0.63f) / 0.15f;

                                mSpecialMonsterRenderer[0].skeleton.a = 1f - percent;
                                mSpecialMonsterRenderer[1].skeleton.a = 1f - percent;
                                mSpecialMonsterRenderer[2].skeleton.a = 1f - percent;

                                if (percent >= 1)
                                {
                                    mMonDeadAniState = HDDefine.MonsterDeadAnimationState.Disappear;

                                    mSpecialMonsterRenderer[0].skeleton.a = 0f;
                                    mSpecialMonsterRenderer[1].skeleton.a = 0f;
                                    mSpecialMonsterRenderer[2].skeleton.a = 0f;
                                }
                            }
                            break;
                        case HDDefine.MonsterDeadAnimationState.Disappear:
                            DeadRewardFlag = true;
                            mMonDeadAniState = HDDefine.MonsterDeadAnimationState.None;
                            break;
                    }
                }

                // At 0.95 seconds the level advances and the run either finishes or spawns the
                // next monster.
                if (DeadWaitTime >= 0.95f)
                {
                    mDungeonState = HDDefine.DungeonState.Playing;

                    if (!mBossFailed || (!mBossFailed && mBossStageFlag))
                        mDungeonData.sDungeonLevel.Value++;

                    if (mBossStageFlag)
                    {
                        if (mDungeonType != HDDefine.DungeonType.NormalDungeon3)
                            mBossStageFlag = false;

                        BackgroundSpriteObject.sprite2D = MapManager.instance.GetMapSprite(mDungeonType);

                        DM.AddGuideCount(HDDefine.GuideMissionType.BossMonsterKill, 0);
                        DM.addDailyMission(HDDefine.DailyMissionType.BossMonsterKill, 1);
                    }

                    // Completion is checked against the world monster count, which does not depend
                    // on a selected floor.
                    if (mDungeonData.sDungeonLevel.Value > DM.mWorldMonsterData.GetMonsterCount())
                    {
                        DM.mSpecialDungeonMissionFailed = false;
                        mDungeonState = HDDefine.DungeonState.Waiting;
                        SpecialDungeonResultPopup mSpecialDungeonResultPopup = HDPopup.PopupManager.instance.CreatePopup<SpecialDungeonResultPopup>(HDDefine.PopupType.SpecialDungeonResultPopup);
                        mSpecialDungeonResultPopup.Setting();
                    }
                    else
                    {
                        // The next monster is spawned and the HP bar, the equipment display and
                        // the ceremony clock are reset.
                        MonsterChange();
                        bHpDecreasingFlag = false;
                        fHPDecreasingGapPercent = 0f;

                        if (DM.mNowViewDungeon == mDungeonData.mDungeonType)
                            DM.GM.PublicBackupHpBar.localScale = Vector3.one;

                        DungeonEquipInfoRefresh(true, false, false);
                        DeadWaitTime = 0f;
                    }
                }
                break;
            case HDDefine.DungeonState.Playing:
                SkillUpdate();

                //특수던전 제한시간
                SpecialDungeonEndTime -= mCommonDeltaTime;

                if ((int)SpecialDungeonEndTime != SpecialDungeonEndNowTime)
                {
                    SpecialDungeonEndNowTime = (int)SpecialDungeonEndTime;
                    DM.GM.DungeonTimeLabel.SetText(new string[] { SpecialDungeonEndNowTime.ToString() });
                }

                // Monster healing works as in the treasure dungeon, using the 1/10000 heal-down
                // units.
                if (isHealer)
                {
                    HealCoolTime += mCommonDeltaTime;
                    // 몬스터 회복
                    if (mMonsterData.HealTime <= HealCoolTime)
                    {
                        skillValue = mMonsterData.Heal;
                        skillValueAcc = mSkillDeBuffMonsterHealDown;

                        for (int i = 0; i < 5; i++)
                        {
                            if (mDungeonEquipObjects[i].mUO != null && mDungeonEquipObjects[i].mObjectIndex != -1)
                            {
                                skillValueAcc += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Passive_MonsterHealDown].mSingle;

                                if (mSkillUseState[i] == HDDefine.SkillUseState.Using)
                                {
                                    skillValueAcc += mDungeonEquipObjects[i].mUO.vSkillAbilityValue[HDDefine.SkillType.Active_MonsterHealDown].mSingle;
                                }
                            }
                        }

                        skillValue -= Mathf.RoundToInt(skillValue * 0.0001f * skillValueAcc);
                        mMonsterData.HP += skillValue;

                        if (mMonsterData.HP >= mMonsterData.MaxHP)
                            mMonsterData.HP = mMonsterData.MaxHP;

                        HealCoolTime = 0f;

                        mHealParticle.gameObject.SetActive(true);
                        mHealParticle.Play();
                    }
                }

                if (mMonsterShockFlag)
                {
                    mMonsterShockTime -= mCommonDeltaTime;

                    if (mMonsterShockTime <= 0f)
                    {
                        mMonsterShockTime = 0f;
                        mMonsterShockFlag = false;
                    }
                }

                // Every slot attacks, because this mode never disables weapons.
                for (int i = 0; i < 5; i++)
                {
                    CommonNormalAttack(i);
                }

                if (mBossStageFlag)
                {
                    mBossMonsterLimitTime -= mCommonDeltaTime;

                    if (mBossMonsterLimitTime <= 0f)
                    {
                        DM.mSpecialDungeonMissionFailed = true;
                        mDungeonState = HDDefine.DungeonState.Waiting;
                        SpecialDungeonResultPopup mSpecialDungeonResultPopup = HDPopup.PopupManager.instance.CreatePopup<SpecialDungeonResultPopup>(HDDefine.PopupType.SpecialDungeonResultPopup);
                        mSpecialDungeonResultPopup.Setting();
                        // Returning here skips the touch prompt and the run-timer check for this
                        // frame.
                        return;
                    }
                    else
                    {
                        if (DM.mNowViewDungeon == mDungeonData.mDungeonType)
                            DM.GM.PublicBossTimeSlider.value = mBossMonsterLimitTime / mMonsterData.BossMonsterLimitTime;
                    }

                    // While a boss is up, a new touch prompt appears every
                    // Common.WorldDungeonTouchRandomTime seconds.
                    mWorldTouchWaitTime -= mCommonDeltaTime;

                    if (mWorldTouchWaitTime <= 0)
                    {
                        mWorldTouchWaitTime = Common.WorldDungeonTouchRandomTime;

                        // The previous prompt is remembered so the reroll below can exclude it.
                        mWorldTouchUserIndex = mWorldTouchIndex;

                        // Random.Range(0, 4) yields 0 to 3. The loop rerolls until the prompt
                        // differs from the previous one, so it always changes, and with four
                        // values it ends.
                        while (mWorldTouchIndex == mWorldTouchUserIndex)
                        {
                            mWorldTouchIndex = (HDDefine.WorldMonsterTouchType)Random.Range(0, 4);
                        }

                        // All four prompts are hidden before the chosen one is shown, so only one
                        // is visible at a time.
                        for (int i = 0; i < 4; ++i)
                            WorldTouchSprites[i].gameObject.SetActive(false);

                        WorldTouchSprites[(int)mWorldTouchIndex].gameObject.SetActive(true);
                        WorldTouchParticles[(int)mWorldTouchIndex].Play();
                        // The touch position is reset to the origin for the new prompt.
                        WorldTouchPos = new Vector2(0, 0);
                    }
                }                

                //둥전 실패처리
                if (SpecialDungeonEndTime <= 0f)
                {
                    // When the run timer expires, the world dungeon fails and the result popup is
                    // shown.
                    DM.mSpecialDungeonMissionFailed = true;
                    mDungeonState = HDDefine.DungeonState.Waiting;
                    SpecialDungeonResultPopup mSpecialDungeonResultPopup = HDPopup.PopupManager.instance.CreatePopup<SpecialDungeonResultPopup>(HDDefine.PopupType.SpecialDungeonResultPopup);
                    mSpecialDungeonResultPopup.Setting();
                }
                break;
        }
    }
}
