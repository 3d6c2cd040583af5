/// <summary>
/// Function    : 军团战Apply。
/// </summary>
using UnityEngine;

/// <summary>
/// List cell for one source entry; its data is an NPC id string that is parsed to an int.
/// </summary>
public class UnionWarApplyFromRender : UITemplate
{
    private UISprite heroImg;

    protected override void Initialite()
    {
        base.Initialite();

        Transform root = base.transform;

        heroImg = ObjectUtil.Find<UISprite>("heroImg", root).GetComponent<UISprite>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        string npcId = data as string;

        ChallengeNpcInfoData info = UserUnionData.getNpcInfo(int.Parse(npcId));

        // The atlas is set before the sprite name so the name is looked up in the NPC's own atlas.
        heroImg.atlas = info.getIconAtlas();
        heroImg.spriteName =info.icon;
    }

    protected override void OnCellDestroyed()
    {
        heroImg = null;

        base.OnCellDestroyed();
    }
}
