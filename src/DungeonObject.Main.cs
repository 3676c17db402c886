using UnityEngine;
using System.Collections.Generic;
using HDModel;
using Spine.Unity;

/// <summary>
/// A dungeon on the screen: its party of five weapon slots fighting one monster at a time. This
/// part starts a treasure or world boss run and holds what both runs share, frame by frame.
/// </summary>
public partial class DungeonObject : MonoBehaviour
{
    DataManager DM;

    public HDDefine.DungeonState mDungeonState;
    public HDDefine.DungeonType mDungeonType;
    public DungeonProgressData mDungeonData;
    public PlayMonsterData mMonsterData;

    float mCommonDeltaTime;
    float DeadWaitTime;
    public float SpecialDungeonEndTime;
    int SpecialDungeonEndNowTime;
    /// <summary>What the run has gathered.</summary>
    public int SpecialDungeonGold;
    public int SpecialDungeonStone;

    /// <summary>Buffs of the whole dungeon, in hundredths of a percent.</summary>
    public float mSkillBuffPartyExpUp;
    public float mSkillBuffGoldUp;
    public float mSkillDeBuffMonsterHealDown;
    int skillValue;
    float skillValueAcc;

    float mBossMonsterLimitTime;
    float HealCoolTime;
    float mMonsterShockTime;
    float mWorldTouchWaitTime;
    float fHPDecreasingGapPercent;
    bool DeadProcessingFlag;
    bool DeadRewardFlag;
    bool mBossStageFlag;
    bool mBossFailed;
    bool bHpDecreasingFlag;
    bool isHealer;
    bool mMonsterShockFlag;

    /// <summary>Slots that the monster keeps from attacking, and for how long.</summary>
    public bool[] mWeaponInabilityFlag = new bool[5];
    float[] mWeaponInabilityTime = new float[5];
    /// <summary>The monster's two HP thresholds that have disabled weapons.</summary>
    bool[] mInabilityUsedFlag = new bool[2];
    List<int> randomList = new List<int>();

    public HDDefine.SkillUseState[] mSkillUseState = new HDDefine.SkillUseState[5];
    /// <summary>Seconds left of each slot's skill, in use or cooling down.</summary>
    float[] mSkillTime = new float[5];
    HDDefine.MonsterDeadAnimationState mMonDeadAniState;

    public DungeonEquipObject[] mDungeonEquipObjects = new DungeonEquipObject[5];
    public ParticleSystem mDieParticle;
    public ParticleSystem mHealParticle;
    public SkeletonAnimation[] mSpecialMonsterRenderer = new SkeletonAnimation[3];
    public UI2DSprite BackgroundSpriteObject;
    public HDLabel DPSLabel;
    public HDLabel GoldLabel;
    public HDLabel StoneLabel;

    /// <summary>The world boss's four weak spots; one is shown at a time.</summary>
    public UIWidget[] WorldTouchSprites = new UIWidget[4];
    public ParticleSystem[] WorldTouchParticles = new ParticleSystem[4];
    public HDDefine.WorldMonsterTouchType mWorldTouchIndex;
    HDDefine.WorldMonsterTouchType mWorldTouchUserIndex;
    Vector2 WorldTouchPos;

    void Awake()
    {
        DM = DataManager.instance;
    }

    void Update()
    {
        mCommonDeltaTime = Time.deltaTime;

        switch (mDungeonType)
        {
            case HDDefine.DungeonType.TreasureDungeon:
                TreasureDungeonUpdate();
                break;
            case HDDefine.DungeonType.WorldDungeon:
                WorldDungeonUpdate();
                break;
        }
    }

    /// <summary>
    /// Starts a run: the treasure dungeon on DM.mTreasureSelectFloor, or the world boss.
    /// </summary>
    public void StartSpecialDungeon(HDDefine.DungeonType type)
    {
        mDungeonType = type;
        mDungeonData = new DungeonProgressData();
        mDungeonData.mDungeonType = type;
        mDungeonData.sDungeonLevel.Value = 1;
        DM.mNowViewDungeon = type;

        SpecialDungeonEndTime = (type == HDDefine.DungeonType.TreasureDungeon) ? Common.TreasureDungeonEndTime : Common.WorldDungeonEndTime;
        SpecialDungeonEndNowTime = (int)SpecialDungeonEndTime;
        DM.GM.DungeonTimeLabel.SetText(new string[] { SpecialDungeonEndNowTime.ToString() });
        SpecialDungeonGold = 0;
        SpecialDungeonStone = 0;
        mBossFailed = false;
        DeadWaitTime = 0f;
        mWorldTouchWaitTime = 0f;

        for (int i = 0; i < 5; i++)
        {
            mWeaponInabilityFlag[i] = false;
            mSkillUseState[i] = HDDefine.SkillUseState.None;
            mDungeonEquipObjects[i].mAttackCoolTime = 0f;
        }

        BackgroundSpriteObject.sprite2D = MapManager.instance.GetMapSprite(type);
        MonsterChange();
        DungeonEquipInfoRefresh(true, true, true);
        PartyInfoRefresh();
        mDungeonState = HDDefine.DungeonState.Playing;
    }

    /// <summary>
    /// Puts in the monster of the current level, drawn from the level's row, with its stats at
    /// the row's level.
    /// </summary>
    private void MonsterChange()
    {
        int level = mDungeonData.sDungeonLevel.Value;
        HDStruct.RangeInt monsterIndex;
        int monsterLevel;
        int limitTime;
        long reward;

        if (mDungeonType == HDDefine.DungeonType.TreasureDungeon)
        {
            HDStruct.TreasureDungeonMonData row = DM.mTreasureDungeonData.GetMonsterInfo(DM.mTreasureSelectFloor - 1, level - 1);
            monsterIndex = row.MonsterIndex;
            monsterLevel = row.nMonsterLevel;
            mBossStageFlag = row.bisBoss;
            limitTime = row.nLimitTime;
            reward = row.nRewardGold;
        }
        else
        {
            HDStruct.DungeonMonsterInfoData row = DM.mWorldMonsterData.GetMonsterInfo(mDungeonType, level - 1);
            monsterIndex = row.MonsterIndex;
            monsterLevel = row.MonsterLevel;
            mBossStageFlag = row.isBoss;
            limitTime = row.LimitTime;
            reward = 0;
        }

        HDStruct.MonsterInfoData info = DM.mMonsterData.GetData(Random.Range(monsterIndex.Min, monsterIndex.Max + 1));

        mMonsterData = new PlayMonsterData();
        mMonsterData.MaxHP = info.Hp + info.HpLevelPerAcc * (monsterLevel - 1);
        mMonsterData.HP = mMonsterData.MaxHP;
        mMonsterData.Heal = info.Heal + info.HealLevelPerAcc * (monsterLevel - 1);
        mMonsterData.HealTime = info.HealSec;
        mMonsterData.GoldLevelPerAcc = info.GoldLevelPerAcc;
        mMonsterData.mRewardType = HDDefine.RewardType.GOLD;
        mMonsterData.mRewardValue = reward;
        // The stones of a kill come from the dungeon monster table's row of this dungeon and level.
        mMonsterData.AttributeCount = DM.mWorldMonsterData.GetMonsterInfo(mDungeonType, level - 1).AttributeStone;
        mMonsterData.BossMonsterLimitTime = limitTime;

        mBossMonsterLimitTime = limitTime;
        isHealer = info.isHealer;
        HealCoolTime = 0f;
        mMonsterShockFlag = false;
        mMonsterShockTime = 0f;
        mInabilityUsedFlag[0] = false;
        mInabilityUsedFlag[1] = false;
        DeadProcessingFlag = false;
        DeadRewardFlag = false;
        mMonDeadAniState = HDDefine.MonsterDeadAnimationState.None;

        for (int i = 0; i < mSpecialMonsterRenderer.Length; i++)
            mSpecialMonsterRenderer[i].skeleton.a = 1f;
    }

    /// <summary>
    /// The slot's weapon hits the monster each time its attack interval has passed; at HP 0 the
    /// monster's death begins.
    /// </summary>
    private void CommonNormalAttack(int slot)
    {
        DungeonEquipObject equip = mDungeonEquipObjects[slot];
        if (mDungeonState != HDDefine.DungeonState.Playing || equip.mUO == null || equip.mObjectIndex == -1)
            return;

        equip.mAttackCoolTime += mCommonDeltaTime;
        if (equip.mAttackCoolTime < equip.mUO.mAttackTime)
            return;

        equip.mAttackCoolTime -= equip.mUO.mAttackTime;
        mMonsterData.HP -= equip.mUO.mAttack;

        if (mMonsterData.HP <= 0)
        {
            mMonsterData.HP = 0;
            mDungeonState = HDDefine.DungeonState.MonsterDeadCeremony;
            DeadWaitTime = 0f;
            DeadProcessingFlag = false;
            DeadRewardFlag = false;
            mMonDeadAniState = HDDefine.MonsterDeadAnimationState.None;
        }
    }

    /// <summary>
    /// While a monster dies, the weapons go on readying their next hit.
    /// </summary>
    private void CommonNormalMonsterDeadCoolTimePlus()
    {
        for (int i = 0; i < 5; i++)
        {
            if (mDungeonEquipObjects[i].mUO != null && mDungeonEquipObjects[i].mObjectIndex != -1)
                mDungeonEquipObjects[i].mAttackCoolTime += mCommonDeltaTime;
        }
    }

    /// <summary>
    /// A skill in use lasts its retain time, then cools down until it can be used again.
    /// </summary>
    private void SkillUpdate()
    {
        for (int i = 0; i < 5; i++)
        {
            if (mSkillUseState[i] == HDDefine.SkillUseState.None)
                continue;

            mSkillTime[i] -= mCommonDeltaTime;
            if (mSkillTime[i] > 0f)
                continue;

            if (mSkillUseState[i] == HDDefine.SkillUseState.Using)
            {
                mSkillUseState[i] = HDDefine.SkillUseState.CoolTime;
                mSkillTime[i] = mDungeonEquipObjects[i].mUO.mSkillCoolTime;
            }
            else
            {
                mSkillUseState[i] = HDDefine.SkillUseState.None;
                SkillEffectCheck();
            }
        }
    }

    /// <summary>
    /// Shows each slot's effect while its skill can be used.
    /// </summary>
    private void SkillEffectCheck()
    {
        for (int i = 0; i < 5; i++)
        {
            DungeonEquipObject equip = mDungeonEquipObjects[i];
            equip.mSkillUsePossibleEffect.SetActive(equip.mUO != null && equip.mObjectIndex != -1 && equip.mUO.mSkillRetainTime > 0f
                && mSkillUseState[i] == HDDefine.SkillUseState.None && !mWeaponInabilityFlag[i]);
        }
    }

    /// <summary>
    /// The player's tap on a slot: starts its skill when it can be used.
    /// </summary>
    public void ClickSkill(int slot)
    {
        if (!mDungeonEquipObjects[slot].mSkillUsePossibleEffect.activeSelf)
            return;

        mSkillUseState[slot] = HDDefine.SkillUseState.Using;
        mSkillTime[slot] = mDungeonEquipObjects[slot].mUO.mSkillRetainTime;
        SkillEffectCheck();
    }

    private void DPSRefresh()
    {
        if (DM.mNowViewDungeon != mDungeonType)
            return;

        float dps = 0f;
        for (int i = 0; i < 5; i++)
        {
            if (mDungeonEquipObjects[i].mUO != null && mDungeonEquipObjects[i].mObjectIndex != -1)
                dps += mDungeonEquipObjects[i].mUO.mAttack / mDungeonEquipObjects[i].mUO.mAttackTime;
        }
        DPSLabel.ForceText(string.Format(Common.DPSFormat, dps));
    }

    private void PartyInfoRefresh()
    {
        if (DM.mNowViewDungeon != mDungeonType)
            return;

        GoldLabel.ForceText(string.Format(Common.numberFormat, SpecialDungeonGold));
        StoneLabel.ForceText(string.Format(Common.numberFormat, SpecialDungeonStone));
    }

    /// <summary>
    /// Refreshes the slots: their skill effects, their disabled marks and the party's DPS.
    /// </summary>
    private void DungeonEquipInfoRefresh(bool skillFlag, bool inabilityFlag, bool dpsFlag)
    {
        if (DM.mNowViewDungeon != mDungeonType)
            return;

        if (skillFlag)
            SkillEffectCheck();
        if (inabilityFlag)
        {
            for (int i = 0; i < 5; i++)
                mDungeonEquipObjects[i].InabilityObject.SetActive(mWeaponInabilityFlag[i]);
        }
        if (dpsFlag)
            DPSRefresh();
    }
}
