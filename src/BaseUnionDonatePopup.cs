/*
 * Binds the donate popup's widgets after its prefab is loaded. Initialite loads the UI under this
 * transform and finds two matching widget groups, one under Spt1 and one under Spt2, plus the
 * shared top-level labels and bar. It sends the close button and both ok buttons to the one
 * ButtonClickHandler that UIBase provides. Base initialisation runs only after every lookup, so
 * the fields are filled first.
 */
using UnityEngine;

/// <summary>
/// BaseUnionDonatePopup.cs
/// </summary>

public class BaseUnionDonatePopup : UIBase
{
    public UIZoomButton closeBN;
    public UIEventListener closeBNListener;
    public UILabel expTxt1;
    public UISprite awaicon1;
    public UILabel awardTxt1;
    public UIZoomButton okBN1;
    public UIEventListener okBN1Listener;
    public UILabel awaTxt1;
    public UILabel t2;
    public UILabel t1;
    public UISlider lvBar;
    public UILabel expTxt2;
    public UISprite awaicon2;
    public UILabel awardTxt2;
    public UIZoomButton okBN2;
    public UIEventListener okBN2Listener;
    public UILabel awaTxt2;
    public UILabel lvrBaTxt;
          
    protected override void Initialite (UIBase.HomeButtonType buttonType, string tips = null)
    {
        //Find Widget
        Transform t = transform;
        // A non-null assetId replaces the default prefab path, and null falls back to it. The
        // prefab has to be loaded before any Find below, because every lookup path is relative to
        // this transform.
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/UnionDonatePopup", t, true);
		
        // If a button is missing from the prefab, its field and listener stay null and it gets no
        // click handler; nothing throws.
        closeBN = ObjectUtil.Find<UIZoomButton>("closeBN", t);
        if (closeBN != null)
        { 
            closeBNListener = UIEventListener.Get (closeBN.gameObject);
            // Assigning onClick replaces any delegate already on the listener. All three buttons
            // share one handler, so telling them apart depends on the GameObject that NGUI passes
            // in.
            closeBNListener.onClick = ButtonClickHandler;
        }
		
        // The Spt1 widgets and the Spt2 widgets below match each other name for name: suffix 1
        // under Spt1, suffix 2 under Spt2.
        expTxt1 = ObjectUtil.Find<UILabel>("Spt1/expTxt1", t);
		
        awaicon1 = ObjectUtil.Find<UISprite>("Spt1/awaicon1", t);
		
        awardTxt1 = ObjectUtil.Find<UILabel>("Spt1/awardTxt1", t);
		
        okBN1 = ObjectUtil.Find<UIZoomButton>("Spt1/okBN1", t);
        if (okBN1 != null)
        { 
            okBN1Listener = UIEventListener.Get (okBN1.gameObject);
            okBN1Listener.onClick = ButtonClickHandler;
        }
		
        awaTxt1 = ObjectUtil.Find<UILabel>("Spt1/awaTxt1", t);
		
        t2 = ObjectUtil.Find<UILabel>("t2", t);
		
        t1 = ObjectUtil.Find<UILabel>("t1", t);
		
        lvBar = ObjectUtil.Find<UISlider>("lvBar", t);
		
        expTxt2 = ObjectUtil.Find<UILabel>("Spt2/expTxt2", t);
		
        awaicon2 = ObjectUtil.Find<UISprite>("Spt2/awaicon2", t);
		
        awardTxt2 = ObjectUtil.Find<UILabel>("Spt2/awardTxt2", t);
		
        okBN2 = ObjectUtil.Find<UIZoomButton>("Spt2/okBN2", t);
        if (okBN2 != null)
        { 
            okBN2Listener = UIEventListener.Get (okBN2.gameObject);
            okBN2Listener.onClick = ButtonClickHandler;
        }
		
        awaTxt2 = ObjectUtil.Find<UILabel>("Spt2/awaTxt2", t);
		
        lvrBaTxt = ObjectUtil.Find<UILabel>("lvrBaTxt", t);
		
		
        // Called last so that the base setup runs with every widget field already assigned.
        base.Initialite(buttonType, tips);
    }
}
