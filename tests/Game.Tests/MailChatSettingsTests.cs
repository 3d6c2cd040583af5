/*
 * Each test drives the host from the city with a script of clicks, typing, waits and show
 * commands, then checks the printed screen text in order. The position TestGame.After returns
 * starts the next search, so a value is only looked for after the click that causes it. Tests that
 * read the game's log.txt first give the host a fresh temporary data folder.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Mail, chat, the seven-day rewards, the settings' account inherit and the local reminders, as a
/// user reaches them from the city (the host against the server stand-in).
/// </summary>
public class MailChatSettingsTests
{
	/// <summary>
	/// A new folder name on every call, so each run writes its own log.txt.
	/// </summary>
	static string NewDataFolder()
	{
		return Path.Combine(Path.GetTempPath(), "game-start-" + Guid.NewGuid().ToString("N"));
	}

	[Fact]
	public void AClaimedMailAddsItsItemsAndLeavesTheList()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click mainbg/mailBuild/target
			wait 3
			click MailListPopup/MailList/Grid/cell0
			wait 2
			show
			click MailDetailPopup/CloseBtn
			wait 2
			show
			quit
			");

		int at = TestGame.After(output, "screen MailDetailPopup", 0);
		TestGame.After(output, "labelMailBody: Your daily reward for arena rank 125.", at);
		TestGame.After(output, "AttachGroup/CoinItem/icon/Number: 20", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/MailDetailPopup/CloseBtn", at);
		// The attached 20 diamonds are added to the 300 the player starts with: 300 + 20 = 320.
		TestGame.After(output, "diamondTxt: 320", at);
		TestGame.After(output, "MailList/Grid/cell0/TitleLabel: Welcome, lord", at);
		// The claimed mail's title is not printed again after the close, and the welcome mail now
		// fills cell0.
		Assert.DoesNotContain("Arena rank reward", output.Substring(at));
	}

	[Fact]
	public void ASentChatLineComesBackOnTheLongPollIntoTheList()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/BtnChat
			wait 2
			type ChatUI/leftAnchor/TweenSpt/InputItem Hello all
			click ChatUI/leftAnchor/TweenSpt/sendBN
			wait 2
			show
			quit
			");

		// Searched only after the send click, so the line found is the one that came back, under
		// the player's own name.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/ChatUI/leftAnchor/TweenSpt/sendBN", 0);
		TestGame.After(output, "chatList/Grid/cell0/descTxt: Hello all", at);
		TestGame.After(output, "chatList/Grid/cell0/nameTxt: Ada", at);
	}

	[Fact]
	public void TheSecondDaysRewardIsClaimed()
	{
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/BtnSevenDay
			wait 2
			show
			click SevenDayAwardUI/List/Grid/cell1/okBN
			wait 2
			show
			quit
			");

		int at = TestGame.After(output, "screen SevenDayAwardUI", 0);
		TestGame.After(output, "List/Grid/cell1/okBN/Label: mailRewardGet", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/SevenDayAwardUI/List/Grid/cell1/okBN", at);
		// The day's reward is added to the starting 15000 gold and 300 diamonds.
		TestGame.After(output, "MoneyTxt: 17000", at);
		TestGame.After(output, "diamondTxt: 330", at);
		TestGame.After(output, "screen PopAwardUI", at);
		// The claimed day's button label is not printed again.
		Assert.DoesNotContain("cell1/okBN/Label", output.Substring(at));
	}

	[Fact]
	public void TheInheritPopupShowsThePhonesCodeAndAnswer()
	{
		string data = NewDataFolder();
		string output = TestGame.RunHost(TestGame.IntoTheCity + @"click MainUI/TopContainer/panelSpt/heromask
			wait 1
			click CorpsInfoPopup/settingBN
			wait 1
			click CorpsSettingPopup/list/infoBN
			click CorpsSettingPopup/list/accountBN
			wait 1
			show
			type InheritPopup/InputItem secret1
			type InheritPopup/codeItem 1234
			click InheritPopup/okBN
			wait 1
			show
			quit
			", dataFolder: data);

		int at = TestGame.After(output, "screen InheritPopup", 0);
		// The code is four digits of unknown value, so only its shape is matched.
		Assert.Matches(new Regex(@"codeTip: inheritcodetip \d{4}"), output.Substring(at));
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/InheritPopup/okBN", at);
		TestGame.After(output, "descTxt: inheritok1", at);
		// The log shows the host asking the phone to open a page on the local server's address.
		Assert.Contains("phone: showWeb http://127.0.0.1:", File.ReadAllText(Path.Combine(data, "log.txt")));
	}

	[Fact]
	public void QuittingHandsTheRemindersToThePhone()
	{
		string data = NewDataFolder();
		// Only logs in and quits; the reminders are looked for in the log.
		TestGame.RunHost("wait 8\nclick GameRulePopup/okBN2\nclick LoginUI/beginGame\nwait 8\nquit\n", dataFolder: data);

		// Ids 1, 2, 3 and 5 each need their own NotificationMessage line.
		string log = File.ReadAllText(Path.Combine(data, "log.txt"));
		// The meal reminders and the tavern's (its free draw is cooling down).
		foreach (int id in new[] { 1, 2, 3, 5 })
			Assert.Contains("phone: NotificationMessage " + id + " | corpsfunctip" + id + " |", log);
	}
}
