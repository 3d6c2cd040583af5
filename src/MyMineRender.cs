/*
 * Shows one row in the list of the player's held mines: the tier name and a countdown to one hour
 * after the mine's start time, with the row highlighted when it matches Profile's selected mine. A
 * click jumps the map to that mine, and when a countdown reaches zero the row asks MinePanel to
 * rebuild the list.
 */
using UnityEngine;

public class MyMineRender : UITemplate
{
    private UIZoomButton myMine;

    private UISprite mySelected;

    private MineData minedata;

    private int beforeDur = 0;

    protected override void Initialite()
    {
        base.Initialite();
        Transform trans = base.transform;
        this.myMine = ObjectUtil.Find<UIZoomButton>("myMine", trans).GetComponent<UIZoomButton>();
        this.mySelected = ObjectUtil.Find<UISprite>("myMine/selected", trans).GetComponent<UISprite>();

        UIEventListener.Get(this.myMine.gameObject).onClick = ButtonClickHandler;
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        minedata = data as MineData;
    }

    protected override void OnSelectChange(bool selected)
    {
        base.OnSelectChange(selected);
    }
    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        if (go == myMine.gameObject)
        {
            MinePanel.instance.gotoTheMine(minedata);
        }
    }

    private void Update()
    {
        // Seconds left of an hour counted from startTime; e.g. startTime 1000 and now 4000 leave
        // 600. Substring(3) drops the first three characters of the formatted time.
        int dur = (minedata.startTime + 3600) - TimeUtil.GetNowInt();
        myMine.text = Localization.Get("mineQuality" + minedata.quality) + TimeUtil.FormatTime(dur, 1).Substring(3);

        mySelected.gameObject.SetActive(Profile.Instance.selectedMyMine.id == minedata.id);

        // beforeDur starts at 0, so the refresh fires once, on the change from positive to zero or
        // below, and not for a row that had already expired when it was created.
        if (beforeDur > 0 && dur <= 0)//倒计时结束刷新
        {
            MinePanel.instance.RefreshMyRender();
        }
        beforeDur = dur;
    }
}
