/*
 * Modal window that plays back campaign sweep results. InitData keeps the award list to grant
 * later, keeps any event drops, and starts a coroutine that adds the result rows one at a time.
 * Once all rows are in, a popup shows the event drops if there are any. Terminate grants the kept
 * awards when the window closes. The static instance exists so that CampaignAwardRender rows can
 * read this window's list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CampaignAwardUI : BaseCampaignAwardUI, IInitData<CampaignsweepReturn>, IModal {

    public static CampaignAwardUI instance;
    public ItemToolTip itemToolTip;
    List<ItemData> listt;
    List<ItemData> atydrop;
    int n;
    bool dropShown;
    public void InitData (CampaignsweepReturn data) {
        // Kept until Terminate, where Award.getAward grants these items.
        this.listt = data.addawards;
        if (data.atydrop != null) {
            this.atydrop = Data.CreateList<ItemData> (data.atydrop);
        }
        StartCoroutine (setElem (data.items));
    }
    protected override void Initialite () {
        base.Initialite (HomeButtonType.NONE);
        instance = this;
        list.CellRenderName = "CampaignAwardRender";
        title.text = Localization.Get ("campaignAwardTitle");
    }

    /// <summary>
    /// Each wait is i × 0.1 s, so the pauses grow with the row index: the rows appear at about 0,
    /// 0.1, 0.3 and 0.6 s. n holds the index of the last row reached. gotoData scrolls the list to
    /// the row just added.
    /// </summary>
    private IEnumerator setElem (List<CampaignRewardItem> str) {
        n = 0;
        for (int i = 0; i < str.Count; i++) {
            n = i;
            yield return new WaitForSeconds (i * 0.1f);
            list.addData (str [i]);
            list.gotoData (str [i]);
        }
        // Waits for the end of the frame so the last row is in place before the drop popup opens
        // over it.
        yield return new WaitForEndOfFrame ();
        if (atydrop != null && atydrop.Count > 0) {
            UIManager.Open<PopActivityDropUI> ().SetPopUI (Localization.Get ("magicDropAward"), atydrop, null);
            dropShown = true;
        }

    }
    protected override void ButtonClickHandler (GameObject go) {
        // The drop-popup check below runs for every button. That includes the close button, after
        // it has already called UIManager.Close.
        base.ButtonClickHandler (go);
        if (go == closeBtn.gameObject) {
            UIManager.Close(this);           
        }
            // Skips the drop popup while fewer than 11 rows were reached, when there are fewer
            // than 10 event drops, or once it has already been shown.
            if(dropShown || n >= 10 || atydrop == null || atydrop.Count < 10) {
                return;
            }
        if (atydrop != null && atydrop.Count > 0) {
            UIManager.Open<PopActivityDropUI> ().SetPopUI (Localization.Get ("magicDropAward"), atydrop, null);
        }

    }
    /// <summary>
    /// Grants listt on every close, then clears the static instance and destroys the tooltip, if
    /// one was made.
    /// </summary>
    protected override void Terminate () {
        Award award = new Award(listt);
        award.getAward();
        base.Terminate ();
        instance = null;
        if (itemToolTip && itemToolTip != null) {
            Destroy (itemToolTip);
            itemToolTip = null;
        }
    }
}
