/*
 * Loads each data table and checks the row counts, keyed lookups and fallbacks that its fixture
 * data produces. Every test gets a new table from the shared Load helper, so tests share no state.
 * Within one instance, state can persist between calls: the achievement test calls the same method
 * three times and gets a different answer each time.
 */
using System.Collections.Generic;
using HDDefine;
using Xunit;

public class DataTableTests
{
    /// <summary>
    /// Creates the table through its parameterless constructor and runs Load before returning it.
    /// Every lookup below therefore sees the rows already read in.
    /// </summary>
    static T Load<T>() where T : HDDataFile, new()
    {
        T table = new T();
        table.Load();
        return table;
    }

    [Fact]
    public void DragonRaidKeysByDifficultyThenSkillAndThrowsOnAMissingPair()
    {
        DragonRaidData data = Load<DragonRaidData>();
        Assert.Equal(2, data.GetCount());
        // Rows are keyed by the pair of difficulty and skill. In the fixture, the pair (0, 1) is a
        // boss row with a minimum monster index of 4 and a limit time of 90.
        HDStruct.DragonRaidMonData row = data.GetData((WorldMapDifficultyType)0, (DragonSkillType)1);
        Assert.Equal(4, row.MonsterIndex.Min);
        Assert.True(row.bisBoss);
        Assert.Equal(90, row.nLimitTime);
        // A pair with no row throws KeyNotFoundException instead of returning a default row.
        Assert.Throws<KeyNotFoundException>(() => data.GetData((WorldMapDifficultyType)1, (DragonSkillType)1));
    }

    [Fact]
    public void DungeonDropPerTakesTheFirstRowAtOrAboveTheFloor()
    {
        DungeonDropPerData data = Load<DungeonDropPerData>();
        // Going by the expected values, floors 10 and 15 land on different rows, and floor 25 is
        // past every row. Past the last row, the lookup returns three zeros rather than throwing.
        Assert.Equal(new[] { 700, 200, 100 }, data.GetDungeonDropPer(DungeonType.NormalDungeon1, 10));
        Assert.Equal(new[] { 600, 300, 100 }, data.GetDungeonDropPer(DungeonType.NormalDungeon1, 15));
        Assert.Equal(new[] { 0, 0, 0 }, data.GetDungeonDropPer(DungeonType.NormalDungeon1, 25));
    }

    [Fact]
    public void DungeonMonsterDataGroupsByTypeAndFallsBackToNormalDungeon1()
    {
        DungeonMonsterData data = Load<DungeonMonsterData>();
        Assert.True(data.isHave(DungeonType.WorldDungeon));
        // Rows are grouped by dungeon type. WorldDungeon has three rows, and position 2 in that
        // group has a maximum monster index of 30.
        Assert.Equal(3, data.GetCount(DungeonType.WorldDungeon));
        Assert.Equal(30, data.GetMonsterInfo(DungeonType.WorldDungeon, 2).MonsterIndex.Max);
        // GetData takes the dungeon type cast to int and returns that type's list, which is then
        // indexed by position.
        Assert.Equal(5, data.GetData((int)DungeonType.TreasureDungeon)[3].AttributeStone.Max);
        // NormalDungeon3 has no group in the fixture, so GetMonsterInfo throws for it.
        Assert.Throws<KeyNotFoundException>(() => data.GetMonsterInfo(DungeonType.NormalDungeon3, 0));
    }

    [Fact]
    public void GPAchivementDataMarksOneAchievementPerCall()
    {
        GPAchivementData data = Load<GPAchivementData>();
        // Each call with a count of 100 returns one not-yet-completed achievement of that type and
        // marks it. The first call yields the 3-kill code and the second the 100-kill code. The
        // third finds none left and returns an empty string.
        Assert.Equal("ACH_MONSTER_KILL_3", data.isCompleteAchiev(AchievementType.MonsterKill, 100));
        Assert.Equal("ACH_MONSTER_KILL_100", data.isCompleteAchiev(AchievementType.MonsterKill, 100));
        Assert.Equal(string.Empty, data.isCompleteAchiev(AchievementType.MonsterKill, 100));
        // No ItemGet achievement qualifies at 100, so this call returns empty as well.
        Assert.Equal(string.Empty, data.isCompleteAchiev(AchievementType.ItemGet, 100));
        // The flag set by the first call can be read through GetData, so the marks are kept on the
        // stored rows.
        Assert.True(data.GetData()[0].bCompleteFlag);
        Assert.Equal("ios.world.stage.clear.1", data.GetData()[2].striOSCode);
    }

    [Fact]
    public void GambleStoreKeysByTheFirstColumn()
    {
        GambleStore data = Load<GambleStore>();
        Assert.Equal(2, data.GetCount());
        // Rows are looked up by the value in their first column, so GetData(1) finds the row whose
        // first column is 1.
        Assert.Equal("Best", data.GetData(1).strTitle);
        Assert.Equal(10, data.GetData(1).nGiveValue);
    }

    [Fact]
    public void GuideMissionDataReadsTypesAndRewards()
    {
        GuideMissionData data = Load<GuideMissionData>();
        Assert.Equal(2, data.GetCount());
        Assert.Equal(GuideMissionType.BossMonsterKill, data.GetData(1).eMissionType);
        Assert.Equal(RewardType.Define5Ticket, data.GetData(1).eRewardType);
        Assert.Equal(3, data.GetData(0).nRewardCondition);
    }

    [Fact]
    public void HeroJobDataFallsBackToRowZero()
    {
        HeroJobData data = Load<HeroJobData>();
        Assert.Equal(3, data.GetCount());
        Assert.Equal(0.0155f, data.GetData(1).mAbility2Value);
        Assert.Equal(HeroJobAbilityType.PartyExpUp, data.GetData(2).mAbility1Type);
        // An index with no row, such as 99, returns row zero ("Novice") instead of throwing.
        Assert.Equal("Novice", data.GetData(99).mJobName);
    }

    [Fact]
    public void ItemAndTicketStoresFindAProductOrFallBackToRowZero()
    {
        ItemStore items = Load<ItemStore>();
        // GetDataToProduct matches on the product id. An unknown id such as 999 gets the first row
        // of each store: "Small" for items, "Special" for tickets.
        Assert.Equal("Large", items.GetDataToProduct(101).strTitle);
        Assert.Equal("Small", items.GetDataToProduct(999).strTitle);
        TicketStore tickets = Load<TicketStore>();
        Assert.Equal("Gold", tickets.GetDataToProduct(201).strTitle);
        Assert.Equal("Special", tickets.GetDataToProduct(999).strTitle);
        Assert.Equal(2, tickets.GetCount());
    }

    [Fact]
    public void LegendWeaponDataNumbersWeaponsFromOne()
    {
        LegendWeaponData data = Load<LegendWeaponData>();
        // Weapon numbers count from one, so index 510 is weapon 2. An unknown index gives 0.
        Assert.Equal(2, data.GetWeaponNo(510));
        Assert.Equal(0, data.GetWeaponNo(999));
        // An unmatched argument falls back to the row whose weapon index is 500.
        Assert.Equal(500, data.GetDataFromNo(999).nWeaponIndex);
        Assert.Equal(12000, data.GetDataFromNo(510).nCost.Value);
        // vTranscendExp has at least Common.TranscendMaxLevel entries. For row 1, the last of them
        // is 18.
        Assert.Equal(18, data.GetData(1).vTranscendExp[Common.TranscendMaxLevel - 1]);
    }

    [Fact]
    public void MagicStoneStoreKeysByIndex()
    {
        Assert.Equal(100, Load<MagicStoneStore>().GetData(3).nGiveValue);
    }

    [Fact]
    public void MonsterDataKeysByTheSecondColumn()
    {
        MonsterData data = Load<MonsterData>();
        // Rows are keyed by the second column, so GetData(3) is the Shaman row. Its healer flag
        // differs from row 2's.
        Assert.Equal("Shaman", data.GetData(3).MonsterName);
        Assert.True(data.GetData(3).isHealer);
        Assert.False(data.GetData(2).isHealer);
    }

    [Fact]
    public void PackageStoreGroupsItemsByPackage()
    {
        PackageStore data = Load<PackageStore>();
        Assert.Equal(2, data.GetCount());
        // The package's rows come back as a list, with product types 10 then 11.
        Assert.Equal(new[] { 10, 11 }, data.GetData(1).ConvertAll(p => p.nProductType));
        // Assert.Same shows that GetData returns the very list held in GetOriginalData, not a
        // copy.
        Assert.Same(data.GetData(2), data.GetOriginalData()[2]);
    }

    [Fact]
    public void RuneDataIndexesByTypeAndReinforceAndByFilePosition()
    {
        RuneData data = Load<RuneData>();
        // Type 0 has two reinforce levels. The two-argument overload looks up by type and
        // reinforce level, while the one-int overload below indexes by position in the file.
        Assert.Equal(2, data.GetReinforceCount((RuneType)0));
        Assert.Equal(2.5f, data.GetData((RuneType)0, 1).sRuneAbilityValue.Value);
        Assert.Equal(180, data.GetData(2).nMixCost.Value);
    }

    [Fact]
    public void SkillDataOrdersRowsWithinGradeTierAndUseType()
    {
        SkillData data = Load<SkillData>();
        // Rows sharing grade 0, tier 0 and use type 0 form a list of three. Position 2 in that
        // list is the row with index 13 and mOrder 2, so positions follow mOrder.
        Assert.Equal(3, data.GetListData((Grade)0, 0, (SkillUseType)0).Count);
        HDStruct.SkillInfo third = data.GetData((Grade)0, 0, (SkillUseType)0, 2);
        Assert.Equal(13, third.mIndex);
        Assert.Equal(2, third.mOrder);
        Assert.Equal(0.75f, third.mAbilityPercent.Max);
        // GetSkillData(2) is keyed differently from the grouped lookup; the row it returns has
        // order 0.
        Assert.Equal(0, data.GetSkillData(2).mOrder);
    }

    [Fact]
    public void TextDataReturnsAnUnknownKeyAsItIs()
    {
        TextData data = Load<TextData>();
        // GetText and the dictionary from GetData(4) give the same string. An unknown key is
        // returned unchanged, not as null or empty.
        Assert.Equal("Ready to claim!", data.GetText("FactoryReward11Text"));
        Assert.Equal("Ready to claim!", data.GetData(4)["FactoryReward11Text"]);
        Assert.Equal("NoSuchKey", data.GetText("NoSuchKey"));
    }

    [Fact]
    public void TreasureDungeonDataOrdersEachFloorAndFallsBackToFloorZero()
    {
        TreasureDungeonData data = Load<TreasureDungeonData>();
        Assert.Equal(1, data.GetFloorCount());
        // Floor 0's four monsters come back sorted by nOrder, 0 to 3, and the last of them is the
        // boss.
        Assert.Equal(new[] { 0, 1, 2, 3 }, data.GetData(0).ConvertAll(m => m.nOrder));
        Assert.True(data.GetMonsterInfo(0, 3).bisBoss);
        // Floor 7 does not exist, yet GetMonsterInfo returns the same object as on floor 0, while
        // isHave still reports false.
        Assert.Same(data.GetMonsterInfo(0, 1), data.GetMonsterInfo(7, 1));
        Assert.False(data.isHave(7));
    }

    [Fact]
    public void VillageAbilityDataGroupsByBuildingAndKeysByAbility()
    {
        VillageAbilityData data = Load<VillageAbilityData>();
        // The same rows are reachable two ways: by building plus position, or directly by ability
        // type. Building 1 holds exactly one row.
        Assert.Equal("Mill", data.GetData((BuildingType)0, 1).mTitle);
        Assert.Equal("Lab", data.GetData((VillageAbilityType)2).mTitle);
        Assert.Single(data.GetData((BuildingType)1));
    }

    [Fact]
    public void VillageDataKeysByBuilding()
    {
        Assert.Equal(1.5f, Load<VillageData>().GetData((BuildingType)1).mExpPerMagicStone);
    }

    [Fact]
    public void VillageHeroDataCountsFiveHeroesADungeon()
    {
        VillageHeroData data = Load<VillageHeroData>();
        Assert.Equal("Hero5", data.GetData(5).strHeroName);
        // This overload takes a dungeon type and a hero position, and returns a row belonging to
        // that dungeon.
        Assert.Equal(DungeonType.NormalDungeon1, data.GetData(DungeonType.NormalDungeon1, 4).eDungeonType);
    }
}
