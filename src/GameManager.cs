using UnityEngine;
using HDModel;

/// <summary>
/// The scene's HUD that the dungeon runs and the native bridge reach through DataManager.GM.
/// </summary>
public class GameManager : MonoBehaviour
{
    public HDLabel DungeonTimeLabel;
    public Transform PublicBackupHpBar;
    public UnityEngine.UI.Slider PublicBossTimeSlider;
    public GameObject TodayRewardButtonObject;

    void Awake()
    {
        DataManager.instance.GM = this;
    }
}
