/*
 * Draws one row of the leaderboard detail list from a RanksData. The layout comes from
 * LeaderboardUI.instance.currentCatlog, not from the data. Code 11 shows the PVP board with a
 * five-hero group, codes 21 and 22 show the power board with strength or star count, and code 31
 * shows the union fight board. The background highlights the player's own row, matching on union
 * id for union ranks and on user id otherwise. Initialite caches fixed child paths that
 * OnDataChange depends on.
 */
using UnityEngine;

public class RankItemRender : UIBase
{
	/// <summary>
	/// This field holds the catalog code, such as 21, not the rank type from 1 to 4.
	/// </summary>
	private int rankType;

	private UISprite bg;

	private UISprite Top3Spt;

	private UILabel rankLabel;

	private Transform PVPBoard;

	private Transform PowerBoard;

	private Transform FightBoard;

	private UIHeroItem player0;

	private UIGroup heroGroup;

	private UIHeroItem player1;

	private UISprite powerIcon;

	private UILabel powerLabel;

	private UILabel descLabel;

	private UIHeroItem player2;

	private UILabel winNumLabel;

	private UILabel memberLabel;

	private UILabel leaderLabel;

	private UILabel Member;

	private UILabel Leader;

	private UITexture unionTexture;

	private UISprite unionClassImg;

	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.bg = ObjectUtil.Find<UISprite>("bg", transform);
		this.Top3Spt = ObjectUtil.Find<UISprite>("Top3", transform).GetComponent<UISprite>();
		this.rankLabel = ObjectUtil.Find<UILabel>("RankLabel", transform).GetComponent<UILabel>();
		this.PVPBoard = ObjectUtil.Find<Transform>("PVP", transform).GetComponent<Transform>();
		this.PowerBoard = ObjectUtil.Find<Transform>("Power", transform).GetComponent<Transform>();
		this.FightBoard = ObjectUtil.Find<Transform>("Fight", transform).GetComponent<Transform>();
		this.heroGroup = ObjectUtil.Find<UIGroup>("PVP/HeroGroup", transform).GetComponent<UIGroup>();
		this.player0 = ObjectUtil.Find<UIHeroItem>("PVP/Player", transform).GetComponent<UIHeroItem>();
		this.player1 = ObjectUtil.Find<UIHeroItem>("Power/HeroBundle", transform).GetComponent<UIHeroItem>();
		this.player2 = ObjectUtil.Find<UIHeroItem>("Fight/HeroBundle", transform).GetComponent<UIHeroItem>();
		this.powerIcon = ObjectUtil.Find<UISprite>("Power/PowerBg/Icon", transform).GetComponent<UISprite>();
		this.powerLabel = ObjectUtil.Find<UILabel>("Power/Value", transform).GetComponent<UILabel>();
		this.descLabel = ObjectUtil.Find<UILabel>("Power/DescLabel", transform).GetComponent<UILabel>();
		this.winNumLabel = ObjectUtil.Find<UILabel>("Fight/WinNumLabel", transform).GetComponent<UILabel>();
		this.memberLabel = ObjectUtil.Find<UILabel>("Fight/MemberLabel", transform).GetComponent<UILabel>();
		this.leaderLabel = ObjectUtil.Find<UILabel>("Fight/LeaderLabel", transform).GetComponent<UILabel>();
		this.unionTexture = ObjectUtil.Find<UITexture>("Fight/HeroBundle/HeroIcon/unionIcon", transform);
		this.unionClassImg = ObjectUtil.Find<UISprite>("Fight/HeroBundle/HeroIcon/classIcon", transform);
		this.Member = ObjectUtil.Find<UILabel>("Fight/Member", transform).GetComponent<UILabel>();
		this.Leader = ObjectUtil.Find<UILabel>("Fight/Leader", transform).GetComponent<UILabel>();
	}

	protected override void OnDataChange(object data)
	{
		RanksData ranksData = data as RanksData;
		this.rankType = LeaderboardUI.instance.currentCatlog;
		// Type 4 rows are unions, so the ownership check compares the row against the player's
		// union id.
		if (ranksData.type == 4)
		{
			if (ranksData.uid == Profile.Instance.user.unionId)
			{
				this.bg.spriteName = "bankuai18";
			}
			else
			{
				this.bg.spriteName = "bankuai1";
			}
		}
		else if (ranksData.uid == Profile.Instance.user.id)
		{
			this.bg.spriteName = "bankuai18";
		}
		else
		{
			this.bg.spriteName = "bankuai1";
		}
		// Ranks 1 to 3 use a sprite named from the rank, such as "1rankfont"; later ranks show the
		// number as text.
		if (ranksData.rid > 3)
		{
			this.rankLabel.gameObject.SetActive(true);
			this.Top3Spt.gameObject.SetActive(false);
			this.rankLabel.text = ranksData.rid + string.Empty;
		}
		else
		{
			this.rankLabel.gameObject.SetActive(false);
			this.Top3Spt.gameObject.SetActive(true);
			this.Top3Spt.spriteName = ranksData.rid + "rankfont";
		}
		// Codes without a branch below change no board's visibility.
		switch (this.rankType)
		{
		case 11:
			this.PVPBoard.gameObject.SetActive(true);
			this.PowerBoard.gameObject.SetActive(false);
			this.FightBoard.gameObject.SetActive(false);
			this.player0.SetData(ranksData);
			// getHeros is called on the row before its HeroFive list is passed to the hero group.
			ranksData.getHeros();
			this.heroGroup.setData(ranksData.HeroFive);
			break;
		default:
			if (this.rankType != 21 && this.rankType != 22)
			{
				if (this.rankType == 31)
				{
					this.PVPBoard.gameObject.SetActive(false);
					this.PowerBoard.gameObject.SetActive(false);
					this.FightBoard.gameObject.SetActive(true);
					this.player2.SetData(ranksData);
					this.winNumLabel.text = string.Format(Localization.Get("leaderboardWin"), ranksData.win);
					this.Member.text = Localization.Get("uniontitle4") + ":";
					this.Leader.text = Localization.Get("uniontitle1") + ":";
					this.leaderLabel.text = ranksData.hname;
					this.memberLabel.text = string.Empty + ranksData.member;
					// An empty union icon name falls back to "skill_2", the same as in the self
					// panel.
					string iconName = (!(ranksData.icon != string.Empty)) ? "skill_2" : ranksData.icon;
					this.unionTexture.mainTexture = Util.GetIconTexture(iconName, false);
					// The frame sprite name is "fangpinzhi" plus the value getUnionBox returns for
					// the union level.
					this.unionClassImg.spriteName = "fangpinzhi" + UnionData.getUnionBox(ranksData.level);
				}
			}
			else
			{
				this.PVPBoard.gameObject.SetActive(false);
				this.PowerBoard.gameObject.SetActive(true);
				this.FightBoard.gameObject.SetActive(false);
				this.player1.SetData(ranksData);
				// The description key depends on the code: "leaderboardDesc21" or
				// "leaderboardDesc22".
				this.descLabel.text = Localization.Get("leaderboardDesc" + this.rankType);
				if (this.rankType == 21)
				{
					this.powerLabel.text = string.Empty + ranksData.strength;
					this.powerIcon.spriteName = "anniu-zhandou";
				}
				else if (this.rankType == 22)
				{
					this.powerLabel.text = string.Empty + ranksData.star;
					this.powerIcon.spriteName = "xingxing";
				}
			}
			break;
		}
	}
}
