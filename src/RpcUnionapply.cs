/*
 * Handles the reply to a union apply or cancel. A nonzero unionId in the reply means the player
 * joined: the achievement and the user's union id are set, refreshPanel is called with 3, and the
 * method returns without calling base.resultHandler. Otherwise type 0 records a local apply entry
 * and other types remove the first entry for this union, then UnionListPanel refreshes.
 */
using System.Collections.Generic;

/// <summary>
/// 申請加入宗門
/// </summary>
public class RpcUnionapply : RpcUnionapplyBase
{
    bool applyUnion;
    UnionData unionInfo;
    public RpcUnionapply(UnionData union, int type) : base(union.id,type)
    {
        this.unionInfo = union;
        this.applyUnion = (type == 0);
    }

    public override void resultHandler()
    {
        if (this.getInfoData.unionId != 0) {
            //记录加入宗门成就
            Profile.Instance.updateAchieveNum(18, 1);
            Profile.Instance.user.unionId = this.getInfoData.unionId;
            Profile.Instance.userUnion.refreshPanel(3);
            return;
        }
        else {
            if (applyUnion)
            {
                UnionMemberData add = new UnionMemberData();
                add.userId = Profile.Instance.user.id;
                add.unionId = this.unionInfo.id;
                Profile.Instance.userUnion.userapplyList.Add(add);
            }
            else {
                foreach (UnionMemberData it_union in Profile.Instance.userUnion.userapplyList)
                {
                    if (it_union.unionId == this.unionInfo.id) {
                        // The break right after Remove ends the foreach before the changed list is
                        // enumerated again.
                        Profile.Instance.userUnion.userapplyList.Remove(it_union);
                        break;
                    }
                }
            }
            if (UnionListPanel.instance)
            {
                UnionListPanel.instance.refresh();
            }
        }
        base.resultHandler();
    }
}
