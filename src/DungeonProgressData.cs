/// <summary>
/// How far a run has come: the level is the monster being fought, from 1.
/// </summary>
public class DungeonProgressData
{
    public SecValueInt32 sDungeonLevel = new SecValueInt32();
    public HDDefine.DungeonType mDungeonType;
}
