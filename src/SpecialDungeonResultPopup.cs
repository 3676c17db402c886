using HDPopup;
using HDModel;
using HDTextLanguage;

/// <summary>
/// The end of a treasure or world boss run: success or failure, and what the run gathered.
/// </summary>
public class SpecialDungeonResultPopup : PopupBase
{
    public HDLabel ResultLabel = null;
    public HDLabel RewardLabel = null;

    protected override void InitializePopup()
    {
        m_MeObject = this.gameObject;
        SetAppearAnimationType(HDDefine.PopupAnimationType.Scale2);
    }

    /// <summary>
    /// Shows how the run ended and its gold and stones, and gives them to the player.
    /// </summary>
    public void Setting()
    {
        DataManager DM = DataManager.instance;
        DungeonObject dungeon = FindObjectOfType<DungeonObject>();

        ResultLabel.ForceText(TextManager.instance.GetText(DM.mSpecialDungeonMissionFailed ? "SpecialDungeonResultFailed" : "SpecialDungeonResultSuccess"));
        RewardLabel.ForceText(string.Format(TextManager.instance.GetText("SpecialDungeonResultReward"), dungeon.SpecialDungeonGold, dungeon.SpecialDungeonStone));

        DM.addGold(dungeon.SpecialDungeonGold);
        DM.addAttributeStone(dungeon.SpecialDungeonStone);
        DM.SaveDataFile();
    }
}
