/*
 * Handles the union equipment sign-up reply and its failure. On success the apply list is replaced
 * by the reply's unionEquipApply when present, and the award popup refreshes. On failure the award
 * popup closes and the war popup restarts.
 */
using System.Collections.Generic;

/// <summary>
/// 报名
/// </summary>
public class RpcUnionbossequip : RpcUnionbossequipBase
{
    bool applyact;
    int itemIds;
    public RpcUnionbossequip(int itemId,int type, UnionEquipApplyData v = null) : base(itemId,type)
    {
        this.itemIds = itemId;
        this.applyact = type == 1;
    }
    
    public override void resultHandler()
    {
        if (applyact)
        {
            UnionEquipApplyData data = new UnionEquipApplyData();
            data.userId = Profile.Instance.user.unionId;
            data.userId = Profile.Instance.user.id;
            data.userInfo = new UserInfoDataBase();
            data.userInfo.name = Profile.Instance.user.name;
            data.userInfo.imgurl = Profile.Instance.user.imgurl;
            data.userInfo.level = Profile.Instance.user.level;
            data.itemId = itemIds;
        }
        // When the reply has no unionEquipApply, the existing list is kept.
        if (this.getInfoData.unionEquipApply != null)
        {
            Profile.Instance.userUnion.unionEquipApply = new List<UnionEquipApplyData>();
            Profile.Instance.userUnion.unionEquipApply = Data.CreateList<UnionEquipApplyData>(this.getInfoData.unionEquipApply);
        }
        if (UnionWarAwardPopup.instance)
        {
            UnionWarAwardPopup.instance.refresh();
        }
        base.resultHandler();
    }

    public override void failHandler(string error)
    {
        if (UnionWarAwardPopup.instance)
        {
            UIManager.Close<UnionWarAwardPopup>();
        }
        if (UnionWarPopup.instance)
        {
            // warRpcTime is cleared to 0 before UnionWarPopup.Begin is restarted; RpcUnionbossinfo
            // sets it to the current time on success.
            Profile.Instance.userUnion.warRpcTime = 0;
            CoroutineUtil.Instance.StartCoroutine(UnionWarPopup.instance.Begin());
        }
        base.failHandler(error);
    }
}
