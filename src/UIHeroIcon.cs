/*
 * Shows a hero portrait with a class frame sprite. setData branches on the runtime type of its
 * argument. HeroRankInfoData and UserHeroData give rank minus one and resolve the hero info.
 * Challenge NPCs use rank plus extra minus one and their own icon atlas, then return early.
 * RanksData sets the icon directly, falling back to "hero_1" when it is empty. setClassImg picks
 * the frame from Global.HERO_CLASS or Global.HERO_CLASSFK by that index, depending on isCircle. A
 * depth change draws the frame one step above the icon.
 */
using UnityEngine;
public class UIHeroIcon : UIComponent
{
    [SerializeField]
    private UISprite classImg;

    [SerializeField]
    public UISprite iconImg;
    [SerializeField]
    private bool isCircle = false;

    public void setData(object objData)
    {
        // HeroInfoData and RanksData leave this at 0, so they use the first frame entry.
        int rank = 0;
        var heroinfodata = objData as HeroInfoData;

        if (objData is HeroRankInfoData)
        {
            var data = objData as HeroRankInfoData;
            rank = data.rank - 1;
            heroinfodata = data.GetHero();
        }
        else if (objData is UserHeroData)
        {
            var data = objData as UserHeroData;
            rank = data.rank - 1;
            heroinfodata = data.GetheroInfo();
        }
        else if (objData is ChallengeNpcInfoData)
        {
            var npcdata = objData as ChallengeNpcInfoData;
            // Example: rank 3 with extra 1 gives index 3.
            rank = npcdata.rank + npcdata.extra - 1;
            setClassImg(rank);
            setIcon(npcdata.icon, npcdata.getIconAtlas());
            return;
        }
        else if (objData is RanksData)
        {
            var rankDataRecord = objData as RanksData;

            iconImg.atlas = heroAtlas();
            iconImg.spriteName = rankDataRecord.icon == string.Empty?"hero_1":rankDataRecord.icon;
        }
        setClassImg(rank);
        if (heroinfodata != null)
        {
            iconImg.atlas = heroAtlas();
            iconImg.spriteName = heroinfodata.icon;
        }
    }
    void setIcon(string icon, UIAtlas att)
    {
        iconImg.atlas = att;
        iconImg.spriteName = icon;
    }
    public override UIAtlas atlas
    {
        get { return Assets.Load("atlas/commonAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas; }
    }
    private UIAtlas heroAtlas()
    {
        return Assets.Load("atlas/heroAtlas", typeof(UIAtlas), Global.AssetBundleUI) as UIAtlas;
    }
    void setClassImg(int rank)
    {

        classImg.atlas = atlas;
        if (isCircle)
            classImg.spriteName = Global.HERO_CLASS[rank];
        else
            classImg.spriteName = Global.HERO_CLASSFK[rank];
    }

    public void setRankShow(bool show)
    {
        classImg.gameObject.SetActive(show);
    }

    protected override void OnDepthChanged()
    {
        iconImg.depth = mDepth;
        classImg.depth = mDepth + 1;
    }
}
