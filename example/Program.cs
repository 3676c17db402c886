// The host example: plays the engine's part for the game's scripts. It loads the scene, sends
// frames, the player's clicks and the device's messages, and prints what the player would see.
using System;
using UnityEngine;
using HDPopup;
using DraleRia;

public static class Program
{
    static DataManager DM;

    public static void Main()
    {
        // Printed first, so the folder of PlayerData.json, which DataManager reads on start, is
        // known before any value changes.
        Console.WriteLine("Player data: " + Application.persistentDataPath);
        DM = Host.StartGame();
        Host.Frames(3);
        Totals("At start");

        // Runs the popup once for each value of the free reward enum, in declared order.
        foreach (HDDefine.FreeFactoryType type in Enum.GetValues(typeof(HDDefine.FreeFactoryType)))
            FreeFactory(type);

        Treasure("Treasure run, strong party", 30, 0.5f, 5);
        Treasure("Treasure run, weak party", 5, 1f, 1);
        WorldBoss();

        NativeBridge();
    }

    static void Totals(string when)
    {
        Console.WriteLine("{0}: gold {1}, magic stones {2}, attribute stones {3}, gamble tickets normal {4} best {5}, dungeon tickets {6}",
            when, DM.mGold, DM.mCash, DM.mAttributeStone, DM.vGambleTicket[0], DM.vGambleTicket[1], string.Join("/", DM.vDungeonTicket));
    }

    static void FreeFactory(HDDefine.FreeFactoryType type)
    {
        Console.WriteLine();
        Console.WriteLine("== Free reward popup: " + type);
        FreeFactoryPopup popup = PopupManager.instance.CreatePopup<FreeFactoryPopup>(HDDefine.PopupType.FreeFactoryPopup);
        popup.Setting(type);
        Host.Frames(10);
        // The banner flag is printed while the popup is open and again after it closes, so any
        // change the popup makes to the banner shows up.
        Console.WriteLine("Banner shown: " + AdsManager.Instance.mBottomBannerShowFlag);
        Show(popup, "Opened");

        popup.ClickGetItem();
        Host.Frames(2);
        Show(popup, "First click");

        // Cleared between the clicks, so the toast printed after the second click comes from that
        // click alone.
        PopupManager.instance.ToastLabel.text = "";
        popup.ClickGetItem();
        Host.Frames(2);
        Show(popup, "Second click");

        popup.CloseGamblePopup();
        Host.Frames(1);
        Console.WriteLine("Closed; banner shown: " + AdsManager.Instance.mBottomBannerShowFlag);
    }

    static void Show(FreeFactoryPopup popup, string step)
    {
        // Prints the four labels and the button color on one line, then the toast and the
        // balances, so each step shows the screen beside the totals.
        Console.WriteLine("{0}: [{1}] {2} | {3} | {4} | button {5}", step, popup.TitleLabel.text, popup.TodayCountLabel.text,
            popup.ReaminTimeLabel.text, popup.CommentLabel.text, popup.ButtonSprite.color);
        Console.WriteLine("  toast: " + PopupManager.instance.ToastLabel.text);
        Totals("  totals");
    }

    static void Treasure(string title, int attack, float attackTime, int weapons)
    {
        Console.WriteLine();
        // The floor is 1-based; MonsterChange reads the treasure table at floor - 1.
        Console.WriteLine("== " + title + " on floor " + DM.mTreasureSelectFloor);
        DungeonObject dungeon = Host.BuildDungeon();
        // Strong party: five weapons of 30 every 0.5 s, 5 × 60 = 300 DPS. Weak party: one weapon
        // of 5 per second, 5 DPS.
        for (int i = 0; i < weapons; i++)
            Host.Equip(dungeon, i, attack, attackTime);
        // Only slot 0 gets a skill, which lasts 5 s and then cools down for 10 s. The values are
        // set before the start because the start's refresh runs SkillEffectCheck, which shows the
        // effect only when mSkillRetainTime is above zero.
        EquipWeapon first = dungeon.mDungeonEquipObjects[0].mUO;
        first.mSkillRetainTime = 5f;
        first.mSkillCoolTime = 10f;
        // Dungeon buffs are in hundredths of a percent, so 1000 is the +10% named in the printout.
        first.vSkillAbilityValue[HDDefine.SkillType.Active_GoldUp].mSingle = 1000f;
        dungeon.StartSpecialDungeon(HDDefine.DungeonType.TreasureDungeon);
        // ClickSkill does nothing unless the slot's effect is showing, so this tap can only take
        // effect after the start. The printed state tells whether it did.
        dungeon.ClickSkill(0);
        Console.WriteLine("Tapped the slot 0 skill (gold +10%): " + dungeon.mSkillUseState[0]);
        Run(dungeon);
    }

    static void WorldBoss()
    {
        Console.WriteLine();
        Console.WriteLine("== World boss run");
        DungeonObject dungeon = Host.BuildDungeon();
        // Five weapons of 40 every 0.5 s: 5 × 80 = 400 DPS.
        for (int i = 0; i < 5; i++)
            Host.Equip(dungeon, i, 40, 0.5f);
        dungeon.StartSpecialDungeon(HDDefine.DungeonType.WorldDungeon);
        Run(dungeon);
    }

    /// <summary>Sends frames until the result popup opens, printing what changes.</summary>
    static void Run(DungeonObject dungeon)
    {
        // level starts at 0, so the first frame records level 1 without printing a kill. After
        // that, each change prints the kill of the level before it.
        int level = 0;
        Console.WriteLine("First monster HP " + dungeon.mMonsterData.MaxHP);
        string time = null;
        // The flags from the previous frame, so each weapon is printed once when it becomes
        // disabled, not on every frame it stays so.
        bool[] disabled = new bool[5];
        HDDefine.WorldMonsterTouchType spot = dungeon.mWorldTouchIndex;

        // Runs frame by frame until an active result popup exists.
        while (UnityEngine.Object.FindObjectOfType<SpecialDungeonResultPopup>() == null)
        {
            Host.Frames(1);
            if (dungeon.mDungeonData.sDungeonLevel.Value != level)
            {
                if (level > 0)
                    Console.WriteLine("Killed the level {0} monster: run gold {1}, stones {2}", level, dungeon.SpecialDungeonGold, dungeon.SpecialDungeonStone);
                level = dungeon.mDungeonData.sDungeonLevel.Value;
            }
            for (int i = 0; i < 5; i++)
            {
                if (dungeon.mWeaponInabilityFlag[i] && !disabled[i])
                    Console.WriteLine("  weapon {0} disabled", i);
                disabled[i] = dungeon.mWeaponInabilityFlag[i];
            }
            if (dungeon.mWorldTouchIndex != spot)
            {
                spot = dungeon.mWorldTouchIndex;
                Console.WriteLine("  weak spot moved to " + (int)spot);
            }
            // time starts null, so the first label text always counts as a change. Only texts
            // ending in 0, such as 60 or 50, are printed.
            if (DM.GM.DungeonTimeLabel.text != time)
            {
                time = DM.GM.DungeonTimeLabel.text;
                if (time.EndsWith("0"))
                    Console.WriteLine("  time left: " + time);
            }
        }

        SpecialDungeonResultPopup result = UnityEngine.Object.FindObjectOfType<SpecialDungeonResultPopup>();
        Console.WriteLine("Result popup: {0} {1}", result.ResultLabel.text, result.RewardLabel.text);
        Console.WriteLine("Guide count {0}, daily kills {1}, daily boss kills {2}, achievement kills {3}",
            DM.mGuideCount, DM.vDailyMissionCount[0], DM.vDailyMissionCount[1], DM.vAchievementCount[0]);
        Totals("Totals");
        // The next Run loop stops at the first result popup it finds, so this one is closed and
        // the dungeon destroyed first.
        result.ClosePopup();
        UnityEngine.Object.Destroy(dungeon.gameObject);
    }

    static void NativeBridge()
    {
        Console.WriteLine();
        Console.WriteLine("== Android bridge in scene " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        // Both calls print what their callbacks receive; Logger is read right after GetLogger.
        NativeManager.GetCountry(country => Console.WriteLine("Country: " + country));
        NativeManager.GetPushToken(token => Console.WriteLine("Push token: " + token));
        NativeManager.GetLogger();
        Console.WriteLine("Logger: " + NativeManager.Logger);

        GameObject native = NativeManager.instance.gameObject;
        // SendMessage calls the named method on the object's components, the way device messages
        // arrive in Unity.
        native.SendMessage("GcmTokenCallback", "device-token-1");
        Console.WriteLine("After GcmTokenCallback(token): token {0}, init {1}", DM.mToken, NativeManager.instance.mGCMInitFlag);
        // An empty token is sent next, to show what it does to the stored DM.mToken.
        GameObject.Find("NativeManager").SendMessage("GcmTokenCallback", "");
        Console.WriteLine("After GcmTokenCallback(\"\"): token {0}", DM.mToken);
        // The result is read from the button hidden at start and from the two today-reward flags.
        GameObject.Find("NativeManager").SendMessage("TodayRewardOn", "");
        Console.WriteLine("After TodayRewardOn: button shown {0}, today reward {1}, coupon popup {2}",
            DM.GM.TodayRewardButtonObject.activeSelf, DM.mTodayRewardFlag, DM.mCouponPopupTodayRewardUseFlag);
    }
}
