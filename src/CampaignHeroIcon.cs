/*
 * List cell for one enemy in the stage preview. It shows the NPC's hero icon and, for type 2, a
 * boss marker. Pressing the cell fills the detail window's NPC tooltip and shows the NPC
 * description, and releasing it shows an empty string.
 */
using UnityEngine;

public class CampaignHeroIcon : UITemplate {

    UIHeroIcon heroIcon;
    ChallengeNpcInfoData info;
    UISprite bossSpt;

    protected override void Initialite () {

        base.Initialite ();
        heroIcon = ObjectUtil.Find<UIHeroIcon>("heroIcon",transform).GetComponent<UIHeroIcon>();
        bossSpt = ObjectUtil.Find<UISprite>("bossSpt",transform).GetComponent<UISprite>();
    }
    protected override void OnDataChange (object pro) {
        base.OnDataChange (data);
        info = data as ChallengeNpcInfoData;
        heroIcon.setData(info);
        bossSpt.gameObject.SetActive(info.type == 2);
    }

    void OnPress(bool v) {
        showTooltip (v);
    }
    void showTooltip (bool v) {
        // Points the shared UITooltip at the detail window's NPC tooltip before showing text.
        UITooltip.MInstance = CampaignDetailBase.instance.npcToolTip;
        if (CampaignDetailBase.instance) {
            CampaignDetailBase.instance.npcToolTip.refresh(info);
        }
        UITooltip.Show (v?info.getDesc ():string.Empty);
    }
}
