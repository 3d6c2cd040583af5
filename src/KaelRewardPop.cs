/*
 * Shows the reward popup at the end of a Kael round: a non-empty item list counts as a win and is
 * listed with a claim button, while an empty list counts as a loss with a quit button. Claiming
 * passes the items to an Award along with Quit, which closes the popup and ends the scene's game.
 */
using System.Collections.Generic;
using UnityEngine;

public class KaelRewardPop : BaseKaelRewardPop, IInitData<List<ItemData>>, IModal
{
    bool isWin;
    List<ItemData> items = new List<ItemData>();

    public KaelRewardPop() { }

    protected override void Initialite()
    {
        base.Initialite(); 

        btn1.text = Localization.Get("kaelReardBtn1");
        tip.text = Localization.Get("kaelRewardTip"); 
    }

    public void InitData(List<ItemData> datas)
    {
        // Until InitData runs, isWin stays false, so a click on btn1 takes the quit path.
        isWin = datas.Count > 0;
        this.tip.gameObject.SetActive(!isWin);
        this.list.CellRenderName = "KaelRewardListRender"; 

        if (isWin)
        {
            title.text = Localization.Get("kaelRewardTitle");

            this.items = datas;
            list.setData(items, true); 

            btn1.text = Localization.Get("kaelReardBtn1");
        }
        else
        {
            title.text = Localization.Get("kaelRewardTitle1");

            this.btn1.text = Localization.Get("kaelQuitBtn");
            tip.text = Localization.Get("kaelRewardTip");
        }
    }

    void Quit()
    {
        UIManager.Close(this);

        KaelSceneUI.Instance.GameOver();
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);

        if (btn1.gameObject == go)
        {
            if (isWin)
            {
                // Quit is handed to the Award as a callback instead of being called here as in the
                // loss branch.
                Award award = new Award(items, Quit);
                award.getAward(1, string.Empty);
            }
            else
            {
                Quit();
            } 
        }
    }
}
