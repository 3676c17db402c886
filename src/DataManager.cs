/*
 * Holds the loaded tables and the player's balances, tickets, free reward counts and progress
 * counters in one object, found or made through a lazy static instance. On wake it loads every
 * table, then the saved JSON file, then runs the new-day check, which Update repeats each frame.
 * Other code changes values through the add methods, draws weighted picks with GetLottery and
 * reads job bonuses. SaveDataFile writes part of the fields as JSON under the same keys that
 * LoadDataFile reads back.
 */
using UnityEngine;
using System;
using System.IO;
using LitJson;

/// <summary>
/// The game's data: the tables loaded at start and the player's own values, saved with
/// SaveDataFile and read back when the DataManager starts.
/// </summary>
public class DataManager : MonoBehaviour
{
    private static DataManager _instance;

    /// <summary>
    /// Returns the cached instance, else the first DataManager in the scene, else a new one. Only
    /// that last path calls DontDestroyOnLoad.
    /// </summary>
    public static DataManager instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<DataManager>();
                if (_instance == null)
                {
                    GameObject obj = new GameObject("DataManager");
                    DontDestroyOnLoad(obj);
                    _instance = obj.AddComponent<DataManager>();
                }
            }
            return _instance;
        }
    }

    public HDDefine.HDCountryCode m_eCountryCode = HDDefine.HDCountryCode.KR;

    public TextData mTextData;
    public MonsterData mMonsterData;
    public TreasureDungeonData mTreasureDungeonData;
    public WorldMonsterData mWorldMonsterData;
    public HeroJobData mHeroJobData;
    public GuideMissionData mGuideMissionData;
    public GPAchivementData mGPAchivementData;

    #region Player
    public int mGold;
    public int mCash;
    public int mAttributeStone;
    /// <summary>Indexed by HDDefine.ItemGambleType.</summary>
    public int[] vGambleTicket = new int[2];
    /// <summary>Indexed by HDDefine.SelectDungeonType.</summary>
    public int[] vDungeonTicket = new int[4];

    /// <summary>
    /// Claims left today, not claims made: CheckNewDay sets each one to its daily maximum.
    /// </summary>
    public SecValueInt32 sFreeMagicStoneFactoryTodayCount = new SecValueInt32();
    public SecValueInt32 sFreeGambleFactoryTodayCount = new SecValueInt32();
    public SecValueInt32 sFreeGoldADTodayCount = new SecValueInt32();
    public SecValueInt32 sFreeTicketADTodayCount = new SecValueInt32();
    /// <summary>
    /// Saved and loaded as DateTime ticks.
    /// </summary>
    public DateTime FreeMagicStoneFactoryWaitDate;
    public DateTime FreeGambleFactoryWaitDate;
    public DateTime FreeGoldADWaitDate;
    public DateTime FreeTicketADWaitDate;
    /// <summary>The day that the today-counts belong to.</summary>
    public DateTime mSaveDay;
    #endregion

    #region Dungeon
    public GameManager GM;
    public HDStruct.DeckData[] vDeckStorage = { new HDStruct.DeckData(), new HDStruct.DeckData(), new HDStruct.DeckData() };
    public int mDeckType;
    /// <summary>Each hero's job (a VillageHeroJob index) and its job level.</summary>
    public int[] vHeroJobIndex = new int[Common.HeroMaxCount];
    public int[] vHeroJobLevel = new int[Common.HeroMaxCount];
    /// <summary>1-based.</summary>
    public int mTreasureSelectFloor = 1;
    public bool mSpecialDungeonMissionFailed;
    public HDDefine.DungeonType mNowViewDungeon;

    public int mGuideIndex;
    public int mGuideCount;
    public int[] vDailyMissionCount = new int[(int)HDDefine.DailyMissionType.Max];
    public int[] vAchievementCount = new int[(int)HDDefine.AchievementType.Max];
    #endregion

    #region Native
    public string mToken;
    public bool mTodayRewardFlag;
    public bool mCouponPopupTodayRewardUseFlag;

    public string UniqueID
    {
        get { return SystemInfo.deviceUniqueIdentifier; }
    }
    #endregion

    private string SaveFilePath
    {
        get { return Path.Combine(Application.persistentDataPath, "PlayerData.json"); }
    }

    void Awake()
    {
        // Set here as well as in the getter, so a DataManager made by the scene or by AddComponent
        // becomes the instance as soon as it wakes.
        _instance = this;

        mTextData = new TextData();
        mMonsterData = new MonsterData();
        mTreasureDungeonData = new TreasureDungeonData();
        mWorldMonsterData = new WorldMonsterData();
        mHeroJobData = new HeroJobData();
        mGuideMissionData = new GuideMissionData();
        mGPAchivementData = new GPAchivementData();
        foreach (HDDataFile table in new HDDataFile[] { mTextData, mMonsterData, mTreasureDungeonData,
            mWorldMonsterData, mHeroJobData, mGuideMissionData, mGPAchivementData })
        {
            // Each table loads once, in the listed order, before the player's file is read.
            table.Load();
        }

        // Read before the day check, so the check compares today with the saved mSaveDay. Without
        // a file, mSaveDay stays the default DateTime, which is never today, so the free counts
        // start at their daily maximums.
        LoadDataFile();
        CheckNewDay();
    }

    void Update()
    {
        // Runs every frame, so the counts also reset mid-session on the first frame after
        // HDTime.Time's date changes.
        CheckNewDay();
    }

    /// <summary>
    /// On a new day the free reward claims and the daily missions start again.
    /// </summary>
    private void CheckNewDay()
    {
        // mSaveDay only ever holds a date part, from .Date, the file or the midnight default, so
        // the comparison is date to date.
        if (mSaveDay == HDTime.Time.Date)
            return;

        mSaveDay = HDTime.Time.Date;
        sFreeMagicStoneFactoryTodayCount.Value = Common.FreeMagicStoneFactoryDailyMaxCount;
        sFreeGambleFactoryTodayCount.Value = Common.FreeGambleFactoryDailyMaxCount;
        sFreeGoldADTodayCount.Value = Common.FreeGoldADDailyMaxCount;
        sFreeTicketADTodayCount.Value = Common.FreeTicketADDailyMaxCount;
        // A new zeroed array replaces the old one, so every daily mission count starts again at
        // zero.
        vDailyMissionCount = new int[(int)HDDefine.DailyMissionType.Max];
    }

    /// <summary>
    /// A random index into weights, each index as likely as its weight's share of the sum.
    /// </summary>
    public int GetLottery(int[] weights)
    {
        // Example: weights {3, 1, 6} give a sum of 10.
        int sum = 0;
        foreach (int weight in weights)
            sum += weight;

        // The int form of Random.Range excludes its upper bound, so pick runs from 0 to sum - 1.
        // With pick 5: 5 is not below 3, so pick becomes 2; 2 is not below 1, so pick becomes 1; 1
        // is below 6, so index 2 is returned.
        int pick = UnityEngine.Random.Range(0, sum);
        for (int i = 0; i < weights.Length; i++)
        {
            if (pick < weights[i])
                return i;
            pick -= weights[i];
        }
        // Reached when no index matches. With all-zero weights, pick is 0 and 0 < 0 fails every
        // time, so this returns the last index; an empty array returns -1.
        return weights.Length - 1;
    }

    /// <summary>Magic stones.</summary>
    public void addCash(int value)
    {
        mCash += value;
    }

    public void addGold(int value)
    {
        mGold += value;
    }

    public void addAttributeStone(int value)
    {
        mAttributeStone += value;
    }

    public void addGambleTicket(HDDefine.ItemGambleType type, int count)
    {
        // The enum value indexes the two-element array directly.
        vGambleTicket[(int)type] += count;
    }

    public void AddTicket(int count, HDDefine.SelectDungeonType type)
    {
        vDungeonTicket[(int)type] += count;
    }

    /// <summary>
    /// Counts toward the running guide mission when it is of this type. value is the count
    /// reached for a mission that tracks a total; 0 counts one more.
    /// </summary>
    public void AddGuideCount(HDDefine.GuideMissionType type, int value)
    {
        // Nothing counts once mGuideIndex has passed the last guide mission, or while the current
        // mission is of another type.
        if (mGuideIndex >= mGuideMissionData.GetCount() || mGuideMissionData.GetData(mGuideIndex).eMissionType != type)
            return;

        // Example: with mGuideCount 2, value 0 makes it 3, while value 7 sets it to 7 whatever it
        // held.
        mGuideCount = (value == 0) ? mGuideCount + 1 : value;
    }

    public void addDailyMission(HDDefine.DailyMissionType type, int count)
    {
        vDailyMissionCount[(int)type] += count;
    }

    /// <summary>
    /// Adds to the achievement's count and reports the achievement that the count completes.
    /// </summary>
    public void AddAchievementCount(HDDefine.AchievementType type, int count)
    {
        vAchievementCount[(int)type] += count;

        // The check gets the new total; a null or empty code means this total completes nothing.
        string code = mGPAchivementData.isCompleteAchiev(type, vAchievementCount[(int)type]);
        if (!string.IsNullOrEmpty(code))
        {
            // Progress 100.0 reports the achievement as fully done to Unity's Social API. The
            // callback only logs whether the report went through.
            Social.ReportProgress(code, 100.0, (bool success) =>
            {
                UnityEngine.Debug.Log("Achievement " + code + (success ? " reported" : " not reported"));
            });
        }
    }

    /// <summary>
    /// The job bonus of this type that the hero's job gives at the hero's job level.
    /// </summary>
    public float GetJobAbilityValue(int hero, HDDefine.HeroJobAbilityType type, HDDefine.DungeonType dType)
    {
        HDStruct.HeroJobLocalData job = mHeroJobData.GetData(vHeroJobIndex[hero]);
        float value = 0f;

        // Both ability slots are checked, so a job whose two abilities share a type adds both.
        // Each match is base plus step times job level. Example: base 10, step 2, level 5 gives 10
        // + 2 × 5 = 20.
        if (job.mAbility1Type == type)
            value += job.mAbility1Value + job.mAbility1Acc * vHeroJobLevel[hero];
        if (job.mAbility2Type == type)
            value += job.mAbility2Value + job.mAbility2Acc * vHeroJobLevel[hero];

        return value;
    }

    public void SaveDataFile()
    {
        // One flat JSON object. The tickets get one key per index, GambleTicket0 and 1 and
        // DungeonTicket0 to 3, so the array lengths must match between saving and loading.
        JsonData data = new JsonData();
        data["Gold"] = mGold;
        data["Cash"] = mCash;
        data["AttributeStone"] = mAttributeStone;
        for (int i = 0; i < vGambleTicket.Length; i++)
            data["GambleTicket" + i] = vGambleTicket[i];
        for (int i = 0; i < vDungeonTicket.Length; i++)
            data["DungeonTicket" + i] = vDungeonTicket[i];
        data["FreeMagicStoneFactoryTodayCount"] = sFreeMagicStoneFactoryTodayCount.Value;
        data["FreeGambleFactoryTodayCount"] = sFreeGambleFactoryTodayCount.Value;
        data["FreeGoldADTodayCount"] = sFreeGoldADTodayCount.Value;
        data["FreeTicketADTodayCount"] = sFreeTicketADTodayCount.Value;
        // Dates are kept as tick counts, which new DateTime(ticks) turns back into the same value.
        data["FreeMagicStoneFactoryWaitDate"] = FreeMagicStoneFactoryWaitDate.Ticks;
        data["FreeGambleFactoryWaitDate"] = FreeGambleFactoryWaitDate.Ticks;
        data["FreeGoldADWaitDate"] = FreeGoldADWaitDate.Ticks;
        data["FreeTicketADWaitDate"] = FreeTicketADWaitDate.Ticks;
        data["SaveDay"] = mSaveDay.Ticks;

        // The whole file is rewritten each time. Decks, jobs, guide, mission and achievement
        // counts and the token are not in it.
        File.WriteAllText(SaveFilePath, data.ToJson());
    }

    private void LoadDataFile()
    {
        // Without a file, every field keeps its starting value.
        if (!File.Exists(SaveFilePath))
            return;

        // Each key is read without a presence check, so the file must hold every key that
        // SaveDataFile writes.
        JsonData data = JsonMapper.ToObject(File.ReadAllText(SaveFilePath));
        mGold = (int)data["Gold"];
        mCash = (int)data["Cash"];
        mAttributeStone = (int)data["AttributeStone"];
        for (int i = 0; i < vGambleTicket.Length; i++)
            vGambleTicket[i] = (int)data["GambleTicket" + i];
        for (int i = 0; i < vDungeonTicket.Length; i++)
            vDungeonTicket[i] = (int)data["DungeonTicket" + i];
        sFreeMagicStoneFactoryTodayCount.Value = (int)data["FreeMagicStoneFactoryTodayCount"];
        sFreeGambleFactoryTodayCount.Value = (int)data["FreeGambleFactoryTodayCount"];
        sFreeGoldADTodayCount.Value = (int)data["FreeGoldADTodayCount"];
        sFreeTicketADTodayCount.Value = (int)data["FreeTicketADTodayCount"];
        FreeMagicStoneFactoryWaitDate = new DateTime((long)data["FreeMagicStoneFactoryWaitDate"]);
        FreeGambleFactoryWaitDate = new DateTime((long)data["FreeGambleFactoryWaitDate"]);
        FreeGoldADWaitDate = new DateTime((long)data["FreeGoldADWaitDate"]);
        FreeTicketADWaitDate = new DateTime((long)data["FreeTicketADWaitDate"]);
        mSaveDay = new DateTime((long)data["SaveDay"]);
    }
}
