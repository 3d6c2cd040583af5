/*
 * Renders one row of the campaign sweep result list. Initialite looks up the child widgets by path
 * and stacks the row's inner award panel above the list of the open CampaignAwardUI. OnDataChange
 * picks a layout from the row's index, either a numbered reward row, a "complete" banner or a
 * summary row, and fills it. refreshList mirrors the row's items into a grid of pooled
 * CampaignAwardItemRender children. Terminate empties that pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class CampaignAwardRender : UITemplate {

    private UILabel complete;
    private Transform resSpt;
    UIPanel awardlist;
    private UIGrid grid;
    private UILabel goldTxt;
    private UILabel expTxt;
    private UISprite expSpt;
    private UISprite goldSpt;

    CampaignRewardItem item;
    List<CampaignAwardItemRender> durtyChildren = new List<CampaignAwardItemRender> ();

    private UILabel title1;

    /// <summary>
    /// Must run after CampaignAwardUI.Initialite, because it reads CampaignAwardUI.instance.
    /// </summary>
    protected override void Initialite () {
        base.Initialite ();
        Transform contentTrans = this.transform;

        complete = ObjectUtil.Find<UILabel> ("complete", contentTrans).GetComponent<UILabel> ();

        resSpt = ObjectUtil.Find<Transform> ("resSpt", contentTrans).GetComponent<Transform> ();
        awardlist = ObjectUtil.Find<UIPanel> ("resSpt/awardlist", contentTrans).GetComponent<UIPanel> ();
        grid = ObjectUtil.Find<UIGrid> ("resSpt/awardlist/grid", contentTrans).GetComponent<UIGrid> ();
        title1 = ObjectUtil.Find<UILabel> ("resSpt/title1", contentTrans).GetComponent<UILabel> ();
        goldTxt = ObjectUtil.Find<UILabel> ("resSpt/goldTxt", contentTrans).GetComponent<UILabel> ();
        expTxt = ObjectUtil.Find<UILabel> ("resSpt/expTxt", contentTrans).GetComponent<UILabel> ();
        expSpt = ObjectUtil.Find<UISprite> ("resSpt/expSpt", contentTrans).GetComponent<UISprite> ();
        goldSpt = ObjectUtil.Find<UISprite> ("resSpt/goldSpt", contentTrans).GetComponent<UISprite> ();

        complete.text = Localization.Get ("campaignRewardTitle2");

        // Puts the nested award panel two depth steps above the outer list's panel so that the
        // award icons draw over the row.
        awardlist.GetComponent<UIPanel> ().depth = CampaignAwardUI.instance.list.GetComponent<UIPanel> ().depth + 2;
    }
    /// <summary>
    /// Matches the pooled children to item.items by position. Existing children are reused, missing
    /// ones are created from the prefab, and any extras are destroyed. Example: with 5 pooled
    /// children and 3 items, children 0 to 2 get new data, children 3 and 4 are destroyed, and the
    /// pool is cut to 3. An empty item list destroys every child.
    /// </summary>
    void refreshList () {

        CampaignAwardItemRender child;
        for (int i = 0; i < item.items.Count; i++) {
            ItemData itemData = item.items [i];
            if (i >= durtyChildren.Count) {
                child = Util.CreateInstance<CampaignAwardItemRender> ("UI/UIPrefabs/Cell/CampaignAwardItemRender");
                child.gameObject.SetActive (true);

                Util.AddChild (grid.transform, child.transform);
                durtyChildren.Add (child);
            } else {
                child = durtyChildren [i];
            }
            child.name = "cmp" + i;
            child.data = itemData;
        }
        child = null;
        // GetRange keeps the pool in step with the children that are still alive, so later calls
        // never index a destroyed object.
        if (durtyChildren.Count > item.items.Count) {
            for (int i = item.items.Count; i < durtyChildren.Count; i++) {
                Destroy (durtyChildren [i].gameObject);
            }
            durtyChildren = durtyChildren.GetRange (0, item.items.Count);

        }

        // Asks the grid to lay its children out again, since they may have been added, removed or
        // re-filled.
        grid.repositionNow = true;
    }
    protected override void OnDataChange (object data) {
        base.OnDataChange (data);
        // Hidden first so that only the index-11 branch shows the banner.
        complete.gameObject.SetActive (false);
        item = data as CampaignRewardItem;
        // Indexes 0 to 10 are numbered rounds: title1 shows index + 1, so index 0 reads as round
        // 1. Gold and team experience are shown along with the item grid.
        if (item.index < 11) {
            goldSpt.gameObject.SetActive (true);
            expSpt.gameObject.SetActive (true);
            resSpt.gameObject.SetActive (true);
            goldTxt.text = ": +"+item.goldnum;
            expTxt.text = ": "+Localization.Get ("itemtype104")+"+" + item.teamexp;
            title1.text = string.Format (Localization.Get ("campaignRewardTitle1"), item.index + 1);
            refreshList ();
        } else if (item.index == 11) {
            resSpt.gameObject.SetActive (false);            
            complete.gameObject.SetActive(true);
        } else if (item.index == 12) {
            resSpt.gameObject.SetActive (true);
            goldSpt.gameObject.SetActive (false);
            expSpt.gameObject.SetActive (false);
            goldTxt.text = string.Empty;
            expTxt.text = string.Empty;
            title1.text = Localization.Get ("campaignRewardTitle");


            refreshList ();
        }
    }
    /// <summary>
    /// Destroys the grid's children and clears the pool, so the next refreshList builds every child
    /// again.
    /// </summary>
    protected override void Terminate () {
        if (grid != null) {
            Util.RemoveAllChild (grid.transform);
        }

        if (durtyChildren != null) {
            durtyChildren.Clear ();
        }

        base.Terminate ();
    }
}
