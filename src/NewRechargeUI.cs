/*
 * Modal screen for the recharge activity looked up with key 9. refresh reads the reward chest and
 * the required amount from the activity's totalAward and lists the chest contents. It labels the
 * action button as claim or recharge by comparing the recharge total with that amount. Claiming
 * runs the reward RPC, waits two seconds and closes the screen; otherwise the click opens the VIP
 * panel.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class NewRechargeUI : BaseNewRechargeUI,IModal
{
    public static NewRechargeUI Instance;

    private int num = 0;

	public ActivityCfgData activityItem = null;
    /// <summary>
    /// Fetched once when the object is created, so refresh does not update totalNum.
    /// </summary>
    private RechargeActivityData rechargeItem = ActivityDataHandler.Instance.getRechargeInfoItem(9);

    protected override void Initialite()
    {
        base.Initialite(UIBase.HomeButtonType.SHOW);
		Instance = this;
		Util.setTextureAlpha (textureBg, "shouchonglibnaotu");
        SetFont();
        refresh();
    }
    private void SetFont()
    {
        titleTxt.text = Localization.Get("hotActivityTitle18");
    }
    public void refresh()
    {
		activityItem = ActivityDataHandler.Instance.getActivityItem (9);
        // totalAward is read as two '|' parts: for example, "a_12|300" gives chest 12 and a
        // required amount of 300. Fewer parts throw.
        int reward = int.Parse(activityItem.totalAward.Split('|')[0].Split('_')[1]);
        num = int.Parse(activityItem.totalAward.Split('|')[1]);
        awards.CellRenderName = "AwardRender";

        List<ItemData> listData = StaticData.Instance.getChestListAwards(reward);
        awards.setData(listData);

        // The click handler uses the same totalNum >= num test to choose its action.
        if (rechargeItem.totalNum >= num)
        {
            actionBn.text = Localization.Get("hotActivityTitle20");
        }
        else
        {
            actionBn.text = Localization.Get("hotActivityTitle19");
        }
    }
    protected override void ButtonClickHandler(GameObject go)
    {
        if (go.gameObject == closeBtn.gameObject)
        {
            UIManager.Close(this);
        }


        // This is not an else, so every click is checked against both buttons.
        if (go.gameObject == actionBn.gameObject)
        {
            if (rechargeItem.totalNum >= num)//领取
            {
                StartCoroutine(GetReward());
            }
            else//去充值
            {
                UIManager.Open<VIPPanel>();
            }
		

        }
    }

	private IEnumerator GetReward()
	{
		yield return StartCoroutine(new RpcActivitygetmultireward(activityItem.aId, num, 9).execute());	
		yield return new WaitForSeconds(2);
		UIManager.Close(this);
	}


    protected override void Terminate()
    {
        Instance = null;
        base.Terminate();
    }
}
