namespace HDStruct
{
    public struct RangeInt
    {
        public int Min;
        public int Max;
    }

    public struct RangeFloat
    {
        public float Min;
        public float Max;
    }

    public class DragonRaidMonData
    {
        public int nIndex;
        public int nOrder;
        public HDDefine.WorldMapDifficultyType eDifficulty;
        public HDDefine.DragonSkillType eDragonSkillType;
        public RangeInt MonsterIndex;
        public int nMonsterLevel;
        public bool bisBoss;
        public int nLimitTime;
    }

    public class DungeonDropPer
    {
        public int nFloor;
        public int n1Star;
        public int n2Star;
        public int n3Star;
    }

    public class DungeonMonsterInfoData
    {
        public int Index;
        public HDDefine.DungeonType mDungeonType;
        public int Order;
        public RangeInt MonsterIndex;
        public int MonsterLevel;
        public bool isBoss;
        public int LimitTime;
        public RangeInt AttributeStone;
    }

    public class GPAchievementInfo
    {
        public int nIndex;
        public HDDefine.AchievementType eType;
        public string strCode;
        public string striOSCode;
        public int nRewardCondition;
        public bool bCompleteFlag;
    }

    public class GambleStoreData
    {
        public string strTitle;
        public string strComment;
        public int nGiveType;
        public int nGiveValue;
    }

    public class GuideData
    {
        public HDDefine.GuideMissionType eMissionType;
        public HDDefine.RewardType eRewardType;
        public int nRewardValue;
        public string strGuideComment;
        public int nRewardCondition;
    }

    public class HeroJobLocalData
    {
        public int mIndex;
        public string mJobName;
        public HDDefine.HeroJobAbilityType mAbility1Type;
        public float mAbility1Value;
        public float mAbility1Acc;
        public string mAbility1Comment;
        public HDDefine.HeroJobAbilityType mAbility2Type;
        public float mAbility2Value;
        public float mAbility2Acc;
        public string mAbility2Comment;
        public int mReinforceCost;
        public int mReinforceCostAcc;
        public HDDefine.JobOpenType mOpenType;
        public int mOpenCost;
        public int mNeedVillageCost;
        public int nHeroSpriteIndex;
    }

    public class ItemStoreData
    {
        public int nProductType;
        public string strTitle;
        public string strComment;
        public int nPaymentType;
        public int nCost;
        public int nGiveValue;
    }

    public class LegendForgeData
    {
        public int nIndex;
        public int nWeaponIndex;
        public HDDefine.LegendForgeOpenType eOpenType1;
        public int nTarget1;
        public int nConditionValue1;
        public HDDefine.LegendForgeOpenType eOpenType2;
        public int nTarget2;
        public int nConditionValue2;
        public HDDefine.LegendForgeOpenType eOpenType3;
        public int nTarget3;
        public int nConditionValue3;
        public SecValueInt32 nCost;
        public int nNeedAttributeStone;
        public int[] vTranscendExp;
    }

    public class MagicStoneStoreData
    {
        public int nIndex;
        public string strTitle;
        public string strComment;
        public int nGiveType;
        public int nGivedDay;
        public int nGiveValue;
    }

    public class MonsterInfoData
    {
        public int MonsterIndex;
        public string MonsterName;
        public string PrefabName;
        public string PrefabSkinName;
        public int Hp;
        public int HpLevelPerAcc;
        public int Def;
        public int DefLevelPerAcc;
        public int Dex;
        public int DexLevelPerAcc;
        public bool isHealer;
        public int Heal;
        public int HealLevelPerAcc;
        public int HealSec;
        public int Exp;
        public int ExpLevelPerAcc;
        public int Gold;
        public int GoldLevelPerAcc;
        public HDDefine.AttributeType attributeType;
    }

    public class PackageStoreData
    {
        public int nPackageNumber;
        public int nInNumber;
        public int nProductType;
        public string strTitle;
        public string strComment;
        public int nMissionType;
        public int nMissionCondition;
        public int nGiveType;
        public int nGiveValue;
    }

    public class RuneInfoData
    {
        public int nIndex;
        public HDDefine.RuneType eRuneType;
        public int nRuneReinforce;
        public int nUseCost;
        public SecValueInt32 nSellCost;
        public SecValueInt32 nMixCost;
        public SecValueFloat sRuneAbilityValue;
        public SecValueInt32 sRuneCompleteTime;
    }

    public class SkillInfo
    {
        public int mIndex;
        public string mName;
        public string mComment;
        public string mImageName;
        public HDDefine.SkillUseType mUseType;
        public HDDefine.SkillType mSkillType;
        public HDDefine.SkillPurposeType mPurposeType;
        public HDDefine.SkillTargetType mTargetType;
        public int mRetainTime;
        public int mCoolTime;
        public RangeFloat mAbilityPercent;
        public int mMaxLevel;
        public float mLevelPerAcc;
        public int mUpgradeCost;
        public int mUpgradeCostAcc;
        public int mAttributeStoneCost;
        public int mAttributeStoneCostAcc;
        public HDDefine.Grade mSkillGrade;
        public int mSkillTier;
        public int mOrder;
    }

    public class TreasureDungeonMonData
    {
        public int nIndex;
        public HDDefine.DungeonType mDungeonType;
        public int nFloor;
        public int nOrder;
        public RangeInt MonsterIndex;
        public int nMonsterLevel;
        public bool bisBoss;
        public int nLimitTime;
        public int nRewardStar3Percent;
        public int nRewardStar4Percent;
        public int nRewardStar5Percent;
        public int nRewardGold;
        public int nMinDPS;
        public int nMidDPS;
        public int nMaxDPS;
        public int nInability;
    }

    public class VillageAbilityInfoData
    {
        public int mIndex;
        public HDDefine.BuildingType mBuildingType;
        public int mGroupIndex;
        public string mTitle;
        public string mComment;
        public string mAbilityComment;
        public HDDefine.VillageAbilityType mVillageAbilityType;
        public int mLevelPerAbility;
        public int mCost;
        public int mLevelPerCost;
        public int mLevelLimit;
    }

    public class VillageInfoData
    {
        public int mIndex;
        public HDDefine.BuildingType mBuildingType;
        public string mTitle;
        public string mComment;
        public int mExp;
        public int mLevelPerExp;
        public int mBuildCompleteTime;
        public int mLevelPerBuildCompleteTime;
        public int mLevelLimit;
        public float mExpPerMagicStone;
        public int mMaxExpMagicStone;
    }

    public class VillageHeroInfo
    {
        public int nIndex;
        public HDDefine.DungeonType eDungeonType;
        public int nHeroOrder;
        public string strHeroName;
        public int nAttackValue;
        public int nCost;
        public int nCostAcc;
    }

    /// <summary>
    /// A party: the hero in each of the five weapon slots.
    /// </summary>
    public class DeckData
    {
        public int[] HeroIndexs = { 0, 1, 2, 3, 4 };
    }
}
