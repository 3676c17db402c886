/*
 * Shows one of four timed free-reward offers (MagicStone, Gamble, Gold, Ticket), chosen by
 * Setting, and grants its reward through ClickGetItem. Each offer reads a daily use count and a
 * wait timestamp from DataManager. With a count of zero the label counts down to the next
 * midnight; otherwise it counts down to the wait timestamp, and once that passes the ready text
 * appears and the button takes the FFFFFF tint. Setting draws the first state, UpdatePopup redraws
 * the label when the seconds part changes, and ClickGetItem spends one use, restarts the wait and
 * saves. The bottom banner is hidden in Setting and shown again on close through DeleteMethod.
 */
using UnityEngine;
using HDPopup;
using HDModel;
using HDTextLanguage;

public class FreeFactoryPopup : PopupBase {

	[SerializeField]
	public HDLabel TitleLabel = null;

	[SerializeField]
	public HDLabel ReaminTimeLabel = null;

	[SerializeField]
	public HDLabel TodayCountLabel = null;

	[SerializeField]
	public HDLabel CommentLabel = null;

	[SerializeField]
	public HDLabel ButtonLabel = null;

	/// <summary>
	/// The sprite color is copied into this button's default, hover and pressed colors, so the
	/// button shows one tint in every touch state.
	/// </summary>
	[SerializeField]
	public UIButton buttonObject = null;

	[SerializeField]
	public UISprite ButtonSprite = null;

	/// <summary>
	/// Start of tomorrow, taken from HDTime.Time when Setting runs and not refreshed afterward, so
	/// UpdatePopup counts down to that fixed instant.
	/// </summary>
	System.DateTime NextDay;

	/// <summary>
	/// Seconds part (0–59) of the last countdown drawn, so the label is rebuilt about once a second
	/// rather than every frame; -1 marks the ready state as drawn.
	/// </summary>
	int SecondBackup;

	/// <summary>
	/// Same object as DataManager.instance, cached in InitializePopup; only the Ticket reward goes
	/// through it.
	/// </summary>
	DataManager DM;

	[SerializeField]
	public HDButton CloseButton = null;

	/// <summary>
	/// Offer chosen by Setting; UpdatePopup and ClickGetItem both branch on it, so Setting must run
	/// first for either to act on the intended offer.
	/// </summary>
	HDDefine.FreeFactoryType mType;
	/// <summary>
	/// Caches the tween and panel components PopupBase animates and wires the close and after-open
	/// delegates. It needs MainBackgroundSprite assigned and a child named BackgroundPanel, because
	/// Find returns null for a missing child and reading .gameObject from null throws.
	/// </summary>
	protected override void InitializePopup()
	{
		m_MeObject = this.gameObject;
		m_TweenPosition = this.GetComponentInChildren<TweenPosition>();
		m_TweenRotation = this.GetComponentInChildren<TweenRotation>();
		m_TweenScale = this.GetComponentInChildren<TweenScale>();
		m_TweenAlpha = MainBackgroundSprite.GetComponent<TweenAlpha>();
		m_Panel = this.GetComponent<UIPanel>();

		BackgroundObject = this.transform.Find("BackgroundPanel").gameObject;

		SetAppearAnimationType(HDDefine.PopupAnimationType.Scale2);

		DM = DataManager.instance;

		// Closing through the base delegate runs DeleteMethod, so the banner hidden in Setting
		// comes back; OpenCelemony is empty, so nothing extra runs when OpenAfterDelegate is
		// invoked.
		DeleteDelegate = DeleteMethod;
		OpenAfterDelegate = OpenCelemony;

		if(CloseButton != null)
		{
			CloseButton.NoButtonFlag = true;
		}
	}

	protected override void StartPopup()
	{

	}

	/// <summary>
	/// Chooses the offer and draws its initial state. Every case draws one of three states: uses
	/// spent (count down to midnight), waiting (count down to the wait timestamp), or ready; the
	/// cases differ only in text keys and DataManager fields.
	/// </summary>
	public void Setting(HDDefine.FreeFactoryType type)
	{
		// Hides the bottom banner while the popup is open; DeleteMethod turns it back on.
		if (AdsManager.Instance != null)
			AdsManager.Instance.ChangeBottomBannerState(false);

		mType = type;

		switch(type)
		{
			case HDDefine.FreeFactoryType.MagicStone:
				TitleLabel.ForceText(TextManager.instance.GetText("OfferwallButtonText1"));

				// Tomorrow's year, month and day with no time part give the coming midnight.
				// Example: at 21:30:15, NextDay is 00:00:00 of the next day, so ts below is
				// 2:29:45 and the label receives 2, 29 and 45.
				NextDay = new System.DateTime(HDTime.Time.AddDays(1).Year, HDTime.Time.AddDays(1).Month, HDTime.Time.AddDays(1).Day);

				// No uses left today: the countdown targets midnight instead of the wait timestamp
				// and the button keeps the 777777 tint.
				if(DataManager.instance.sFreeMagicStoneFactoryTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					// Seeding SecondBackup with the drawn second stops the first UpdatePopup frame
					// from rebuilding identical text.
					SecondBackup = ts.Seconds;

					ButtonSprite.color = HDUtil.hexToColor("777777");
					buttonObject.defaultColor = ButtonSprite.color;
					buttonObject.hover = ButtonSprite.color;
					buttonObject.pressed = ButtonSprite.color;
				}
				else
				{
					// Uses remain: a zero or negative span means the wait has elapsed and a reward
					// can be taken now.
					System.TimeSpan ts = DataManager.instance.FreeMagicStoneFactoryWaitDate - HDTime.Time;
					if(ts.TotalSeconds <= 0)
					{
						// SecondBackup is not set to -1 here, so the first UpdatePopup frame
						// applies the ready text and tint once more and only then marks it with
						// -1.
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else
					{
						// TimeSpan.Minutes and TimeSpan.Seconds are the component parts of the
						// span, not totals; the seconds part is kept for UpdatePopup to compare
						// against.
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;

						ButtonSprite.color = HDUtil.hexToColor("777777");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
				}


				// The count label is drawn in all three states, including when the count is zero.
				TodayCountLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward5Text"), DataManager.instance.sFreeMagicStoneFactoryTodayCount.Value));
				CommentLabel.ForceText(TextManager.instance.GetText("FactoryReward6Text"));
				break;
			// Gamble repeats the MagicStone logic with the gamble count, wait field and text keys.
			case HDDefine.FreeFactoryType.Gamble:
				TitleLabel.ForceText(TextManager.instance.GetText("OfferwallButtonText2"));

				NextDay = new System.DateTime(HDTime.Time.AddDays(1).Year, HDTime.Time.AddDays(1).Month, HDTime.Time.AddDays(1).Day);

				if(DataManager.instance.sFreeGambleFactoryTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					SecondBackup = ts.Seconds;

					ButtonSprite.color = HDUtil.hexToColor("777777");
					buttonObject.defaultColor = ButtonSprite.color;
					buttonObject.hover = ButtonSprite.color;
					buttonObject.pressed = ButtonSprite.color;
				}
				else
				{
					System.TimeSpan ts = DataManager.instance.FreeGambleFactoryWaitDate - HDTime.Time;
					if(ts.TotalSeconds <= 0)
					{
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else
					{
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;

						ButtonSprite.color = HDUtil.hexToColor("777777");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
				}

				TodayCountLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward8Text"), DataManager.instance.sFreeGambleFactoryTodayCount.Value));
				CommentLabel.ForceText(TextManager.instance.GetText("FactoryReward9Text"));
				break;
			// Gold follows the same pattern with the gold ad count and wait field.
			case HDDefine.FreeFactoryType.Gold:
				TitleLabel.ForceText(TextManager.instance.GetText("OfferwallFreeFactoryGoldTitle"));

				NextDay = new System.DateTime(HDTime.Time.AddDays(1).Year, HDTime.Time.AddDays(1).Month, HDTime.Time.AddDays(1).Day);

				if(DataManager.instance.sFreeGoldADTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					SecondBackup = ts.Seconds;

					ButtonSprite.color = HDUtil.hexToColor("777777");
					buttonObject.defaultColor = ButtonSprite.color;
					buttonObject.hover = ButtonSprite.color;
					buttonObject.pressed = ButtonSprite.color;
				}
				else
				{
					System.TimeSpan ts = DataManager.instance.FreeGoldADWaitDate - HDTime.Time;
					if(ts.TotalSeconds <= 0)
					{
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else
					{
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;

						ButtonSprite.color = HDUtil.hexToColor("777777");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
				}


				TodayCountLabel.ForceText(string.Format(TextManager.instance.GetText("OfferwallFreeFactoryGoldToday"), DataManager.instance.sFreeGoldADTodayCount.Value));
				CommentLabel.ForceText(TextManager.instance.GetText("OfferwallFreeFactoryGoldGetPossible"));
				break;
			// Ticket follows the same pattern with the ticket ad count and wait field.
			case HDDefine.FreeFactoryType.Ticket:
				TitleLabel.ForceText(TextManager.instance.GetText("FreeAdsPopupButtonText3"));

				NextDay = new System.DateTime(HDTime.Time.AddDays(1).Year, HDTime.Time.AddDays(1).Month, HDTime.Time.AddDays(1).Day);

				if(DataManager.instance.sFreeTicketADTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					SecondBackup = ts.Seconds;

					ButtonSprite.color = HDUtil.hexToColor("777777");
					buttonObject.defaultColor = ButtonSprite.color;
					buttonObject.hover = ButtonSprite.color;
					buttonObject.pressed = ButtonSprite.color;
				}
				else
				{
					System.TimeSpan ts = DataManager.instance.FreeTicketADWaitDate - HDTime.Time;
					if(ts.TotalSeconds <= 0)
					{
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else
					{
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;

						ButtonSprite.color = HDUtil.hexToColor("777777");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
				}


				TodayCountLabel.ForceText(string.Format(TextManager.instance.GetText("OfferwallFreeFactoryTicketToday"), DataManager.instance.sFreeTicketADTodayCount.Value));
				CommentLabel.ForceText(TextManager.instance.GetText("OfferwallFreeFactoryTicketGetPossible"));
				break;
		}
	}

	protected override void EnablePopup()
	{


	}

	protected override void DisablePopup()
	{

	}
	/// <summary>
	/// Runs each frame and keeps the time label current for the offer chosen by Setting. It only
	/// ever switches the tint to FFFFFF; the 777777 tint comes from Setting and ClickGetItem.
	/// </summary>
	protected override void UpdatePopup()
	{
		switch(mType)
		{
			case HDDefine.FreeFactoryType.MagicStone:
				// While the day's uses are spent, the label keeps counting down to the fixed
				// NextDay in hours, minutes and seconds.
				if(DataManager.instance.sFreeMagicStoneFactoryTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					// ts.Seconds changes once a second, so this comparison limits the string
					// format and label write to one per second.
					if(SecondBackup != ts.Seconds)
					{
						SecondBackup = ts.Seconds;
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					}
				}
				else
				{
					System.TimeSpan ts = DataManager.instance.FreeMagicStoneFactoryWaitDate - HDTime.Time;
					// The ready text and white button are applied once; SecondBackup -1 marks them
					// drawn, a value that no countdown second takes. The countdown is drawn only
					// while the wait lasts.
					if(ts.TotalSeconds <= 0 && SecondBackup != -1)
					{
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));
						SecondBackup = -1;

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else	if(ts.TotalSeconds > 0 && SecondBackup != ts.Seconds)
					{
						// After a reward, SecondBackup still holds -1 from the ready state while
						// ts is positive again; -1 never equals a 0–59 second, so the new
						// countdown is drawn on the next frame.
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;
					}
				}
				break;
			// Gamble, Gold and Ticket use the same three-way logic as MagicStone, each with its
			// own count and wait fields.
			case HDDefine.FreeFactoryType.Gamble:
				if(DataManager.instance.sFreeGambleFactoryTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					if(SecondBackup != ts.Seconds)
					{
						SecondBackup = ts.Seconds;
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					}
				}
				else
				{
					System.TimeSpan ts = DataManager.instance.FreeGambleFactoryWaitDate - HDTime.Time;
					// Same one-time ready draw as MagicStone: -1 keeps it from repeating every
					// frame.
					if(ts.TotalSeconds <= 0 && SecondBackup != -1)
					{
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));
						SecondBackup = -1;

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else if(ts.TotalSeconds > 0 && SecondBackup != ts.Seconds)
					{
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;
					}
				}
				break;
			case HDDefine.FreeFactoryType.Gold:
				if(DataManager.instance.sFreeGoldADTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					if(SecondBackup != ts.Seconds)
					{
						SecondBackup = ts.Seconds;
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					}
				}
				else
				{
					System.TimeSpan ts = DataManager.instance.FreeGoldADWaitDate - HDTime.Time;
					// Once a grant restarts the wait, SecondBackup becomes a real second again, so
					// this ready branch can fire a second time when that wait ends.
					if(ts.TotalSeconds <= 0 && SecondBackup != -1)
					{
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));
						SecondBackup = -1;

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else if(ts.TotalSeconds > 0 && SecondBackup != ts.Seconds)
					{
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;
					}
				}
				break;
			case HDDefine.FreeFactoryType.Ticket:
				if(DataManager.instance.sFreeTicketADTodayCount.Value == 0)
				{
					System.TimeSpan ts = NextDay - HDTime.Time;

					if(SecondBackup != ts.Seconds)
					{
						SecondBackup = ts.Seconds;
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward10Text"), ts.Hours, ts.Minutes, ts.Seconds));
					}
				}
				else
				{
					System.TimeSpan ts = DataManager.instance.FreeTicketADWaitDate - HDTime.Time;
					// If the count reaches zero after a grant, this branch is no longer reached
					// and the label switches to the midnight countdown instead.
					if(ts.TotalSeconds <= 0 && SecondBackup != -1)
					{
						ReaminTimeLabel.ForceText(TextManager.instance.GetText("FactoryReward11Text"));
						SecondBackup = -1;

						ButtonSprite.color = HDUtil.hexToColor("FFFFFF");
						buttonObject.defaultColor = ButtonSprite.color;
						buttonObject.hover = ButtonSprite.color;
						buttonObject.pressed = ButtonSprite.color;
					}
					else if(ts.TotalSeconds > 0 && SecondBackup != ts.Seconds)
					{
						ReaminTimeLabel.ForceText(string.Format(TextManager.instance.GetText("FactoryReward4Text"), ts.Minutes, ts.Seconds));
						SecondBackup = ts.Seconds;
					}
				}
				break;
		}
	}

	protected override void LateUpdatePopup()
	{

	}

	/// <summary>
	/// Public close entry that goes through DeleteMethod, so the banner is restored the same way as
	/// with the base close delegate.
	/// </summary>
	public void CloseGamblePopup()
	{
		DeleteMethod();
	}

	/// <summary>
	/// Turns the bottom banner back on before ClosePopup, undoing the hide done in Setting.
	/// </summary>
	void DeleteMethod()
	{
		if (AdsManager.Instance != null)
			AdsManager.Instance.ChangeBottomBannerState(true);

		ClosePopup();
	}

	void OpenCelemony() {

	}

	/// <summary>
	/// Grants one use of the current offer only if at least one use is left today and the wait has
	/// elapsed; otherwise no case changes any data. A grant lowers the count by one, gives the
	/// reward, restarts the wait from now, saves, and redraws the count label.
	/// </summary>
	public void ClickGetItem()
	{
		switch(mType)
		{
			case HDDefine.FreeFactoryType.MagicStone:
				System.TimeSpan ts = DataManager.instance.FreeMagicStoneFactoryWaitDate - HDTime.Time;

				// Only the tint marks the button as unavailable, so these two checks are what
				// refuse an early or extra use.
				if(DataManager.instance.sFreeMagicStoneFactoryTodayCount.Value != 0 && ts.TotalSeconds <= 0)
				{
					DataManager.instance.sFreeMagicStoneFactoryTodayCount.Value--;

					// The index GetLottery returns selects the amount from FreeMagicRewardValue,
					// so it has to stay within that array's bounds.
					int index = DataManager.instance.GetLottery(Common.FreeMagicLottery);
					int reward = Common.FreeMagicRewardValue[index];

					PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("FactoryReward7Text"), reward), false);
					DataManager.instance.addCash(reward);

					// The new wait starts from the current time; UpdatePopup sees a positive span
					// on the next frame and resumes the countdown.
					DataManager.instance.FreeMagicStoneFactoryWaitDate = HDTime.Time.AddSeconds(Common.FreeMagicStoneFactoryRemainTime);

					// Saved right after the count and wait change, so the spent use and the new
					// wait are written in the same save as the reward.
					DataManager.instance.SaveDataFile();

					// Redrawn here because UpdatePopup only updates the time label, never the
					// count label.
					TodayCountLabel.text = string.Format(TextManager.instance.GetText("FactoryReward5Text"), DataManager.instance.sFreeMagicStoneFactoryTodayCount.Value);
				}
				break;
			case HDDefine.FreeFactoryType.Gamble:
			System.TimeSpan ts1 = DataManager.instance.FreeGambleFactoryWaitDate - HDTime.Time;

				if(DataManager.instance.sFreeGambleFactoryTodayCount.Value != 0 && ts1.TotalSeconds <= 0)
				{
					DataManager.instance.sFreeGambleFactoryTodayCount.Value--;

					int index = DataManager.instance.GetLottery(Common.FreeGambleLottery);

					// Indexes 0–3 give Normal gamble tickets and 4–6 give Best ones, each in the
					// amount FreeGambleRewardValue holds at that index. Any other index matches no
					// case, yet the use is still spent and the wait restarted below.
					switch(index)
					{
						case 0:
						case 1:
						case 2:
						case 3:
							DataManager.instance.addGambleTicket(HDDefine.ItemGambleType.Normal, Common.FreeGambleRewardValue[index]);

							PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("FactoryReward12Text"), Common.FreeGambleRewardValue[index]), false);
							break;
						case 4:
						case 5:
						case 6:
							DataManager.instance.addGambleTicket(HDDefine.ItemGambleType.Best, Common.FreeGambleRewardValue[index]);

							PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("FactoryReward13Text"), Common.FreeGambleRewardValue[index]), false);
							break;
					}



					DataManager.instance.FreeGambleFactoryWaitDate = HDTime.Time.AddSeconds(Common.FreeGambleFactoryRemainTime);

					DataManager.instance.SaveDataFile();

					TodayCountLabel.text = string.Format(TextManager.instance.GetText("FactoryReward8Text"), DataManager.instance.sFreeGambleFactoryTodayCount.Value);
				}
				break;
			case HDDefine.FreeFactoryType.Gold:
				System.TimeSpan ts2 = DataManager.instance.FreeGoldADWaitDate - HDTime.Time;

				if(DataManager.instance.sFreeGoldADTodayCount.Value != 0 && ts2.TotalSeconds <= 0)
				{
					DataManager.instance.sFreeGoldADTodayCount.Value--;

					// Gold has no lottery: each grant gives the fixed FreeGoldADRewardValue, which
					// the toast also shows.
					DataManager.instance.addGold(Common.FreeGoldADRewardValue);

					DataManager.instance.FreeGoldADWaitDate = HDTime.Time.AddSeconds(Common.FreeGoldADRemainTime);

					DataManager.instance.SaveDataFile();

					PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("OfferwallFreeFactoryGoldGetReward"), Common.FreeGoldADRewardValue), false);

					TodayCountLabel.text = string.Format(TextManager.instance.GetText("OfferwallFreeFactoryGoldToday"), DataManager.instance.sFreeGoldADTodayCount.Value);
				}
				break;
			case HDDefine.FreeFactoryType.Ticket:
				System.TimeSpan ts3 = DataManager.instance.FreeTicketADWaitDate - HDTime.Time;

				if(DataManager.instance.sFreeTicketADTodayCount.Value != 0 && ts3.TotalSeconds <= 0)
				{
					DataManager.instance.sFreeTicketADTodayCount.Value--;

					// Random.Range with int arguments excludes the upper bound, so it returns 0 to
					// 3, one per case below: 2 special, 2 gold, 1 treasure or 15 world dungeon
					// tickets.
					switch(UnityEngine.Random.Range(0, 4))
					{
						case 0:
							// DM is the DataManager.instance cached in InitializePopup, so these
							// tickets go to the same data that SaveDataFile is called on below.
							DM.AddTicket(2, HDDefine.SelectDungeonType.SpecialDungeon);

							PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("OfferwallFreeFactoryTicketGetReward"), TextManager.instance.GetText("ItemStore_Text29"), 2), false);
							break;
						case 1:
							DM.AddTicket(2, HDDefine.SelectDungeonType.GoldDungeon);

							PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("OfferwallFreeFactoryTicketGetReward"), TextManager.instance.GetText("ItemStore_Text35"), 2), false);
							break;
						case 2:
							DM.AddTicket(1, HDDefine.SelectDungeonType.TreasureDungeon);

							PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("OfferwallFreeFactoryTicketGetReward"), TextManager.instance.GetText("ItemStore_Text39"), 1), false);
							break;
						case 3:
							DM.AddTicket(15, HDDefine.SelectDungeonType.WorldDungeon);

							PopupManager.instance.CreateToast(string.Format(TextManager.instance.GetText("OfferwallFreeFactoryTicketGetReward"), TextManager.instance.GetText("ItemStore_Text43"), 15), false);
							break;
					}

					// As in the other offers, the wait restarts only after the reward is given and
					// the count is lowered.
					DataManager.instance.FreeTicketADWaitDate = HDTime.Time.AddSeconds(Common.FreeTicketADRemainTime);

					DataManager.instance.SaveDataFile();

					TodayCountLabel.text = string.Format(TextManager.instance.GetText("OfferwallFreeFactoryTicketToday"), DataManager.instance.sFreeTicketADTodayCount.Value);
				}
				break;
		}

		// Applied after every click. A refused click happens only in the uses-spent or waiting
		// state, which Setting already tints 777777. After a grant, this tint matches the
		// restarted wait until UpdatePopup draws the ready state again.
		ButtonSprite.color = HDUtil.hexToColor("777777");
		buttonObject.defaultColor = ButtonSprite.color;
		buttonObject.hover = ButtonSprite.color;
		buttonObject.pressed = ButtonSprite.color;
	}
}
