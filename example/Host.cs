// What the engine does from the scene "Scene" and the popup prefabs: builds the objects, wires
// their serialized fields and sends frames. The tests build their objects through this too.
using UnityEngine;
using UnityEngine.SceneManagement;
using HDModel;
using HDPopup;
using Spine.Unity;

public static class Host
{
    /// <summary>
    /// Loads the scene "Scene" as the engine would: the DataManager (which loads the data and is
    /// kept across scenes), the HUD, the ads and the popup manager with its prefabs.
    /// </summary>
    public static DataManager StartGame()
    {
        SceneManager.LoadScene("Scene");
        // Reading the instance after the load either finds the scene's DataManager or creates one
        // that is kept across loads. Its Awake loads the tables and the saved player file before
        // the objects below are made.
        DataManager DM = DataManager.instance;
        // Only added here. Its Awake sets AdsManager.Instance and shows the bottom banner, and the
        // free reward run prints that banner flag.
        new GameObject("AdsManager").AddComponent<AdsManager>();

        // The HUD children are made by name and assigned here. DungeonObject writes the remaining
        // run time into DungeonTimeLabel through DM.GM.
        GameManager GM = new GameObject("GameManager").AddComponent<GameManager>();
        GM.DungeonTimeLabel = Child<HDLabel>(GM.transform, "DungeonTimeLabel");
        GM.PublicBackupHpBar = Child<Transform>(GM.transform, "PublicBackupHpBar");
        GM.PublicBossTimeSlider = Child<UnityEngine.UI.Slider>(GM.transform, "PublicBossTimeSlider");
        GM.TodayRewardButtonObject = Child<UISprite>(GM.transform, "TodayRewardButton").gameObject;
        // Hidden at start so that a later TodayRewardOn message has a visible change to report.
        GM.TodayRewardButtonObject.SetActive(false);

        PopupManager popups = new GameObject("PopupManager").AddComponent<PopupManager>();
        popups.ToastLabel = Child<UILabel>(popups.transform, "ToastLabel");
        popups.ToastLabel.gameObject.SetActive(false);
        // The templates for the result popup that ends each dungeon run and for the free reward
        // popup.
        popups.PopupPrefabs = new GameObject[] { SpecialDungeonResultPopupPrefab(), FreeFactoryPopupPrefab() };
        return DM;
    }

    /// <summary>
    /// Calls Behaviour.Frame count times with the same deltaTime. With the default of 1/30 s,
    /// Frames(30) passes deltaTimes that add up to one second; Frames(0) does nothing.
    /// </summary>
    public static void Frames(int count, float deltaTime = 1f / 30f)
    {
        for (int i = 0; i < count; i++)
            Behaviour.Frame(deltaTime);
    }

    static T Child<T>(Transform parent, string name) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        obj.transform.SetParent(parent);
        // Every GameObject already carries a Transform, so for T = Transform the existing one is
        // returned; any other T is added.
        return obj.GetComponent<T>() ?? obj.AddComponent<T>();
    }

    /// <summary>A prefab: an inactive object that PopupManager copies.</summary>
    static T Prefab<T>(string name) where T : Component, new()
    {
        GameObject obj = new GameObject(name);
        // Deactivated before the component is added. Unity's FindObjectOfType skips inactive
        // objects, so this template never counts as an open result popup in Program.Run.
        obj.SetActive(false);
        return obj.AddComponent<T>();
    }

    /// <summary>
    /// A panel whose background fades through TweenAlpha, and a Window with position, rotation and
    /// scale tweens that holds the labels and buttons Program prints.
    /// </summary>
    static GameObject FreeFactoryPopupPrefab()
    {
        FreeFactoryPopup popup = Prefab<FreeFactoryPopup>("FreeFactoryPopup");
        popup.gameObject.AddComponent<UIPanel>();
        Child<Transform>(popup.transform, "BackgroundPanel");
        popup.MainBackgroundSprite = Child<UISprite>(popup.transform, "MainBackground");
        popup.MainBackgroundSprite.gameObject.AddComponent<TweenAlpha>();
        Transform window = Child<Transform>(popup.transform, "Window");
        window.gameObject.AddComponent<TweenPosition>();
        window.gameObject.AddComponent<TweenRotation>();
        window.gameObject.AddComponent<TweenScale>();
        popup.TitleLabel = Child<HDLabel>(window, "TitleLabel");
        popup.ReaminTimeLabel = Child<HDLabel>(window, "ReaminTimeLabel");
        popup.TodayCountLabel = Child<HDLabel>(window, "TodayCountLabel");
        popup.CommentLabel = Child<HDLabel>(window, "CommentLabel");
        popup.buttonObject = Child<UIButton>(window, "GetButton");
        // The sprite sits on the GetButton object itself; its color is printed as the button
        // state.
        popup.ButtonSprite = popup.buttonObject.gameObject.AddComponent<UISprite>();
        popup.ButtonLabel = Child<HDLabel>(popup.buttonObject.transform, "ButtonLabel");
        popup.CloseButton = Child<HDButton>(window, "CloseButton");
        return popup.gameObject;
    }

    static GameObject SpecialDungeonResultPopupPrefab()
    {
        SpecialDungeonResultPopup popup = Prefab<SpecialDungeonResultPopup>("SpecialDungeonResultPopup");
        popup.ResultLabel = Child<HDLabel>(popup.transform, "ResultLabel");
        popup.RewardLabel = Child<HDLabel>(popup.transform, "RewardLabel");
        return popup.gameObject;
    }

    /// <summary>
    /// The dungeon on the screen: five empty weapon slots, the monster's renderers and effects,
    /// the background, the world boss's weak spots and the HUD labels.
    /// </summary>
    public static DungeonObject BuildDungeon()
    {
        // Array sizes follow DungeonObject's fields: five slots, three monster renderers and four
        // weak spots. MonsterChange sets the skeleton alpha of every renderer, so all three must
        // exist before StartSpecialDungeon.
        DungeonObject dungeon = new GameObject("DungeonObject").AddComponent<DungeonObject>();
        Transform t = dungeon.transform;
        for (int i = 0; i < 5; i++)
        {
            // Each slot keeps mObjectIndex at -1 until Equip fills it. Its two marks start hidden
            // and are switched later by SkillEffectCheck and DungeonEquipInfoRefresh.
            DungeonEquipObject slot = Child<DungeonEquipObject>(t, "Slot" + i);
            slot.InabilityObject = Child<UISprite>(slot.transform, "Inability").gameObject;
            slot.mSkillUsePossibleEffect = Child<UISprite>(slot.transform, "SkillEffect").gameObject;
            slot.InabilityObject.SetActive(false);
            slot.mSkillUsePossibleEffect.SetActive(false);
            dungeon.mDungeonEquipObjects[i] = slot;
        }
        for (int i = 0; i < 3; i++)
            dungeon.mSpecialMonsterRenderer[i] = Child<SkeletonAnimation>(t, "Monster" + i);
        for (int i = 0; i < 4; i++)
        {
            dungeon.WorldTouchSprites[i] = Child<UISprite>(t, "WorldTouch" + i);
            dungeon.WorldTouchSprites[i].gameObject.SetActive(false);
            dungeon.WorldTouchParticles[i] = Child<ParticleSystem>(t, "WorldTouchParticle" + i);
        }
        dungeon.mDieParticle = Child<ParticleSystem>(t, "DieParticle");
        dungeon.mHealParticle = Child<ParticleSystem>(t, "HealParticle");
        dungeon.BackgroundSpriteObject = Child<UI2DSprite>(t, "Background");
        dungeon.DPSLabel = Child<HDLabel>(t, "DPSLabel");
        dungeon.GoldLabel = Child<HDLabel>(t, "GoldLabel");
        dungeon.StoneLabel = Child<HDLabel>(t, "StoneLabel");
        return dungeon;
    }

    /// <summary>Equips a weapon in a slot, as the player does from the inventory.</summary>
    public static EquipWeapon Equip(DungeonObject dungeon, int slot, int attack, float attackTime)
    {
        EquipWeapon weapon = new EquipWeapon();
        weapon.mAttack = attack;
        weapon.mAttackTime = attackTime;
        // Setting mObjectIndex lets the slot attack, because CommonNormalAttack, DPSRefresh and
        // SkillEffectCheck skip a slot whose weapon is null or whose index is -1. Example: attack
        // 30 every 0.5 s adds 30 / 0.5 = 60 to the shown DPS.
        dungeon.mDungeonEquipObjects[slot].mUO = weapon;
        dungeon.mDungeonEquipObjects[slot].mObjectIndex = slot;
        return weapon;
    }
}
