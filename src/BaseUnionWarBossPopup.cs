/*
 * Binds the union war boss popup. After loading the prefab it finds the close and count buttons;
 * the state, description and name labels; a hero image with a mask under Sprite; and a looping
 * list. It also finds a fight group holding warBN and an NPC tooltip holding a hero icon and a
 * name label. All three buttons share ButtonClickHandler, and OnCellDestroyed later nulls every
 * widget field.
 */
using UnityEngine;

/// <summary>
/// BaseUnionWarBossPopup.cs
/// </summary>

public class BaseUnionWarBossPopup : UIBase
{
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UIZoomButton countBN;
    public UIEventListener countBNListener;
    public UILabel stateTxt;
    public UILabel descTxt;
    public UILabel nameTxt;
    public UISprite heroImg;
    public UISprite imgmask;
    public UILoopDraggablePanel list;
    public Transform fightSpt;
    public UIZoomButton warBN;
    public UIEventListener warBNListener;
    public NpcToolTip npcToolTip;
    public UIHeroIcon heroIcon;
    public UILabel npcnameTxt;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionWarBossPopup", t, true);
		
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            closeBNListener.onClick = ButtonClickHandler;
        }
		
        // countBN is wired like closeBN; both are optional and are skipped when absent.
        countBN = ObjectUtil.Find<UIZoomButton>("countBN", t);
        if (countBN != null)
        { 
            countBNListener = UIEventListener.Get (countBN.gameObject);
            countBNListener.onClick = ButtonClickHandler;
        }
		
        stateTxt = ObjectUtil.Find<UILabel>("stateTxt", t);
		
        descTxt = ObjectUtil.Find<UILabel>("descTxt", t);
		
        nameTxt = ObjectUtil.Find<UILabel>("nameTxt", t);
		
        // heroImg and imgmask are siblings under Sprite; both are only found here.
        heroImg = ObjectUtil.Find<UISprite>("Sprite/heroImg", t);
		
        imgmask = ObjectUtil.Find<UISprite>("Sprite/imgmask", t);
		
        list = ObjectUtil.Find<UILoopDraggablePanel>("List", t);
        // List is used without a guard, so the prefab must provide it before the cell path can be
        // set.
        list.PrefabPath = "Cell/UnionWarBossPopup_List_Cell";
        list.onContentUpdate += OnContentUpdate;
		
        // fightSpt is a bare Transform and warBN is its child, so hiding fightSpt hides warBN too.
        fightSpt = ObjectUtil.Find<Transform>("fightSpt", t);
		
        warBN = ObjectUtil.Find<UIZoomButton>("fightSpt/warBN", t);
        if (warBN != null)
        { 
            warBNListener = UIEventListener.Get (warBN.gameObject);
            warBNListener.onClick = ButtonClickHandler;
        }
		
        // npcToolTip is found as a component, and heroIcon and npcnameTxt are found as its
        // children by path.
        npcToolTip = ObjectUtil.Find<NpcToolTip>("npcToolTip", t);
		
        heroIcon = ObjectUtil.Find<UIHeroIcon>("npcToolTip/HeroIcon", t);
		
        npcnameTxt = ObjectUtil.Find<UILabel>("npcToolTip/npcnameTxt", t);
		
		
        base.Initialite(buttonType, tips);
    }
	
    protected override void OnCellDestroyed()
    {
        // Clears all thirteen widget fields; the three listener fields are left untouched.
        closeBN = null;
		
        countBN = null;
		
        stateTxt = null;
		
        descTxt = null;
		
        nameTxt = null;
		
        heroImg = null;
		
        imgmask = null;
		
        list = null;
		
        fightSpt = null;
		
        warBN = null;
		
        npcToolTip = null;
		
        heroIcon = null;
		
        npcnameTxt = null;
		

        base.OnCellDestroyed();
    }
}
