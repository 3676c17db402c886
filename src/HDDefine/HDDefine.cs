/*
 * Declares shared enumerations for the game: kinds of achievements, ad results and providers,
 * dungeons and their states, skills, missions, rewards, popups and other categories. They hold no
 * behavior. A member with no explicit value takes the previous value plus one, so inserting a
 * member shifts the number of every member after it.
 */
namespace HDDefine
{
    /// <summary>
    /// Members are numbered 0 through 11 in declaration order. Max equals 12, the count of real
    /// kinds, so it can size a per-kind array or bound a loop.
    /// </summary>
    public enum AchievementType
    {
        MonsterKill = 0,

        ItemGet,

        ItemDisassamble,

        ItemSell,

        ItemReinforce,

        ItemCombination,

        ItemSkillReinforce,

        Rebirth,

        VillagePoint,

        RuneGet,

        RuneReinforce,

        WorldStageClear,

        Max,
    }

    /// <summary>
    /// None is 0 and Playing is 8, so Max is 9. Max is a sentinel and not a result.
    /// </summary>
    public enum AdsResultType 
    {
        None = 0, 

        Success,

        Failed,

        Loading,

        LoadAfterPlay,

        Ready,

        LoadingFailed,

        Play,

        Playing,

        Max,
    }

    /// <summary>
    /// Max is 3, one past the two providers.
    /// </summary>
    public enum AdsType
    {
        None = 0,

        Admob,

        UnityAds,

        Max, 
    }

    /// <summary>
    /// The values skip numbers: NormalDungeon1 is 0, NormalDungeon3 is 2 and TreasureDungeon is 5.
    /// WorldDungeon has no value of its own, so it becomes 6. Casting the integers 1, 3 or 4 to
    /// this type gives values that name no member.
    /// </summary>
    public enum DungeonType
    {
        NormalDungeon1 = 0,

        NormalDungeon3 = 2,

        TreasureDungeon = 5,

        WorldDungeon,
    }

    public enum DungeonState
    {
        None = 0,

        Waiting,

        MonsterDeadCeremony,

        Playing,
    }

    public enum MonsterDeadAnimationState
    {
        None = 0,

        DieEffect,

        ItemEffect,

        Disappear,
    }

    public enum SkillType
    {
        Passive_PartyExpUp = 0,

        Passive_GoldUp,

        Active_PartyExpUp,

        Active_GoldUp,

        Passive_MonsterHealDown,

        Active_MonsterHealDown,
    }

    public enum SkillUseState
    {
        None = 0,

        Using,

        CoolTime,
    }

    public enum GuideMissionType
    {
        MonsterKill = 0,

        BossMonsterKill,
    }

    /// <summary>
    /// Max is 2, the count of mission kinds. GuideMissionType has the same two members but no Max.
    /// </summary>
    public enum DailyMissionType
    {
        MonsterKill = 0,

        BossMonsterKill,

        Max,
    }

    public enum RewardType
    {
        GOLD = 0,

        Define5Ticket,
    }

    public enum HeroJobAbilityType
    {
        GoldUp = 0,

        PartyExpUp,
    }

    public enum PopupType
    {
        SpecialDungeonResultPopup = 0,

        FreeFactoryPopup,
    }

    public enum PopupAnimationType
    {
        Scale2 = 0,
    }

    public enum FreeFactoryType
    {
        MagicStone = 0,

        Gamble,

        Gold,

        Ticket,
    }

    public enum ItemGambleType
    {
        Normal = 0,

        Best,
    }

    public enum SelectDungeonType
    {
        SpecialDungeon = 0,

        GoldDungeon,

        TreasureDungeon,

        WorldDungeon,
    }

    public enum HDCountryCode
    {
        KR = 0,
    }

    public enum WorldMonsterTouchType
    {
    }

    public enum Grade
    {
    }

    public enum WorldMapDifficultyType
    {
    }

    public enum DragonSkillType
    {
    }

    public enum JobOpenType
    {
    }

    public enum LegendForgeOpenType
    {
    }

    public enum AttributeType
    {
    }

    public enum RuneType
    {
    }

    public enum SkillUseType
    {
    }

    public enum SkillPurposeType
    {
    }

    public enum SkillTargetType
    {
    }

    public enum BuildingType
    {
    }

    public enum VillageAbilityType
    {
    }
}
