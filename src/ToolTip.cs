/*
 * Provides tooltips for items and for NPCs. ItemToolTip.Begin reuses the given tooltip or creates
 * one from the prefab, makes it the shared MInstance, fills it, and shows the item description
 * when v is true (empty text otherwise). refresh shows the price, owned-count and level rows only
 * for item type 1. NpcToolTip finds its widgets on each refresh and shows the name and level,
 * adding a red BOSS tag for type 2.
 */
using UnityEngine;


public class ItemToolTip : UITooltip, IForward
{
    UIItemIcon itemIcon;
    UILabel itemnameTxt;
    UILabel sellTxt;
    UILabel ownTxt;
    UILabel needTxt;
    UISprite gold;
    UILabel Label;

    public static ItemToolTip Begin(bool v, Transform pos, ItemToolTip target, ItemData info)
    {
        ItemToolTip tips = target;
        if (tips == null)
        {
            tips = Util.CreateInstance<ItemToolTip>("UI/ToolTipItem");
            Util.AddChild(pos, tips.transform);
            tips.gameObject.SetActive(true);
        }
        MInstance = tips;
        tips.refresh(info);
        Show(v ? info.GetDesc() : string.Empty);
        return tips;
    }

    void Awake()
    {
        // Runs the base UITooltip setup here and finds the widgets in Awake, so they exist before
        // Begin calls refresh on a newly created tooltip.
        base.Start();

        Label = ObjectUtil.Find<UILabel>("GameObject/Label", transform);
        // Makes this label the base tooltip's text target for the description.
        text = Label;
        appearSpeed = 25.0f;

        itemIcon = ObjectUtil.Find<UIItemIcon>("GameObject/ItemIcon", transform);
        itemnameTxt = ObjectUtil.Find<UILabel>("GameObject/itemnameTxt", transform);
        ownTxt = ObjectUtil.Find<UILabel>("GameObject/ownTxt", transform);
        sellTxt = ObjectUtil.Find<UILabel>("GameObject/sellTxt", transform);
        needTxt = ObjectUtil.Find<UILabel>("GameObject/needTxt", transform);
        gold = ObjectUtil.Find<UISprite>("GameObject/gold", transform);
    }

    public void refresh(ItemData item)
    {
        itemIcon.SetIcon(item);

        if (item.GetItemType() == 1)
        {
            setInfoShow(true);
            sellTxt.text = item.getEquip().price + string.Empty;
            ownTxt.text = string.Format(Localization.Get("packageOwnNumText"), item.getEquip().GetNumber());
            needTxt.text = string.Format(Localization.Get("equipsyslv2"), item.getEquip().level);
        }
        else if (item.GetItemType() == 200 || item.GetItemType() == 201)
        {
            setInfoShow(false);
        }
        else
        {
            setInfoShow(false);
        }

        itemnameTxt.text = item.getColorName();
    }

    void setInfoShow(bool show)
    {
        sellTxt.gameObject.SetActive(show);
        ownTxt.gameObject.SetActive(show);
        needTxt.gameObject.SetActive(show);
        gold.gameObject.SetActive(show);
    }
}

public class NpcToolTip : UITooltip
{
    UIHeroIcon heroIcon;
    UILabel npcnameTxt;

    public void refresh(ChallengeNpcInfoData npc)
    {
        heroIcon = ObjectUtil.Find<UIHeroIcon>("HeroIcon", transform);
        npcnameTxt = ObjectUtil.Find<UILabel>("npcnameTxt", transform);

        heroIcon.setData(npc);
        // The bracketed hex is an NGUI colour tag that turns the BOSS suffix red.
        string s = (npc.type == 2 ? "[FB3F3F]   BOSS" : string.Empty);
        npcnameTxt.text = npc.name + "\nLV." + npc.level + s;
    }
}
