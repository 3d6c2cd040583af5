/*
 * Represents one challenge marker with an icon, stars, a selection arrow and an optional soul-drop
 * popup. SetData runs refresh, which compares the challenge id with the panel's maxShowId to set
 * the locked or gray state, fog and stars, and then fits a trigger collider to the icon. Clicks
 * open CampaignDetailUI only while the marker is enabled. The "campaign_soul_enable" event shows
 * the drop popup again, but only on markers of the current page.
 */
using UnityEngine;
using System;

public class CampaignRenderItem : UIZoomButton
{
    Transform model1;
    UISprite icon;
    UIHeroStar start;
    UISprite arrow;
    UserTollgateData userData;
    ChallengeInfoData challengeData;
    Bounds bound;
    BoxCollider boxCollider;
    UIItemIcon equipIcon;
    Transform itemShow;
    bool grayshow = false;
    bool soulIcon = false;
    /// <summary>
    /// False for locked markers; clicks are then ignored.
    /// </summary>
    bool localEnable = true;
    public bool showFog = true;

    protected override void Initialite()
    {
        base.Initialite();
        icon = ObjectUtil.Find<UISprite>("icon", transform).GetComponent<UISprite>();
        model1 = ObjectUtil.Find<Transform>("model1", transform).GetComponent<Transform>();
        start = ObjectUtil.Find<UIHeroStar>("starSkin", model1.transform).GetComponent<UIHeroStar>();
        arrow = ObjectUtil.Find<UISprite>("arrow", transform).GetComponent<UISprite>();

        itemShow = ObjectUtil.Find<Transform>("itemShow", transform);
        equipIcon = ObjectUtil.Find<UIItemIcon>("itemShow/equipIcon", transform);
        UIEventListener.Get(gameObject).onClick = ButtonClickHandler;
        itemShow.gameObject.SetActive(false);
        UIEventCenter.AddEventListener("campaign_soul_enable", soulEnable);
        soulIcon = true;
    }

    public void soulEnable(GameObject go)
    {
        soulIcon = true;
        showSoulIcon();
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (!localEnable)
            return;
        if (challengeData == null)
            return;
        UIManager.OpenWith<CampaignDetailUI, ChallengeInfoData>(challengeData);
    }

    public void SetData(ChallengeInfoData data)
    {
        challengeData = data;
        if (challengeData == null)
            return;
        refresh();
        createCollider();
    }

    public void showSoulIcon()
    {
        if (challengeData == null)
            return;
        // Only markers in the chapter of the current page (chapterId equal to curListIndex + 1)
        // show the popup.
        if (challengeData.chapterId != CampaignPanel.Instance.curListIndex + 1)
            return;
        if (itemShow == null)
            return;
        // Stops running tweens so that repeated events restart the animation instead of stacking
        // it.
        iTween.Stop(itemShow.gameObject);
        ItemData data = challengeData.GetSoulDropData();
        bool show = data != null;
        if (show)
        {
            itemShow.transform.localScale = Vector3.one;
            equipIcon.SetIcon(data);
            itemShow.gameObject.SetActive(true);
            iTween.ScaleFrom(itemShow.gameObject, iTween.Hash("delay", 0.1f, "scale", Vector3.one * 0, "time", 0.3f, "easeType", iTween.EaseType.easeOutElastic));
            // Runs for 2s with an empty update; its completion hides the popup and clears
            // soulIcon, so later refreshes don't show it again until the next event.
            iTween.ValueTo(itemShow.gameObject, iTween.Hash("from", 2, "to", 0, "time", 2f, "onupdate", "OnUpdateTween", "oncomplete", new Action(completeHandler)));
        }
        else
        {
            itemShow.gameObject.SetActive(false);
        }
    }

    void OnUpdateTween(float value)
    {
        
    }

    void completeHandler()
    {
        if (itemShow != null)
        {
            itemShow.gameObject.SetActive(false);
            soulIcon = false;
        }
    }

    void refresh()
    {
        gameObject.SetActive(true);
        bool iselite = challengeData.type == 3;
        model1.gameObject.SetActive(!iselite);
        icon.spriteName = challengeData.icon;
        icon.MakePixelPerfect();
        icon.transform.localScale = Vector3.one * 1.4f;
        int id = CampaignPanel.Instance.maxShowId;
        model1.gameObject.SetActive(false);
        // Ids past the frontier are locked and grayed.
        if (challengeData.id > id)
        {
            showFog = true;
            localEnable = false;
            if (!grayshow)
            {
                grayshow = true;
                Function.SetGray(icon.gameObject, grayshow);
            }
        }
        else
        {
            userData = challengeData.getInfo();
            if (userData != null)
            {
                showFog = false;
                model1.gameObject.SetActive(!iselite);
                start.Set(3, userData.score);
                // Elite challenges that have a record stay enabled only while unscored or when
                // they are the frontier; normal ones stay enabled.
                localEnable = !iselite || userData.score <= 0 || challengeData.id == id;
            }
            else
            {
                // Without a record, only the frontier challenge is playable and free of fog.
                localEnable = challengeData.id == id;
                showFog = !(challengeData.id == id);
            }
            bool g = !localEnable;
            // grayshow caches the gray state, so SetGray runs only when that state changes.
            if (grayshow != g)
            {
                grayshow = g;
                Function.SetGray(icon.gameObject, g);
            }
        }
        arrow.gameObject.SetActive(CampaignPanel.showId == challengeData.id);
        if (soulIcon)
            showSoulIcon();
        if (model1.gameObject.activeSelf)
        {
            start.resetPosition();
        }
    }

    void createCollider()
    {
        bound = NGUIMath.CalculateRelativeWidgetBounds(icon.transform, true);
        boxCollider = GetComponent<BoxCollider>();
        if (boxCollider == null)
        {
            gameObject.AddComponent<BoxCollider>();
            boxCollider = gameObject.GetComponent<BoxCollider>();
        }
        boxCollider.isTrigger = true;
        boxCollider.center = new Vector3(bound.center.x, bound.center.y, 0);
        // Each side is at least 60. Example: icon bounds of 45.3x80 give a 60x80 collider.
        boxCollider.size = new Vector3(Mathf.Max(60, Mathf.Ceil(bound.size.x)), Mathf.Max(60, Mathf.Ceil(bound.size.y)), 0);
    }

    protected override void Terminate()
    {
        // Removes the listener so the global event no longer calls a torn-down marker.
        UIEventCenter.RemoveEventListener("campaign_soul_enable", soulEnable);
        icon.atlas = null;
        icon = null;
        model1 = null;
        start = null;
        arrow = null;
        base.Terminate();
    }

}
