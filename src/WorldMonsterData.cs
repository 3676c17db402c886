/// <summary>
/// The world boss run: the WorldDungeon rows of the dungeon monster table, one a level.
/// </summary>
public class WorldMonsterData : DungeonMonsterData
{
    public int GetMonsterCount()
    {
        return GetCount(HDDefine.DungeonType.WorldDungeon);
    }
}
