/*
 * Draws one equipment slot of a hero from an EquipPositonData, and opens the synthesis popup on
 * click. The same script also serves a compact layout that has no nullTxt and may have no
 * itemstar; both are checked before use. Depending on the mode and ownership, the slot shows the
 * icon, a star level, a green or yellow plus, and a status text. Clicks are ignored in see-hero
 * mode, and also while the detail popup's forward object is on the UI layer.
 */
using UnityEngine;

public class HeroInfoequipRender : UITemplate
{
	public UISprite yellowAdd;

	public UISprite greenAdd;

	private UIEventListener btnBuyListener;

	public UIItemIcon equipIcon;

	private UILabel nullTxt;

	private bool grayshow;

	/// <summary>
	/// Slot data from the last OnDataChange, read by the click handler.
	/// </summary>
	private EquipPositonData info;

	public UIHeroStar itemstar;

	protected override void Initialite()
	{
		base.Initialite();
		Transform transform = base.transform;
		this.yellowAdd = ObjectUtil.Find<UISprite>("yellowAdd", transform).GetComponent<UISprite>();
		this.equipIcon = ObjectUtil.Find<UIItemIcon>("equipIcon", transform).GetComponent<UIItemIcon>();
		this.greenAdd = ObjectUtil.Find<UISprite>("greenAdd", transform).GetComponent<UISprite>();
		this.itemstar = ObjectUtil.Find<UIHeroStar>("itemstar", transform);
		this.nullTxt = ObjectUtil.Find<UILabel>("nullTxt", transform);
		this.btnBuyListener = UIEventListener.Get(base.gameObject);
		this.btnBuyListener.onClick = new UIEventListener.VoidDelegate(this.ButtonClickHandler);
	}

	protected override void ButtonClickHandler(GameObject go)
	{
		base.ButtonClickHandler(go);
		if (HeroInfoDescPopup.seeHeroMode)
		{
			return;
		}
		if (HeroInfoDescPopup.instance != null && HeroInfoDescPopup.instance.forward.gameObject.layer == LayerMask.NameToLayer("UI"))
		{
			return;
		}
		if (this.info.equipinfo != null)
		{
			EquipSynthesisPopup.equipId = this.info.equipinfo.id;
			EquipSynthesisPopup.info = this.info;
			UIManager.Open<EquipSynthesisPopup>();
		}
	}

	protected override void OnDataChange(object pro)
	{
		// Hides every overlay first, so a reused cell starts clean and each branch turns on only
		// what applies.
		bool flag = false;
		this.yellowAdd.gameObject.SetActive(flag);
		this.greenAdd.gameObject.SetActive(flag);
		this.equipIcon.gameObject.SetActive(flag);
		if (this.itemstar)
		{
			this.itemstar.gameObject.SetActive(flag);
		}
		if (pro is EquipPositonData)
		{
			// isCompact marks the compact variant without nullTxt; there the icon of an unequipped
			// slot stays hidden.
			bool isCompact = this.nullTxt == null;
			this.info = (pro as EquipPositonData);
			EquipInfoData equipinfo = this.info.equipinfo;
			this.equipIcon.SetIcon(equipinfo);
			bool showGray = true;
			// In see-hero mode, the icon shows gray with no markers or stars.
			if (HeroInfoDescPopup.seeHeroMode)
			{
				if (this.nullTxt)
				{
					this.nullTxt.gameObject.SetActive(false);
				}
				this.equipIcon.gameObject.SetActive(true);
				showGray = true;
			}
			else
			{
				UserEquipData userEquip = this.info.getUserEquip();
				// An equipped slot shows a colored icon plus star pips for the equipment level.
				if (userEquip != null)
				{
					this.equipIcon.gameObject.SetActive(true);
					if (this.itemstar)
					{
						this.itemstar.Set(userEquip.level, userEquip.level);
						this.itemstar.gameObject.SetActive(true);
					}
					showGray = false;
					if (this.nullTxt)
					{
						this.nullTxt.gameObject.SetActive(false);
					}
				}
				else
				{
					// A slot with no equipment info returns early, keeping its icon hidden and
					// skipping the gray update.
					if (this.info.equipinfo == null)
					{
						if (this.nullTxt)
						{
							this.nullTxt.text = Localization.Get("heroequipnull2");
						}
						return;
					}
					this.equipIcon.gameObject.SetActive(!isCompact);
					showGray = true;
					bool canSynthesize = this.info.equipinfo.checkCanSyn(1);
					bool levelEnough = this.info.hero.level >= equipinfo.level;
					bool inStorage = Profile.Instance.getStoreDataById(this.info.equipinfo.id) != null;
					// If the item is in storage, the plus is green when the hero meets its level
					// and yellow otherwise. If not, the plus is green only when the item can be
					// synthesized, and never yellow. Example: a level 20 hero and a level 25 item
					// in storage give yellow and the "heroequipnull4" text.
					if (inStorage)
					{
						this.greenAdd.gameObject.SetActive(levelEnough);
						this.yellowAdd.gameObject.SetActive(!this.greenAdd.gameObject.activeSelf);
					}
					else
					{
						this.greenAdd.gameObject.SetActive(canSynthesize);
						this.yellowAdd.gameObject.SetActive(false);
					}
					if (this.nullTxt)
					{
						if (inStorage)
						{
							this.nullTxt.text = Localization.Get(levelEnough ? "heroequipnull" : "heroequipnull4");
						}
						else
						{
							this.nullTxt.text = Localization.Get(canSynthesize ? "heroequipnull3" : "heroequipnull2");
						}
						this.nullTxt.gameObject.SetActive(true);
					}
				}
			}
			// The icon's gray state is changed only when it differs from the last one applied.
			if (this.grayshow != showGray)
			{
				this.grayshow = showGray;
				Function.SetGray(this.equipIcon.gameObject, this.grayshow);
			}
		}
	}
}
