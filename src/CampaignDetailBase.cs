/*
 * Shared base for the campaign stage detail window. It sets the fixed localized labels, gathers
 * the three star sprites into a list, and hides the elite marker, star block and return button;
 * subclasses turn these back on as needed. It also exposes a static instance and a reusable item
 * tooltip for the cell renderers.
 */
using UnityEngine;
using System.Collections.Generic;

public class CampaignDetailBase : BaseCampaignDetailUI {

    protected List<UISprite> stars;
    public static CampaignDetailBase instance;
    public ItemToolTip itemToolTip;

    protected override void Initialite () {
        base.Initialite ();
        instance = this;
        enemyText.text = Localization.Get ("campaignEnemyText");
        physicalPowerText.text = Localization.Get ("campaignPhysicalPowerText");
        wipeOutText.text = Localization.Get ("campaignWipeOutText");
        ownText.text = Localization.Get ("campaignOwnText");
        oneBtn.text = Localization.Get("campaignOne");
        buyTime.text = Localization.Get ("campaignBuyTime");
        stars = new List<UISprite> ();
        stars.Add (star1);
        stars.Add (star2);
        stars.Add (star3);
        eliteSpt.gameObject.SetActive (false);
        starSpt.gameObject.SetActive (false);
        btnReturn.gameObject.SetActive (false);
        list.CellRenderName = "CampaignDetailRender";
        npcList.CellRenderName = "CampaignHeroIcon";
    }

    /// <summary>
    /// Shows the first score stars and hides the rest. A score of 2 shows star1 and star2 and hides
    /// star3. A score of 0 or less hides all three, and a score above 3 shows all three.
    /// </summary>
    protected void setScore (int score) {
        for (int i = 0; i < stars.Count; i++) {
            stars [i].gameObject.SetActive (i < score);
        }
    }

    /// <summary>
    /// Shows at most the first five NPCs in the order given, so callers sort the list before
    /// passing it in.
    /// </summary>
    protected void setMonster (List<ChallengeNpcInfoData> ls) {
        if (ls.Count > 5) {
            npcList.setData (ls.GetRange (0, 5));
        } else {
            npcList.setData (ls);
        }
    }

    protected override void Terminate () {
        base.Terminate ();
        instance = null;
        if (itemToolTip && itemToolTip != null) {
            Destroy (itemToolTip);
            itemToolTip = null;
        }
    }
}
