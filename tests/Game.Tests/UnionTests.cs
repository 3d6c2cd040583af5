using Xunit;

/// <summary>
/// The union as a user reaches it from the city's union building: the shipped player, who has
/// none, and the leader of one (the player folder "leader").
/// </summary>
public class UnionTests
{
	const string IntoTheUnion = TestGame.IntoTheCity + "click mainbg/unionBuild/target\nwait 3\n";

	[Fact]
	public void WithoutAUnionOneAppliesWithdrawsAndCreatesOneAndALeaderTakesInAnApplicantAndSetsTheNotice()
	{
		string output = TestGame.RunHost(IntoTheUnion + @"click itemList/Grid/cell1/applyBN
			wait 1
			click itemList/Grid/cell0/cancelBN
			wait 1
			show
			type UnionListPanel/TweenSpt/InputItem Oath
			click UnionListPanel/TweenSpt/searchBN
			wait 0.5
			show
			click UnionListPanel/TweenSpt/createBN
			wait 1
			type CreateUnionPopup/editSpt/InputItem Oath
			click CreateUnionPopup/conSpt/okBN
			wait 0.5
			show
			type CreateUnionPopup/editSpt/InputItem2 We ride at dawn
			click CreateUnionPopup/conSpt/okBN
			wait 3
			show
			quit
			");

		// The list comes with an application to Yellow Sky pending: it is withdrawn, and Peach
		// Garden applied to.
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/UnionListPanel/TweenSpt/itemList/Grid/cell0/cancelBN", 0);
		at = TestGame.After(output, "cell0/applyBN/Label: unionApply", at);
		at = TestGame.After(output, "cell0/nameTxt: Yellow Sky", at);
		at = TestGame.After(output, "cell1/cancelBN/Label: unionlistapplynot", at);
		at = TestGame.After(output, "cell1/nameTxt: Peach Garden", at);
		// The search takes a union's id: a name finds none.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/UnionListPanel/TweenSpt/searchBN", at);
		at = TestGame.After(output, "descTxt: unionnulltip", at);
		// With no notice nothing is sent; with one, creating costs 10000 of the 15000 gold.
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/CreateUnionPopup/conSpt/okBN", at);
		at = TestGame.After(output, "descTxt: createwrongtip", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/CreateUnionPopup/conSpt/okBN", at);
		TestGame.After(output, "MoneyTxt: 5000", at);

		output = TestGame.RunHost(IntoTheUnion + @"click UnionMemberPanel/applyBN
			wait 1
			click UnionApplyPopup/itemList/Grid/cell0/okBN
			wait 1
			click UnionApplyPopup/closeBN
			wait 1
			click Sprite/editBN
			type UnionMemberPanel/Sprite/editSpt/InputItem Ride at dawn
			wait 1
			show
			quit
			", player: "leader");

		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/UnionApplyPopup/itemList/Grid/cell0/okBN", 0);
		at = TestGame.After(output, "screen UnionMemberPanel", at);
		at = TestGame.After(output, "itemList/Grid/cell4/nameTxt: Hu", at);
		TestGame.After(output, "Sprite/noteTxt: Ride at dawn", at);
	}

	[Fact]
	public void TheLeaderDonatesGoldAndTakesTheDaysBoon()
	{
		string output = TestGame.RunHost(IntoTheUnion + @"click Sprite/donateBN
			wait 1
			click UnionDonatePopup/Spt1/okBN1
			wait 0.5
			click PopUpUI/okBN
			wait 2
			show
			click UnionDonatePopup/closeBN
			click Sprite/boonBN
			wait 1
			click UnionBoonPopup/awardBN
			wait 2
			show
			quit
			", player: "leader");

		// Level 2's donation: 3000 gold for 80 union exp and 15 energy; the boon: 1000 gold and wine.
		int at = TestGame.After(output, "clicked UI Root/CameraForward/Anchor/PopUpUI/okBN", 0);
		TestGame.After(output, "MoneyTxt: 17000", at);
		TestGame.After(output, "energyTxt: 75/105", at);
		at = TestGame.After(output, "lvrBaTxt: 540/1000", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/UnionBoonPopup/awardBN", at);
		TestGame.After(output, "MoneyTxt: 18000", at);
		at = TestGame.After(output, "screen PopAwardUI", at);
		TestGame.After(output, "awardTxt: [FFFFFF]Rice Wine[-]x2", at);
	}

	[Fact]
	public void TheLeaderAsksForASpoilAndFightsTheUnionBoss()
	{
		string output = TestGame.RunHost(IntoTheUnion + @"click Sprite/warBN
			wait 2
			click UnionWarPopup/awardBN
			wait 1
			click UnionWarAwardPopup/itemList/Grid/cell1/applyBN
			wait 1
			show
			click UnionWarAwardPopup/closeBN
			click UnionWarPopup/itemList/Grid/cell0
			wait 1
			click UnionWarBossPopup/fightSpt/warBN
			wait 1
			click HeroChooseUI/fightBtn
			wait 20
			show
			click UnionBossResultUI/bottomSpt/okBN
			wait 3
			show
			quit
			", player: "leader");

		// The Copper Ring asked for shows as the leader's application (bossEquip names the item).
		int at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/UnionWarAwardPopup/itemList/Grid/cell1/applyBN", 0);
		at = TestGame.After(output, "cell1/cancelBN/Label: unionawardapplybn2", at);
		// Hua Xiong had 400 life left: the fight deals it all and earns 800 gold.
		at = TestGame.After(output, "screen UnionBossResultUI", at);
		TestGame.After(output, "bottomSpt/resc2: Hua Xiong's raid", at);
		at = TestGame.After(output, "bottomSpt/resc3: 400", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/UnionBossResultUI/bottomSpt/okBN", at);
		TestGame.After(output, "MoneyTxt: 20800", at);
		TestGame.After(output, "screen UnionWarPopup", at);
	}

	[Fact]
	public void InTheGvgAttackTheLeaderBeatsAFighterOfTheOtherUnion()
	{
		string output = TestGame.RunHost(IntoTheUnion + @"click Sprite/chaosBN
			wait 2
			show
			click ChaosgvgPopup/stepwarSpt/rightList/Grid/cell0
			wait 1
			click HeroChooseUI/fightBtn
			wait 20
			show
			click FightWinResultUI/bottomSpt/okBN
			wait 3
			show
			quit
			", player: "leader");

		// The schedule puts now in the attack: both sides' fighters show.
		int at = TestGame.After(output, "screen ChaosgvgPopup", 0);
		TestGame.After(output, "stepwarSpt/unionnameRight: Yellow Sky", at);
		at = TestGame.After(output, "stepwarSpt/rightList/Grid/cell0/infoSpt/nameTxt: Zhou", at);
		at = TestGame.After(output, "screen FightWinResultUI", at);
		at = TestGame.After(output, "clicked UI Root/UICamera/Anchor/FightWinResultUI/bottomSpt/okBN", at);
		TestGame.After(output, "screen ChaosgvgPopup", at);
	}
}
