/*
 * Holds the game's shared tuning data as static readonly fields on one class with no methods:
 * server base addresses and version numbers, string.Format patterns for UI text, tables of
 * probability splits and costs, timers, caps and key strings. Several arrays share a length and an
 * index order with a partner array, so their lengths and order must change together. readonly only
 * fixes each reference: array elements stay writable by any caller, and because the fields are
 * static, such a write is seen by every reader for the rest of the run. Unlike const, the values
 * are read at run time rather than copied into the code that uses them.
 */
using UnityEngine;

public class Common
{
	public static readonly int Version = 64;
	public static readonly int RankNetworkVersion = 3;

	public static readonly string DeviceOS = "and";

	/// <summary>
	/// rURL spells out the same base text as commonURL plus one more path segment, as its own
	/// literal rather than built from commonURL, so changing the base means editing both fields.
	/// commonURL ends in a slash, so a relative path can be appended to it directly.
	/// </summary>
	public static readonly string commonURL = "https://api.gameserver.example/prod/";
	public static readonly string rURL = "https://api.gameserver.example/prod/ranking";

	public static readonly int DefaultInventoryCount = 4;
	public static readonly int DefaultRuneInventoryCount = 4;

	public static readonly int DungeonCreateMaxValue = 5;

	#region UI Format
	/// <summary>
	/// These are patterns for string.Format. With the integer 1234567 and the invariant culture,
	/// numberFormat gives 1,234,567. The group and decimal separators follow the formatting
	/// culture, so on a device set to another culture the output may show other separators.
	/// </summary>
	public static readonly string numberFormat = "{0:#,##0}";
	/// <summary>
	/// d2 pads integers to two digits, so 5 and 7 give 05:07. The d specifier accepts only integral
	/// types, and passing a float or double throws FormatException.
	/// </summary>
	public static readonly string TimeFormat = "{0:d2}:{1:d2}";
	public static readonly string HourTimeFormat = "{0:d2}:{1:d2}:{2:d2}";
	public static readonly string DPSFormat = "{0:#,##0.00}";
	/// <summary>
	/// The percent sign sits outside the braces, so it is added as literal text and the value is
	/// not scaled: 12.5 gives 12.50%. A % inside the format section would multiply the value by 100
	/// instead.
	/// </summary>
	public static readonly string PercentFormat = "{0:#,##0.00}%";
	public static readonly string PercentIntFormat = "{0}%";

	/// <summary>
	/// string.Format leaves the bracketed hex codes and the closing [-] as they are, so the label
	/// that shows the result receives them as markup. For example, 1500 and 3 give 1,500[FF0000]
	/// (▲3)[-]. Each Down pattern differs from its Up partner only in the arrow and the hex code.
	/// </summary>
	public static readonly string RankingUpFormat = "{0:#,##0}[FF0000] (▲{1})[-]";
	public static readonly string RankingDownFormat = "{0:#,##0}[0000FF] (▼{1})[-]";
	public static readonly string DPSUpFormat = "DPS {0:#,##0}  [00FF00]▲{1:#,##0}[-]";
	public static readonly string DPSDownFormat = "DPS {0:#,##0}  [2b2bff]▼{1:#,##0}[-]";

	/// <summary>
	/// Two placeholders around a slash, then the literal (+): 4 and 10 give 4/10(+).
	/// </summary>
	public static readonly string InvenUseFormat = "{0}/{1}(+)";
	#endregion


	#region Equipment Badge
	/// <summary>
	/// Five-by-five table that is zero on and above the diagonal. Below it, entry [i, j] is 500 ×
	/// (i − j), so row 3 reads 1500, 1000, 500, 0, 0. A sized initializer such as new int[5, 5]
	/// must match its element count exactly or compilation fails, so resizing any table here means
	/// editing the size as well.
	/// </summary>
	public static readonly int[,] DungeonOpenCondition = new int[5, 5]
	{
		{ 0, 0, 0, 0, 0 },
		{ 500, 0, 0, 0, 0 },
		{ 1000, 500, 0, 0, 0 },
		{ 1500, 1000, 500, 0, 0 },
		{ 2000, 1500, 1000, 500, 0 }
	};

	/// <summary>
	/// Strictly increasing, starting from 0 at index 0.
	/// </summary>
	public static readonly int[] WeaponOpenLevel = new int[5]
	{
		0, 50, 150, 250, 400
	};

	/// <summary>
	/// Entries add up to 1000. The same holds for BestGamblePer, Gamble1Per, Gamble2Per and
	/// Gamble3Per. The leading zero entries in BestGamblePer and Gamble3Per keep their nonzero
	/// values at indexes 3 to 5. The 00 in Gamble3Per is plain 0, since C# has no octal literals.
	/// </summary>
	public static readonly int[] NormalGamblePer = new int[3]
	{
		650, 250, 100
	};

	public static readonly int[] BestGamblePer = new int[6]
	{
		0, 0, 0, 650, 300, 50
	};

	public static readonly int[] Gamble1Per = new int[2]
	{
		900, 100
	};

	public static readonly int[] Gamble2Per = new int[3]
	{
		500, 300, 200
	};

	public static readonly int[] Gamble3Per = new int[6]
	{
		00, 0, 0, 550, 300, 150
	};

	public static readonly int[] BossDropPer1 = new int[3]
	{
		945, 0, 0
	};

	/// <summary>
	/// From here on each BossDropPer table has three entries adding up to 1000, for example 890 +
	/// 100 + 10. The _2 to _5 groups repeat the 1, 2, 3 pattern with their own splits.
	/// BossDropPer2_4 and BossDropPer3_4 equal BossDropPer2 and BossDropPer3 element for element,
	/// but they are separate arrays, so editing one leaves the other unchanged.
	/// </summary>
	public static readonly int[] BossDropPer2 = new int[3]
	{
		890, 100, 10
	};

	public static readonly int[] BossDropPer3 = new int[3]
	{
		835, 150, 15
	};

	public static readonly int[] BossDropPer1_2 = new int[3]
	{
		939, 55, 6
	};

	public static readonly int[] BossDropPer2_2 = new int[3]
	{
		878, 110, 12
	};

	public static readonly int[] BossDropPer3_2 = new int[3]
	{
		816, 165, 19
	};

	public static readonly int[] BossDropPer1_3 = new int[3]
	{
		790, 200, 10
	};

	public static readonly int[] BossDropPer2_3 = new int[3]
	{
		730, 250, 20
	};

	public static readonly int[] BossDropPer3_3 = new int[3]
	{
		670, 300, 30
	};

	public static readonly int[] BossDropPer1_4 = new int[3]
	{
		945, 50, 5
	};

	public static readonly int[] BossDropPer2_4 = new int[3]
	{
		890, 100, 10
	};

	public static readonly int[] BossDropPer3_4 = new int[3]
	{
		835, 150, 15
	};

	public static readonly int[] BossDropPer1_5 = new int[3]
	{
		800, 100, 100
	};

	public static readonly int[] BossDropPer2_5 = new int[3]
	{
		600, 200, 200
	};

	public static readonly int[] BossDropPer3_5 = new int[3]
	{
		400, 300, 300
	};

	public static readonly int[] ReClearItemDropPercent = new int[5] { 80, 70, 20, 40, 15 };
	#endregion

	#region Reinforce
	/// <summary>
	/// Both tier tables hold five entries adding up to 1000. In BestGambleTier the first two
	/// entries tie at 350.
	/// </summary>
	public static readonly int[] BestGambleTier = new int[5]
	{
		350, 350, 150, 100, 50
	};

	public static readonly int[] FreeGambleRewardTier = new int[5]
	{
		600, 240, 100, 50, 10
	};

	/// <summary>
	/// Falls from 100 at index 0 to 0 at indexes 5 and 6.
	/// </summary>
	public static readonly int[] ReinforceSucccessPercent = new int[7]
	{
		100, 50, 25, 10, 3, 0, 0
	};

	public static readonly int[] ReinforceFailedExp = new int[6]
	{
		0, 13, 6, 3, 1, 0
	};

	/// <summary>
	/// The two 7Grade tables each hold seven entries, and both are zero from index 3 onward.
	/// </summary>
	public static readonly int[] ReinforceSuccess7GradePercent = new int[7]
	{
		100, 50, 10, 0, 0, 0, 0
	};

	public static readonly int[] ReinforceFailed7Exp = new int[7]
	{
		0, 13, 3, 0, 0, 0, 0
	};

	/// <summary>
	/// Every entry is 30.
	/// </summary>
	public static readonly int[] MaxLevel = new int[7]
	{
		30, 30, 30, 30, 30, 30, 30
	};

	/// <summary>
	/// Entry r equals r + 3, which matches the count of nonzero cells in row r of
	/// WeaponReinforceCost; row 0, for example, has three.
	/// </summary>
	public static readonly int[] MaxReinforceValue = new int[7]
	{
		3, 4, 5, 6, 7, 8, 9
	};

	/// <summary>
	/// Grows by 5 per index (10 + 5 × i), so index 6 gives 40.
	/// </summary>
	public static readonly int[] ReinforceAbilityValue = new int[7]
	{
		10, 15, 20, 25, 30, 35, 40
	};

	/// <summary>
	/// Seven rows of eleven columns. In row r, cell k is the row's first value times (k + 1) for
	/// the first r + 3 columns and 0 after that; for example, row 1 column 2 is 1650 × 3 = 4950.
	/// The largest value, 1814400, sits far below the int limit.
	/// </summary>
	public static readonly int[,] WeaponReinforceCost =
	{
		{ 750, 1500, 2250, 0, 0, 0, 0, 0, 0, 0, 0 },
		{ 1650, 3300, 4950, 6600, 0, 0, 0, 0, 0, 0, 0 },
		{ 3600, 7200, 10800, 14400, 18000, 0, 0, 0, 0, 0, 0 },
		{ 8400, 16800, 25200, 33600, 42000, 50400, 0, 0, 0, 0, 0 },
		{ 21600, 43200, 64800, 86400, 108000, 129600, 151200, 0, 0, 0, 0 },
		{ 62400, 124800, 187200, 249600, 312000, 374400, 436800, 499200, 0, 0, 0 },
		{ 201600, 403200, 604800, 806400, 1008000, 1209600, 1411200, 1612800, 1814400, 0, 0 }
	};

	public static readonly int[] CombinationCost = new int[5]
	{
		5000, 16500, 54000, 189000, 729000
	};

	/// <summary>
	/// ChangeAbilityCost and AbilityLockCost each hold seven entries, the same length as
	/// MaxReinforceValue and the row count of WeaponReinforceCost.
	/// </summary>
	public static readonly int[] ChangeAbilityCost = new int[7]
	{
		5, 25, 50, 75, 100, 125, 150
	};

	public static readonly int[] AbilityLockCost = new int[7]
	{
		3, 13, 25, 35, 50, 65, 75
	};

	public static readonly int SkillReinforceCost = 50;

	public static readonly int SellWeapon2XCost = 5;
	public static readonly int Disassemble2XCost = 5;
	#endregion

	#region Point
	public static readonly int SpecialTicketMax = 40;
	public static readonly int GoldTicketMax = 40;
	public static readonly int TreasureTicketMax = 40;
	public static readonly int WorldTicketMax = 200;

	public static readonly int WorldTicketUseCost = 2;

	public static readonly float SpecialTicketCreateTime = 600.0f;
	public static readonly float GoldTicketCreateTime = 600.0f;
	public static readonly float TreasureTicketCreateTime = 900.0f;
	public static readonly float WorldTicketCreateTime = 60.0f;

	public static readonly int TownUpgradeStructureCount = 62;

	public static readonly int BuildFastUpgradeCost = 100;

	public static readonly int HeroMaxCount = 25;
	public static readonly int HeroJobMaxCount = 29;
	public static readonly int HeroJobMaxReinforce = 4;

	public static readonly int RebirthCost = 200;
	public static readonly int RebirthStageMinValue = 100;
	public static readonly int Rebirth7GradePoint = 100;
	public static readonly int[] RebirthStagePoint = new int[5]
	{
		25, 25, 20, 6, 10
	};
	public static readonly int RebirthLabBonusPoint = 10;
	public static readonly int RebirthVillageBonusPoint = 30000;

	/// <summary>
	/// Seven entries as well, starting at 0 and never decreasing.
	/// </summary>
	public static readonly int[] WeaponReinforceBlessCost = new int[7]
	{
		0, 10, 20, 40, 60, 80, 120
	};


	#region AccProcess
	public static readonly int RebirthPointPerExp = 1;

	public static readonly int WeaponLevelUpPerExp = 1;

	public static readonly int WeaponReinforcePerExp = 1;

	public static readonly int WeaponCombinationPerExp = 5;

	public static readonly int WeaponRepairPerExp = 1;

	public static readonly int SpecialDungeonJoinExp = 500;

	public static readonly int PartyExpFirstValue = 1500;
	public static readonly int PartyExpAccValue = 1500;

	public static readonly int HeroHouseExpUpValue = 1000;

	public static readonly int PartyLevelPerAttValue = 1;

	public static readonly int WeaponSellPerExp = 2;

	public static readonly int WeaponSkillUpPerExp = 20;

	public static readonly int LegendForeHouseAccPoint = 5;
	/// <summary>
	/// The step between entries doubles each time: 5000 × 2 = 10000, × 4 = 40000, × 8 = 320000.
	/// </summary>
	public static readonly int[] LegendForgeHouseAccPointForGrade = new int[4]
	{
		5000, 10000, 40000, 320000
	};

	public static readonly int LegendLabPoint_Gamble1 = 100;
	public static readonly int LegendLabPoint_Gamble2 = 2000;
	public static readonly int LegendLabPoint_Gamble3 = 30000;
	/// <summary>
	/// Equals 15 × LegendLabPoint_Gamble3 (30000 × 15 = 450000).
	/// </summary>
	public static readonly int LegendLabPoint_Gamble3x10 = 450000;

	#endregion

	#endregion

	/// <summary>
	/// 05 is decimal 5, since C# has no octal literals. The last two entries share the value 9999.
	/// </summary>
	public static readonly int[] BuyReinforceItem = new int[6]
	{
		05, 25, 75, 150, 9999, 9999
	};

	public static readonly int ReinforceItemStartIndex = 1956;

	public static readonly int MagicStoneProductCount = 13;

	public static readonly int[] AttributeAccValues = new int[2] { 50, -50 };

	/// <summary>
	/// Holds 0 to 6 in order, matching the positions in the seven-entry LocalPushTitles and
	/// LocalPushComments. Those two arrays pair up by index and share the same suffix order from
	/// Rebirth to Hero, so an entry added to one needs a partner at the same index in the other.
	/// </summary>
	public static readonly int[] LocalPushIndex = new int[7]
	{
		0, 1, 2, 3, 4, 5, 6
	};

	public static readonly string[] LocalPushTitles = new string[7]
	{
		"LocalRebirthTitle", "LocalLegendTitle", "LocalAttributeTitle",
		"LocalSpiritTitle", "LocalForgeTitle", "LocalMarketTitle", "LocalHeroTitle"
	};

	public static readonly string[] LocalPushComments = new string[7]
	{
		"LocalRebirthComment", "LocalLegendComment", "LocalAttributeComment",
		"LocalSpiritComment", "LocalForgeComment", "LocalMarketComment", "LocalHeroComment"
	};

	public static readonly float CommonBuffAcc = 1.2f;

	#region Dungeon
	public static readonly int GoldDungeonEndTime = 150;
	public static readonly int SpecialDungeonEndTime = 60;
	public static readonly int TreasureDungeonEndTime = 45;
	public static readonly int WorldDungeonEndTime = 60;
	public static readonly int DragonDungeonEndTime = 60;
	public static readonly int SpecialDungeonRewardCount = 100;
	public static readonly int SpecialDungeonReward2XCost = 15;
	#endregion

	public static readonly int ItemStoreBuyGoldN = 100;

	public static readonly int ItemAutoGetTime = 18000;

	/// <summary>
	/// Entry k (counting from 0) is 100 × (k + 1)(k + 2) / 2, so the gaps grow by 100 each step:
	/// 100, 300, 600. The last entry, 7800, equals TownStructureMaxPoint, which is a separate
	/// field, so changing the table does not update it.
	/// </summary>
	public static readonly int[] TownStructurePoint = new int[12]
	{
		100, 300, 600, 1000, 1500, 2100, 2800, 3600, 4500, 5500, 6600, 7800
	};

	public static readonly int TownStructureMaxPoint = 7800;
	public static readonly int VillagePointMax = 10000000;

	/// <summary>
	/// DungeonInfomationRefreshTime and TotalRankingRefreshTime share the value 1800 but are
	/// independent fields.
	/// </summary>
	public static readonly int DungeonInfomationRefreshTime = 1800;
	public static readonly int RankingRefreshLimitTime = 30;
	public static readonly int TotalRankingRefreshTime = 1800;

	/// <summary>
	/// The gaps between entries grow by 10 each step, from +50 (50 to 100) up to +100 (400 to 500).
	/// </summary>
	public static readonly int[] WeaponRepairCost = new int[7]
	{
		50, 100, 160, 230, 310, 400, 500
	};

	public static readonly int WeaponRepairMagicStoneCost = 8;

	#region Magic Dungeon
	public static readonly int DungeonAccFloor = 10;
	public static readonly int DungeonFloorGold = 100;
	public static readonly int DungeonFloorExp = 1;

	public static readonly int MagicDungeonMagicStonePercent = 0;

	public static readonly int MagicDungeonRewardTime = 99999;
	public static readonly int MagicDungeonRewardCount = 0;
	#endregion

	public static readonly int GiftBoxPercent = 100;
	/// <summary>
	/// Each two-entry GiftBox array lists a smaller value before a larger one (1, 4; 3, 6; 5, 10;
	/// 2, 8). GiftBoxProduct's three entries add up to 100.
	/// </summary>
	public static readonly int[] GiftBoxGiveCount = new int[2] { 1, 4 };

	public static readonly int[] GiftBoxProduct = new int[3] { 65, 15, 20 };

	public static readonly int[] GiftBoxGoldN = new int[2] { 3, 6 };
	public static readonly int[] GiftBoxAttributeN = new int[2] { 5, 10 };
	public static readonly int[] GiftBoxMagicStone = new int[2] { 2, 8 };

	public static readonly int GiftWaitTime = 10;
	public static readonly int GiftLimitTime = 90;

	public static readonly int GiftMagicStoneLimitTime = 90;

	public static readonly int GiftBoxN = 3;

	public static readonly int InventoryPlusMax = 190;

	public static readonly int RuneInventoryPlusMax = 190;

	public static readonly int[] GambleCost = new int[4] { 50, 300, 3000, 1 };

	public static readonly int RebirthMacroRewardCount = 2;

	public static readonly float NormalGambleDiscount = 0.9f;
	public static readonly float BestGambleDiscount = 0.9f;

	public static readonly int RuneNormalGambleCost = 50;
	public static readonly int RuneBestGambleCost = 100;

	public static readonly int OfflineGoldMaxReward = 300000;
	public static readonly int OfflineGoldSec = 6;

	#region TUTORIAL

	public static readonly float TutorialCommentTextSpeed = 0.001f;

	#endregion

	#region AD

	public static readonly int WaitADTime = 300;
	public static readonly int WaitingADButtonTime = 600;
	public static readonly int ADRewardPercent = 30;

	#endregion

	public static readonly string GambleBestKeyword = "BestTicket";
	public static readonly string Mix5Keyword = "Mix5Ticket";
	public static readonly string Mix6Keyword = "Mix6Ticket";

	/// <summary>
	/// The first keyword spells the same name as the HDDefine.RewardType member Define5Ticket used
	/// for DailyMissionLastRewardType. Nothing links the string to the enum member, so renaming one
	/// leaves the other as it was.
	/// </summary>
	public static readonly string[] GambleDefineKeyword = new string[2] { "Define5Ticket", "Define6Ticket" };

	public static readonly int InventoryMaxCost = 200;

	public static readonly string[] LeaderBoardKeyword = new string[3]
	{
		"LEADERBOARD_ID_1",
		"LEADERBOARD_ID_2",
		"LEADERBOARD_ID_3"
	};

	public static readonly int Junior1RewardValue = 200000;
	public static readonly int Junior2RewardValue = 200;

	public static readonly int[] AttendRewardValue = new int[7] { 40, 10, 200000, 1, 100, 500, 2 };

	public static readonly int DailyMissionLastValue = 5;
	public static readonly HDDefine.RewardType DailyMissionLastRewardType = 
		HDDefine.RewardType.Define5Ticket;
	public static readonly int DailyMissionLastRewardValue = 1;

	public static readonly int ItemManageTimeBuyMagicStone = 100;
	public static readonly int ItemManageTimeBuyMagicPowder = 1;
	public static readonly int ItemManageTime1 = 600;
	public static readonly int ItemManageTime2 = 7200;
	public static readonly int ItemManageTime3 = 14400;
	public static readonly int ItemManageTime4 = 144000;

	public static readonly int DungeonLastStage = 6001;

	public static readonly int AutoPlayWaitTime = 5;

	#region WeeklySkill
	public static readonly float[] WeelyDPSPlus = new float[3]
	{
		0.5f, 1.0f, 1.3f
	};
	#endregion

	#region Treasure

	public static readonly int[] TreasureOpenStage = new int[3]
	{
		0, 50, 100
	};

	public static readonly int TreasureGoldPercent = 70;

	public static readonly int TreeasureDungeonInabilityPercent = 50;

	public static readonly float[] TreasureDungeonHPPercent = new float[2]
	{
		0.8f, 0.4f
	};
	public static readonly int TreasureDungeonMonsterSkillPer = 90;
	public static readonly float TreasureDungeonSkillTime = 3f;

	public static readonly int TreasureRewardHammerPercent = 70;
	#endregion

	public static readonly int AttendOpenStage = 300;

	#region Worldmap
	/// <summary>
	/// Nine rows of two columns, read as [i, 0] and [i, 1]. new float[9, 2] fixes both dimensions,
	/// so adding a row means raising the 9.
	/// </summary>
	public static readonly float[,] WorldMapDefualtPos = new float[9, 2]
	{
		{55, 350}, {-125, 431}, {55, 585}, {-125, 671},
		{56, 771}, {87, 975}, { -65, 1097}, { 180, 1180}, { -40, 1239 }
	};

	/// <summary>
	/// The size comes from the initializer (three entries), so entries can be added without editing
	/// a count.
	/// </summary>
	public static readonly float[] WorldMapClearTime = new float[]
		{0.0f, 10.0f, 20.0f};

	public static readonly int RuneFastCompleteCost = 20;

	public static readonly float WorldDungeonTouchRandomTime = 3.0f;
	#endregion

	#region rune
	public static readonly int NormalRuneRange = 0;
	public static readonly int BestRuneRange = 5;
	public static readonly int PowderRuneRange = 0;

	/// <summary>
	/// NormalRuneTier, BestRuneTier and PowderRuneTier each add up to 1000; BestRuneTier splits it
	/// evenly as 100 in each of its ten entries.
	/// </summary>
	public static readonly int[] NormalRuneTier = new int[5]
	{
		445, 300, 150, 75, 30
	};

	public static readonly int[] BestRuneTier = new int[10]
	{
		100, 100, 100, 100, 100, 100, 100, 100, 100, 100
	};

	public static readonly int[] PowderRuneTier = new int[3]
	{
		900, 90, 10
	};

	public static readonly int RuneBasicCost = 20;

	public static readonly int RuneInventoryMaxCost = 100;

	#endregion

	public static readonly float WorldMapBoundaryY = -39.921875f;

	public static readonly int[] DragonRaidConditionCount = new int[3]
	{
		600, 600, 600
	};

	public static readonly int[] DragonRaidRewardLevel = new int[3]
	{
		10, 15, 20
	};

	public static readonly int[] DragonRaidRewardGold = new int[3]
	{
		10000, 20000, 40000
	};

	public static readonly int  DragonRaidStartTicketCount = 5;
	public static readonly int  DragonRaidAccTicketCount = 1;

	public static readonly int  DragonRaidInabilityCount = 3;

	/// <summary>
	/// Holds the same values as TreasureDungeonHPPercent, and DragonRaidMonsterSkillPer and
	/// DragonRaidSkillTime match their Treasure counterparts. Each is still its own field or array,
	/// so changing one side leaves the other unchanged.
	/// </summary>
	public static readonly float[] DragonRaidTimePercent = new float[2]
	{
		0.8f, 0.4f
	};

	public static readonly int DragonRaidMonsterSkillPer = 90;
	public static readonly float DragonRaidSkillTime = 3f;

	public static readonly int Event3RewardValue = 22000;

	public static readonly int TranscendMaxLevel = 9;

	#region Free Reward

	static public readonly int FreeMagicStoneFactoryRemainTime = 60;
	static public readonly int FreeMagicStoneFactoryDailyMaxCount = 20;
	static public readonly int FreeMagicStoneFactoryRewardValue = 5;

	/// <summary>
	/// Entries add up to 10000 (9000 + 950 + 40 + 9 + 1) and pair by index with
	/// FreeMagicRewardValue, which has the same length.
	/// </summary>
	static public readonly int[] FreeMagicLottery = { 9000, 950, 40, 9, 1 };
	static public readonly int[] FreeMagicRewardValue = { 2, 5, 10, 20, 50 };

	static public readonly int FreeGambleFactoryRemainTime = 60;
	static public readonly int FreeGambleFactoryDailyMaxCount = 20;
	static public readonly int FreeGambleFactoryRewardValue = 5;
	/// <summary>
	/// Seven entries adding up to 10000, paired by index with the seven entries of
	/// FreeGambleRewardValue.
	/// </summary>
	static public readonly int[] FreeGambleLottery = { 2000, 3000, 2000, 2000, 990, 9, 1 };
	static public readonly int[] FreeGambleRewardValue = { 1, 3, 5, 10, 1, 3, 5 };

	static public readonly int FreeGoldADRemainTime = 60;
	static public readonly int FreeGoldADDailyMaxCount = 20;
	static public readonly int FreeGoldADRewardValue = 20000;

	static public readonly int FreeMagicStoneVideoADRemainTime = 120;
	static public readonly int FreeMagicStoneVideoADDailyMaxCount = 20;
	static public readonly int FreeMagicStoneVideoADRewardValue = 5;

	static public readonly int FreeHammerADRemainTime = 50;
	static public readonly int FreeHammerADDailyMaxCount = 3;
	static public readonly int FreeHammerADFinishCount = 5;
	
	static public readonly int FreeTicketADRemainTime = 120;
	static public readonly int FreeTicketADDailyMaxCount = 20;

	#endregion

	#region Admob

	static public readonly string MobileAdsInitKey = "ADMOB_APP_ID";
	
	static public readonly string[] InterstitialAdKey =
	{
		"ADMOB_INTERSTITIAL_UNIT_ID_1",
		"ADMOB_INTERSTITIAL_UNIT_ID_2",
		"ADMOB_INTERSTITIAL_UNIT_ID_3",
		"ADMOB_INTERSTITIAL_UNIT_ID_4"
	};

	static public readonly string BannerAdKey = "ADMOB_BANNER_UNIT_ID";

	#endregion
}
