namespace HDDefine
{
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

        /// <summary>
        /// Values count up from 0, so Max equals the number of kinds, 12; add new kinds above it.
        /// </summary>
        Max,
    }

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

    public enum AdsType
    {
        None = 0,

        Admob,

        UnityAds,

        Max, 
    }
}
