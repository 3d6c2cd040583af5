using System.Collections.Generic;

/// <summary>
/// Grants rewards to the player's profile. getAward(1, title) also shows them in PopAwardUI, and
/// OnQuit runs when that popup closes; getAward(0, ...) only grants them (OnQuit runs at once).
/// </summary>
public class Award
{
	public delegate void QuitDelegate();

	public QuitDelegate OnQuit;

	private List<ItemData> awards;

	public Award(List<ItemData> awards) : this(awards, null)
	{
	}

	public Award(List<ItemData> awards, QuitDelegate quit)
	{
		this.awards = awards;
		OnQuit = quit;
	}

	public Award(ItemData award) : this(award, null)
	{
	}

	public Award(ItemData award, QuitDelegate quit) : this(new List<ItemData> { award }, quit)
	{
	}

	public void getAward()
	{
		getAward(0, string.Empty);
	}

	public void getAward(int type, string title)
	{
		foreach (ItemData item in awards)
			handlerAward(item.itemType, item.itemId, item.itemNum);
		if (type == 1)
			UIManager.Open<PopAwardUI>().SetPopUI(title, awards, Quit);
		else
			Quit();
	}

	private void Quit()
	{
		if (OnQuit != null)
			OnQuit();
	}

	/// <summary>"name x count" of each reward, comma separated.</summary>
	public string getAwardNames()
	{
		return string.Join(",", awards.ConvertAll(item => item.GetName() + "x" + item.itemNum).ToArray());
	}

	/// <summary>Adds one reward to the profile by its item type; a hero already owned turns into souls (Profile.addHero).</summary>
	public void handlerAward(int itemType, int itemId, int num)
	{
		Profile p = Profile.Instance;
		switch (itemType)
		{
			case Global.CATEGORY_ITEM:
				p.addStoreItem(itemId, num);
				break;
			case Global.CATEGORY_HERO:
				for (int i = 0; i < num; i++)
					p.addHero(itemId);
				break;
			case Global.USER_DIAMOND:
				p.user.AddCash(num);
				break;
			case Global.USER_GOLD:
				p.user.AddGold(num);
				break;
			case Global.USER_ENERY:
				p.user.AddEnergy(num);
				break;
			case Global.USER_EXP:
				p.AddCorpExp(num);
				break;
			case Global.USER_COIN:
				p.user.AddDragonCoin(num);
				break;
			case Global.USER_ARENACOIN:
				p.user.AddArenaCoin(num);
				break;
			case Global.USER_HEROEXP:
				// Hero experience names the hero in itemId (RpcStoreuseequip).
				UserHeroData hero = p.getHeroDataById(itemId);
				if (hero != null)
					hero.AddExp(num);
				break;
			case Global.USER_SKILL:
				p.user.AddSkillPoint(num);
				break;
			case Global.USER_TALENT:
				p.user.AddTalent(num);
				break;
			case Global.USER_HONOR:
				p.user.AddHonorCoin(num);
				break;
		}
	}
}
