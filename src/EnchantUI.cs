/*
 * Runs the enchant screen: the player picks a hero, then one of its equip slots, adds store items
 * to that slot's enchant bar, pays and sends the enchant request. refresh rebuilds the hero, slot
 * and item views. TabClickHandler loads the clicked slot's equip and calls refreshDetail and
 * refreshSlider. The bar's total, eValue, is the equip's stored value plus the value of the items
 * in enchantList. GetEnchantLevel walks that total against the enchantInfoList thresholds and
 * leaves the consumed amount in hiddenEnchantValue, which UpdateSlider uses. refreshSlider must
 * call GenerateEnchantInfoList before UpdateSlider, because UpdateSlider indexes that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnchantUI : BaseEnchantUI, IPushPanel
{
    private const int PRICE_ENCHANT = 180;

    public UserHeroData currentHero;
    /// <summary>
    /// Points at the open panel between Initialite and Terminate; null otherwise.
    /// </summary>
    public static EnchantUI instance;
    /// <summary>
    /// Slot whose equip TabClickHandler loads; Enchant also uses its 1-based postion to find the
    /// slot's render.
    /// </summary>
    public EquipPositonData heroEquip;
    /// <summary>
    /// Sum of the threshold values that the last GetEnchantLevel call consumed; UpdateSlider
    /// subtracts it so the bar shows only progress within the next level.
    /// </summary>
    public int hiddenEnchantValue;

    /// <summary>
    /// Enchant thresholds for the current equip's quality, sorted by value ascending; rebuilt by
    /// GenerateEnchantInfoList.
    /// </summary>
    public List<EquipEnchantInfoData> enchantInfoList = new List<EquipEnchantInfoData>();
    /// <summary>
    /// Items chosen as material, each with the count to spend in num; cleared by refreshList and
    /// refreshLevel.
    /// </summary>
    public List<UserStoreData> enchantList = new List<UserStoreData>();

    /// <summary>
    /// Total enchant value the bar shows: the equip's stored value plus the value of the items in
    /// enchantList.
    /// </summary>
    public int eValue;

    /// <summary>
    /// Previous eValue, kept by refreshSlider as the start of the bar tween.
    /// </summary>
    public int currentValue;

    private int _currentSelectIndex;

    /// <summary>
    /// Set by UpdateSlider when the bar reaches the last level; FlyEffect then skips, and an
    /// enchant click shows a warning tip.
    /// </summary>
    public bool isFull;
    /// <summary>
    /// True when refreshEquips finds every equipped slot already at its quality's top level;
    /// TabClickHandler then shows that tip last.
    /// </summary>
    public bool isOK;
    public UserEquipData currentEquip;
    public int currentSelectIndex
    {
        get
        {
            return _currentSelectIndex;
        }
        set
        {
            _currentSelectIndex = value;
        }
    }

    protected override void Initialite()
    {
        base.Initialite();
        instance = this;
        // Clearing the hero before refresh opens the screen in the choose-hero state, with slots,
        // detail and bar hidden.
        currentHero = null;
        this.refresh();
        this.sliderEnchant.value = 0f;
        // Terminate removes this handler with an equal delegate.
        this.equipGroup.onContentClick += new UIGroup.OnContentClick(this.TabClickHandler);
        this.setFont();
        this.equipDesc.gameObject.SetActive(false);

        this.deltaNumber.alpha = 0;
        list.CellRenderName = "EnchantIconRender";

        StartCoroutine(PlayNewbie());
    }

    IEnumerator PlayNewbie()
    {
        yield return new WaitForSeconds(0.5f);
        Profile.Instance.PlayNewbieGuide(3601);
    }

    protected override void Terminate()
    {
        this.equipGroup.onContentClick -= new UIGroup.OnContentClick(this.TabClickHandler);
        base.Terminate();
        instance = null;
    }

    private void setFont()
    {
        this.btnChooseHero.text = Localization.Get("enchantChooseHero");
        this.tipsLabel.text = Localization.Get("enchanttips01");
        this.btnEnchant.text = Localization.Get("enchant");
        this.enchanted.text = string.Empty;
        this.descLabel.text = string.Empty;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go.gameObject == this.btnChooseHero.gameObject)
        {
            UIManager.Open<EnchantHeroPop>();
        }
        else if (go.gameObject == this.ruleBN.gameObject)
        {
            UIManager.Open<RulePopup>().setText(Localization.Get("enchantRuleTitle"), Localization.Get("enchantRuleDesc"));
        }
        else if (go == this.closeBN.gameObject)
        {
            UIManager.Close(this);
        }
        else if (go.gameObject == this.btnEnchant.gameObject)
        {
            if (currentHero == null)
            {
                this.tipsLabel.text = Localization.Get("enchanttips01");
                return;
            }
            if (currentEquip == null)
            {
                this.tipsLabel.text = Localization.Get("enchanttips02");
                return;
            }
            // Equips of quality 1 or lower cannot be enchanted; TabClickHandler makes the same
            // check to hide the detail.
            if (currentEquip.GetInfo().GetQuality() <= 1)
            {
                tipsLabel.text = Localization.Get("enchanttips06");
                return;
            }
            if (isFull)
            {
                this.tipsLabel.text = Localization.Get("enchanttips04");
            }
            // refreshSlider writes price.text as the chosen value times 180, so 0 means no
            // material was chosen; CheckPrice must also pass before the request starts.
            if (int.Parse(price.text) > 0 && Profile.Instance.CheckPrice(102, 0, int.Parse(price.text), true))
            {
                this.StartCoroutine(this.Enchant());
            }
        }
    }

    private IEnumerator Enchant()
    {
        DelayPlaySound.playSoundNow(12);

        // Builds the payload as id,num pairs joined by ';' from items with a positive count; e.g.
        // ids 5 and 8 with counts 2 and 1 give "5,2;8,1" once the trailing ';' is cut.
        string str = string.Empty;
        for (int i = 0; i < enchantList.Count; i++)
        {
            if (enchantList[i].num > 0)
            {
                str += enchantList[i].id + "," + enchantList[i].num + ";";
            }
        }
        if (str.Length > 0)
        {
            str = str.Substring(0, str.Length - 1);
            // Waits for the request coroutine to finish before the effects play.
            yield return StartCoroutine(new RpcHeroupequip(currentHero, heroEquip, str).execute());

            // postion is 1-based, hence the -1 when indexing the slot renders.
            EnchantEquipRender pp = equipGroup.items[heroEquip.postion - 1].GetComponent<EnchantEquipRender>();
            ParticlesControl effect = Function.showParticle("UI_fumo_shang", pp.equipIcon.iconSprite.gameObject, 2, "UI");
            effect.Play(1f, true);

            ParticlesControl effect2 = Function.showParticle("UI_fumo_xia", pp.equipIcon.iconSprite.gameObject, -1, "UI");
            effect2.Play(1f, true);
        }
        else
        {
            // No item chosen: only a tip is shown and nothing is sent.
            this.tipsLabel.text = Localization.Get("enchanttips03");
            yield return null;
        }
    }

    public void refresh()
    {
        this.isOK = false;
        this.currentEquip = null;
        this.refreshHero();
        // Result code from refreshEquips: 0 no hero, 1 nothing equipped, 2 an equip below top
        // level, 3 all equips at top level.
        int num = this.refreshEquips();
        if (num == 3)
        {
            this.tipsLabel.text = Localization.Get("enchanttips07");
            this.isOK = true;
        }
        this.refreshList();
    }

    public void refreshList()
    {
        // Removes zero-count entries from the shared profile store itself, not just from this
        // view.
        Profile.Instance.userStore.RemoveAll(delegate(UserStoreData a)
        {
            return (a.num == 0);
        });
        this.enchantList.Clear();
        // Enchant items come first, then items of sub types 1, 2, 6 and 7; CompareFunc sorts each
        // group.
        List<UserStoreData> list = new List<UserStoreData>();
        list.AddRange(Profile.Instance.userStore.FindAll(delegate(UserStoreData item)
        {
            return item.isEnchantItem();
        }));
        list.Sort(new Comparison<UserStoreData>(CompareFunc));
        List<UserStoreData> equipItems = Profile.Instance.userStore.FindAll(delegate(UserStoreData item)
        {
            return item.GetSubType() == 1 || item.GetSubType() == 2 || item.GetSubType() == 6 || item.GetSubType() == 7;
        });
        equipItems.Sort(new Comparison<UserStoreData>(CompareFunc));
        list.AddRange(equipItems);
        this.list.setData(list, true);
    }

    /// <summary>
    /// Orders ascending by item type, then quality, then level, then id; returns 0 only when all
    /// four match.
    /// </summary>
    public static int CompareFunc(UserStoreData a, UserStoreData b)
    {
        if (a.getItemInfo().type > b.getItemInfo().type)
        {
            return 1;
        }
        if (a.getItemInfo().type < b.getItemInfo().type)
        {
            return -1;
        }
        if (a.GetQuality() > b.GetQuality())
        {
            return 1;
        }
        if (a.GetQuality() < b.GetQuality())
        {
            return -1;
        }
        if (a.GetLevel() > b.GetLevel())
        {
            return 1;
        }
        if (a.GetLevel() < b.GetLevel())
        {
            return -1;
        }
        if (a.id > b.id)
        {
            return 1;
        }
        if (a.id < b.id)
        {
            return -1;
        }
        return 0;
    }

    public void refreshHero()
    {
        this.equipDesc.gameObject.SetActive(false);
        this.list.gameObject.SetActive(false);
        this.sliderGroup.gameObject.SetActive(false);
        if (this.currentHero != null)
        {
            this.heroIcon.setData(this.currentHero);
            this.heroIcon.gameObject.SetActive(true);
            this.equipGroup.gameObject.SetActive(true);
        }
        else
        {
            this.heroIcon.gameObject.SetActive(false);
            this.equipGroup.gameObject.SetActive(false);
        }
        if (this.currentHero != null)
        {
            this.labelHeroName.text = StaticData.Instance.heroDictionary[this.currentHero.id].name;
            this.btnChooseHero.text = Localization.Get("enchantSwitchHero");
            return;
        }
        this.labelHeroName.text = string.Empty;
        this.btnChooseHero.text = Localization.Get("enchantChooseHero");
    }

    /// <summary>
    /// Classifies the hero's slots and loads them into equipGroup. Slots of quality 0 are skipped,
    /// and a quality slot with no equip counts as empty. An equip whose level differs from GetLevel
    /// for its quality returns 2 at once. If the empty count equals the slot count, which also
    /// holds with no slots, the result is 1; otherwise 0 becomes 3. E.g. six slots, two empty and
    /// four at top level, give 3. With no hero the result is 0.
    /// </summary>
    public int refreshEquips()
    {
        int num = 0;
        if (currentHero != null)
        {
            List<EquipPositonData> info = currentHero.GetEquipsinfo();
            if (info.Count == 0)
            {
                num = 1;
            }
            int emptySlotCount = 0;
            foreach (EquipPositonData current in info)
            {
                if (current.equipinfo.GetQuality() > 0)
                {
                    UserEquipData userEquip = current.getUserEquip();
                    if (userEquip == null)
                    {
                        emptySlotCount++;
                    }
                    else
                    {
                        int level = this.GetLevel(current.equipinfo.GetQuality());
                        if (userEquip.level != level)
                        {
                            num = 2;
                            break;
                        }
                    }
                }
            }
            if (emptySlotCount == info.Count)
            {
                num = 1;
            }
            if (num == 0)
            {
                num = 3;
            }
            this.equipGroup.setData(info);
        }
        if (num == 1)
        {
            this.tipsLabel.text = Localization.Get("enchanttips09");
        }
        return num;
    }

    /// <summary>
    /// Applies a finished enchant. GetEnchantLevel gives the new level, and the threshold of each
    /// level passed is taken out of eValue; the rest becomes the equip's stored value. E.g. eValue
    /// 250 from level 0, with thresholds 100 (level 1), 120 (level 2) and 200 (level 3), gives
    /// level 2 and value 30.
    /// </summary>
    public void refreshLevel()
    {
        int level = currentEquip.level;
        int num = this.GetEnchantLevel(this.eValue);
        // The chosen items were spent, so the selection is emptied.
        this.enchantList.Clear();
        if (level != num)
        {
            for (int i = 0; i < this.enchantInfoList.Count; i++)
            {
                if (this.enchantInfoList[i].level > level && this.enchantInfoList[i].level <= num)
                {
                    this.eValue -= this.enchantInfoList[i].value;
                }
            }
        }
        this.currentEquip.level = num;
        this.currentEquip.value = this.eValue;
        this.refreshList();
    }

    /// <summary>
    /// Handles a slot click. It rebuilds the item list, which also clears the selection, and shows
    /// the detail and bar only for an equip above quality 1.
    /// </summary>
    public void TabClickHandler(UIGroup content, GameObject gameObj)
    {
        base.ButtonClickHandler(gameObj);
        this.refreshList();
        content.refresh();
        if (this.currentSelectIndex != content.selectIndex)
        {
        }
        this.currentSelectIndex = content.selectIndex;
        if (this.heroEquip != null)
        {
            this.currentEquip = this.heroEquip.getUserEquip();
        }
        else
        {
            this.currentEquip = null;
        }
        if (this.currentEquip != null)
        {
            if (this.currentEquip.GetInfo().GetQuality() > 1)
            {
                this.equipDesc.gameObject.SetActive(true);
                this.list.gameObject.SetActive(true);
                this.sliderGroup.gameObject.SetActive(true);
                this.refreshDetail();
                this.refreshSlider();
                this.tipsLabel.text = Localization.Get("enchanttips03");
            }
            else
            {
                this.equipDesc.gameObject.SetActive(false);
                this.list.gameObject.SetActive(false);
                this.sliderGroup.gameObject.SetActive(false);
                this.tipsLabel.text = Localization.Get("enchanttips06");
            }
        }
        else
        {
            this.tipsLabel.text = Localization.Get("enchanttips02");
            this.equipDesc.gameObject.SetActive(false);
            this.list.gameObject.SetActive(false);
            this.sliderGroup.gameObject.SetActive(false);
        }
        // Runs last, so the all-at-top-level tip replaces any tip set above.
        if (this.isOK)
        {
            this.tipsLabel.text = Localization.Get("enchanttips08");
        }
    }

    public void refreshDetail()
    {
        if (this.currentEquip != null)
        {
            this.equipName.text = this.currentEquip.GetInfo().GetName();
            this.descLabel.text = this.currentEquip.getAllAttrName();
            if (this.currentEquip.level > 0)
            {
                this.enchanted.text = string.Format(Localization.Get("enchantDone") + Localization.Get("enchatLevel"), this.currentEquip.level);
                return;
            }
            this.enchanted.text = Localization.Get("enchantUndone");
            return;
        }
        else
        {
            this.equipName.text = string.Empty;
            this.descLabel.text = string.Empty;
        }
    }

    /// <summary>
    /// Sums value times count over the chosen items; e.g. two items worth 10 with counts 3 and 1
    /// give 40 and a price of 7200. It adds the equip's stored value to get the new eValue and
    /// animates the bar from the old one.
    /// </summary>
    public void refreshSlider()
    {
        int num = 0;
        this.currentValue = this.eValue;
        this.eValue = 0;
        for (int i = 0; i < this.enchantList.Count; i++)
        {
            num += this.enchantList[i].GetEnchantValue() * this.enchantList[i].num;
        }
        this.price.text = string.Empty + (num * 180);
        this.eValue = this.currentEquip.value + num;
        // Must run before UpdateSlider, which indexes enchantInfoList.
        this.GenerateEnchantInfoList(this.currentEquip.GetInfo().GetQuality());
        if (this.eValue != this.currentValue)
        {
            // iTween calls UpdateSlider by name with each value from the old total to the new over
            // 0.4 s.
            iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
            {
                "from",
                this.currentValue,
                "to",
                this.eValue,
                "time",
                0.4f,
                "onupdate",
                "UpdateSlider"
            }));
            return;
        }
        // Unchanged total: draws once without a tween.
        this.UpdateSlider((float)this.eValue);
    }

    /// <summary>
    /// Draws the bar for total f. The next level is one above the reached level, unless the reached
    /// level is the last entry's level, which sets isFull. The bar shows progress past the consumed
    /// thresholds; e.g. f 150, with 100 consumed for level 1 and level 2 needing 120, shows 50/120.
    /// Entry nextLevel - 1 is read as the threshold for nextLevel.
    /// </summary>
    private void UpdateSlider(float f)
    {
        int num = (int)f;
        int currentLevel = 0;
        int nextLevel = 0;
        currentLevel = this.GetEnchantLevel(num);
        nextLevel = (currentLevel != this.enchantInfoList[this.enchantInfoList.Count - 1].level) ? (currentLevel + 1) : currentLevel;
        this.levelNow.text = ((currentLevel >= 1) ? string.Format(Localization.Get("enchatLevel"), currentLevel) : string.Empty);
        this.levelNext.text = string.Format(Localization.Get("enchatLevel"), nextLevel);
        this.isFull = (currentLevel == nextLevel);
        if (this.isFull)
        {
            // When full, the ratio is a value over itself, so the bar and label show the last
            // threshold as complete.
            Util.SetSliderBar(this.sliderEnchant, (float)this.enchantInfoList[nextLevel - 1].value / (float)this.enchantInfoList[nextLevel - 1].value);
            this.sliderEnchant.value = 1f;
            this.labelState.text = string.Concat(new object[]
            {
                this.enchantInfoList[nextLevel - 1].value,
                "/",
                this.enchantInfoList[nextLevel - 1].value
            });
            return;
        }
        Util.SetSliderBar(this.sliderEnchant, (float)(num - this.hiddenEnchantValue) / (float)this.enchantInfoList[nextLevel - 1].value);
        this.labelState.text = string.Concat(new object[]
        {
            num - this.hiddenEnchantValue,
            "/",
            this.enchantInfoList[nextLevel - 1].value
        });
    }

    /// <summary>
    /// Keeps only the thresholds for the given quality and sorts them by value ascending;
    /// GetEnchantLevel consumes them in that order.
    /// </summary>
    public void GenerateEnchantInfoList(int quality)
    {
        List<EquipEnchantInfoData> list = new List<EquipEnchantInfoData>();
        foreach (EquipEnchantInfoData current in StaticData.Instance.equipEnchantDictionary.Values)
        {
            if (current.quality == quality)
            {
                list.Add(current);
            }
        }
        list.Sort((EquipEnchantInfoData x, EquipEnchantInfoData y) => Comparer.Default.Compare(x.value, y.value));
        this.enchantInfoList = list;
    }

    /// <summary>
    /// Walks the sorted thresholds above the equip's level, consumes each one that v still covers
    /// and takes its level. It resets hiddenEnchantValue and refills it with the consumed sum. E.g.
    /// level 0, v 250 and thresholds 100, 120, 200 give level 2 and 220 hidden. With no equip it
    /// returns 0 and leaves hiddenEnchantValue as it was.
    /// </summary>
    public int GetEnchantLevel(int v)
    {
        if (this.currentEquip == null)
        {
            return 0;
        }
        int num = this.currentEquip.level;
        this.hiddenEnchantValue = 0;
        for (int i = 0; i < this.enchantInfoList.Count; i++)
        {
            if (this.currentEquip.level < this.enchantInfoList[i].level && v >= this.enchantInfoList[i].value)
            {
                num = this.enchantInfoList[i].level;
                this.hiddenEnchantValue += this.enchantInfoList[i].value;
                v -= this.enchantInfoList[i].value;
            }
        }
        return num;
    }

    /// <summary>
    /// Highest level listed for quality q, or 0 if the quality has no entries; refreshEquips uses
    /// it as the top level.
    /// </summary>
    public int GetLevel(int q)
    {
        int num = 0;
        foreach (EquipEnchantInfoData current in StaticData.Instance.equipEnchantDictionary.Values)
        {
            if (q == current.quality)
            {
                num = ((num >= current.level) ? num : current.level);
            }
        }
        return num;
    }

    /// <summary>
    /// Flies the item's icon to the bar over 0.3 s and calls OnFlyEnd with the item; skipped once
    /// the bar is full.
    /// </summary>
    public void FlyEffect(GameObject go, UserStoreData usd)
    {
        if (this.isFull)
        {
            return;
        }
        Vector3 one = Vector3.one;
        float time = 0.3f;
        FlyUtils.FlyIconFinishDelegate fie = new FlyUtils.FlyIconFinishDelegate(this.OnFlyEnd);
        CoroutineUtil.Instance.StartCoroutine(FlyUtils.PlayFlyIcon(go, this.sliderEnchant.gameObject, this.depth, one, time, fie, usd));
    }

    /// <summary>
    /// Shows the item's value as +n and fades it with a 0.5 s tween from 1 to 0.
    /// </summary>
    public void OnFlyEnd(object data)
    {
        UserStoreData userStoreData = data as UserStoreData;
        this.deltaNumber.alpha = 1f;
        this.deltaNumber.text = "+" + userStoreData.GetEnchantValue();
        iTween.ValueTo(base.gameObject, iTween.Hash(new object[]
		{
			"from",
			1,
			"to",
			0,
			"time",
			0.5f,
			"onupdate",
			"OnUpdateTween"
		}));
    }

    public void OnUpdateTween(float v)
    {
        // Doubles the tween value, so the alpha runs from 2 down to 0 and passes 1 halfway
        // through.
        this.deltaNumber.alpha = v * 2f;
    }

    public void PlayEffect()
    {
    }
}
