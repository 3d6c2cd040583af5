/*
 * Draws one of the ten mine slots on the map: null data hides the slot; otherwise it shows the
 * tier icon, an ownership flag when the mine is held and a protection icon, and moves the slot to
 * the mine's map position. Update reapplies the flag and protection state every frame, so changes
 * over time appear without new data. A click asks MinePanel, through its static instance, to open
 * either the player's own mine view or the enemy view.
 */
using UnityEngine;

public class MineRender : UITemplate
{
    private UISprite mineIcon;

    private UISprite flagIcon;

    private UISprite protectedIcon;

    private MineData mineData;

    /// <summary>
    /// Indexed by quality - 1, so tier 1 uses the first name and tier 3 the last.
    /// </summary>
    private string[] mineNames = new string[] { "gaojikuang", "zhongjikuang", "chujikuang" };

    private Vector3 initPostion;

    protected override void Initialite()
    {
        base.Initialite();
        Transform trans = base.transform;
        this.mineIcon = ObjectUtil.Find<UISprite>("mineIcon", trans).GetComponent<UISprite>();
        this.flagIcon = ObjectUtil.Find<UISprite>("flagIcon", trans).GetComponent<UISprite>();
        this.protectedIcon = ObjectUtil.Find<UISprite>("ProtectedIcon", trans).GetComponent<UISprite>();

        UIEventListener.Get(base.gameObject).onClick = ButtonClickHandler;
        // The prefab position is kept so each layout offset is added to it rather than to the
        // previous offset.
        initPostion = base.transform.localPosition;
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        if (data != null)
        {
            base.gameObject.SetActive(true);
            mineData = (data as MineData);
            mineIcon.spriteName = mineNames[mineData.quality - 1];
            // A mineUserId of 0 means no holder, so the flag is shown only for held mines.
            flagIcon.gameObject.SetActive(mineData.mineUserId != 0);
            if (mineData.mineUserId != 0)
            {
                if (mineData.isMyMine())
                {
                    flagIcon.spriteName = "difangzhanlingqizhi";
                }
                else
                {
                    flagIcon.spriteName = "wofangzhanlingqizhi";
                }
            }
            protectedIcon.gameObject.SetActive(mineData.isInProtected());

            // positionMines is indexed by mineIndex - 1; e.g. mineIndex 1 uses entry 0.
            Vector3 pos = Profile.Instance.positionMines[mineData.mineIndex - 1];
            base.transform.localPosition = pos + initPostion;
        }
        else
        {
            base.gameObject.SetActive(false);
        }
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        // Ownership here is judged by comparing mineUserId with the logged-in user id, not by
        // isMyMine.
        if (mineData.mineUserId != Profile.Instance.user.id)
        {
            MinePanel.instance.getEnemyInfo(mineData.id);
        }
        else
        {
            MinePanel.instance.showMyInfo(mineData.id);
        }
    }

    private void Update()
    {
        // Repeats the flag and protection logic every frame, so protection running out hides its
        // icon without any data change.
        if (mineData != null)
        {
            protectedIcon.gameObject.SetActive(mineData.isInProtected());
            flagIcon.gameObject.SetActive(mineData.mineUserId != 0);
            if (mineData.mineUserId != 0)
            {
                if (mineData.isMyMine())
                {
                    flagIcon.spriteName = "difangzhanlingqizhi";
                }
                else
                {
                    flagIcon.spriteName = "wofangzhanlingqizhi";
                }
            }
        }
    }
}
