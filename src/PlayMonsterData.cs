/// <summary>
/// The monster being fought in a dungeon.
/// </summary>
public class PlayMonsterData
{
    public HDDefine.RewardType mRewardType;
    public long mRewardValue;
    /// <summary>The kill's gold bonus rises once every this many dungeon levels.</summary>
    public int GoldLevelPerAcc;
    /// <summary>The attribute stones a kill gives.</summary>
    public HDStruct.RangeInt AttributeCount;
    /// <summary>Seconds between heals.</summary>
    public int HealTime;
    public int Heal;
    public int HP;
    public int MaxHP;
    /// <summary>Seconds a boss gives the party.</summary>
    public float BossMonsterLimitTime;
}
