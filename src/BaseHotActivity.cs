/*
 * Binds a hot-activity panel prefab to typed fields and hooks up its buttons. Initialite first
 * loads the prefab under this transform, then resolves each widget by its hierarchy path below
 * "content", and gives each of the five buttons it finds the shared ButtonClickHandler. The
 * widgets fall into a title area, a list grid and three style boxes: styleBox1 has five award
 * icons, styleBox2 has three awards plus percent text, and styleBox3 has five award rows of three
 * inside a scroll panel plus a progress slider. OnCellDestroyed drops every widget reference
 * before handing off to the base class.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds no logic beyond setup and teardown; clicks are routed to the base class's
/// ButtonClickHandler.
/// </summary>
public class BaseHotActivity : UIBase
{
    
    public Transform content;
    public UIZoomButton closeBtn;
    public UIEventListener closeBtnListener;
    public UILabel titleTxt;
    public UIPanel list;
    public UIGrid grid;
    public UILabel title1;
    public UILabel activityName;
    public UILabel activityTime;
    public UILabel activityDesc;
    public UILabel title4;
    public UIItemIcon award1;
    public UIItemIcon award2;
    public UIItemIcon award3;
    public UIItemIcon award4;
    public UIItemIcon award5;
    public UIZoomButton beginGame;
    public UIEventListener beginGameListener;
    public UILabel title5;
    /// <summary>
    /// These map to styleBox2/award1..award3; the trailing 1 only keeps them apart from the
    /// styleBox1 fields of the same base name.
    /// </summary>
    public UIItemIcon award11;
    public UIItemIcon award21;
    public UIItemIcon award31;
    public UIZoomButton receiveBN;
    public UIEventListener receiveBNListener;
    /// <summary>
    /// Resolves "content/styleBox2/title4", a different label from title4, which lives in
    /// styleBox1.
    /// </summary>
    public UILabel title41;
    public UILabel percent;
    public UIZoomButton rechargeBN;
    public UIEventListener rechargeBNListener;
    public UILabel warning;
    /// <summary>
    /// Named awardXY, where X is the slot within a row (1 to 3) and Y is the row number plus one;
    /// for example, award13 is awardBox2/award1 and award36 is awardBox5/award3.
    /// </summary>
    public UIItemIcon award12;
    public UIItemIcon award22;
    public UIItemIcon award32;
    public UIItemIcon award13;
    public UIItemIcon award23;
    public UIItemIcon award33;
    public UIItemIcon award14;
    public UIItemIcon award24;
    public UIItemIcon award34;
    public UIItemIcon award15;
    public UIItemIcon award25;
    public UIItemIcon award35;
    public UIItemIcon award16;
    public UIItemIcon award26;
    public UIItemIcon award36;
    /// <summary>
    /// Resolves "content/styleBox3/rechargeBN", the styleBox3 counterpart of rechargeBN, which sits
    /// in styleBox2.
    /// </summary>
    public UIZoomButton rechargeBN1;
    public UIEventListener rechargeBN1Listener;
    public UISlider progress;
    public UILabel title6;

    protected override void Initialite(UIBase.HomeButtonType buttonType, string tips = null)
    {
        Transform selftransform = base.transform;
        // A non-null assetId overrides the default prefab path. The load must come first because
        // every Find below searches inside the loaded hierarchy.
        LoadUIPrefab(assetId ?? "UI/UIPrefabs/HotActivity", selftransform, true);

        // Paths are relative to this transform. Only button lookups are null-checked, so a prefab
        // without a given button just skips that listener, while the other fields take whatever
        // Find returns.
        content = ObjectUtil.Find<Transform>("content", selftransform);
        closeBtn = ObjectUtil.Find<UIZoomButton>("content/CloseBtn", selftransform);
        if(closeBtn != null)
        {
            // UIEventListener.Get attaches the NGUI listener component if the object lacks one.
            // Assigning onClick with = replaces any handler already set rather than adding to it.
            closeBtnListener = UIEventListener.Get(closeBtn.gameObject);
            closeBtnListener.onClick = ButtonClickHandler;
        }
        titleTxt = ObjectUtil.Find<UILabel>("content/titleTxt", selftransform);
        list = ObjectUtil.Find<UIPanel>("content/List", selftransform);
        grid = ObjectUtil.Find<UIGrid>("content/List/grid", selftransform);
        title1 = ObjectUtil.Find<UILabel>("content/boxTitle/title1", selftransform);
        activityName = ObjectUtil.Find<UILabel>("content/boxTitle/activityName", selftransform);
        activityTime = ObjectUtil.Find<UILabel>("content/boxTitle/activityTime", selftransform);
        activityDesc = ObjectUtil.Find<UILabel>("content/boxTitle/activityDesc", selftransform);
        title4 = ObjectUtil.Find<UILabel>("content/styleBox1/title4", selftransform);
        award1 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award1", selftransform);
        award2 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award2", selftransform);
        award3 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award3", selftransform);
        award4 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award4", selftransform);
        award5 = ObjectUtil.Find<UIItemIcon>("content/styleBox1/award5", selftransform);
        beginGame = ObjectUtil.Find<UIZoomButton>("content/styleBox1/beginGame", selftransform);
        if(beginGame != null)
        {
            beginGameListener = UIEventListener.Get(beginGame.gameObject);
            beginGameListener.onClick = ButtonClickHandler;
        }
        title5 = ObjectUtil.Find<UILabel>("content/styleBox2/title5", selftransform);
        // styleBox2's child names repeat styleBox1's, so the parent folder in the path is what
        // picks the right icon.
        award11 = ObjectUtil.Find<UIItemIcon>("content/styleBox2/award1", selftransform);
        award21 = ObjectUtil.Find<UIItemIcon>("content/styleBox2/award2", selftransform);
        award31 = ObjectUtil.Find<UIItemIcon>("content/styleBox2/award3", selftransform);
        receiveBN = ObjectUtil.Find<UIZoomButton>("content/styleBox2/receiveBN", selftransform);
        if(receiveBN != null)
        {
            receiveBNListener = UIEventListener.Get(receiveBN.gameObject);
            receiveBNListener.onClick = ButtonClickHandler;
        }
        title41 = ObjectUtil.Find<UILabel>("content/styleBox2/title4", selftransform);
        percent = ObjectUtil.Find<UILabel>("content/styleBox2/percent", selftransform);
        rechargeBN = ObjectUtil.Find<UIZoomButton>("content/styleBox2/rechargeBN", selftransform);
        if(rechargeBN != null)
        {
            rechargeBNListener = UIEventListener.Get(rechargeBN.gameObject);
            rechargeBNListener.onClick = ButtonClickHandler;
        }
        warning = ObjectUtil.Find<UILabel>("content/styleBox2/warning", selftransform);
        // Each awardBoxN holds the same three child names, so only the box index in the path
        // separates the fifteen lookups.
        award12 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox1/award1", selftransform);
        award22 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox1/award2", selftransform);
        award32 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox1/award3", selftransform);
        award13 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox2/award1", selftransform);
        award23 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox2/award2", selftransform);
        award33 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox2/award3", selftransform);
        award14 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox3/award1", selftransform);
        award24 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox3/award2", selftransform);
        award34 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox3/award3", selftransform);
        award15 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox4/award1", selftransform);
        award25 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox4/award2", selftransform);
        award35 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox4/award3", selftransform);
        award16 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox5/award1", selftransform);
        award26 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox5/award2", selftransform);
        award36 = ObjectUtil.Find<UIItemIcon>("content/styleBox3/scrollPanel/awardBox5/award3", selftransform);
        // Shares the name rechargeBN with the styleBox2 button, but the styleBox3 path gives it a
        // separate object and listener.
        rechargeBN1 = ObjectUtil.Find<UIZoomButton>("content/styleBox3/rechargeBN", selftransform);
        if(rechargeBN1 != null)
        {
            rechargeBN1Listener = UIEventListener.Get(rechargeBN1.gameObject);
            rechargeBN1Listener.onClick = ButtonClickHandler;
        }
        progress = ObjectUtil.Find<UISlider>("content/styleBox3/progress", selftransform);
        title6 = ObjectUtil.Find<UILabel>("content/styleBox3/title6", selftransform);

        // Runs after all lookups, so the fields are already filled by the time the base setup
        // executes.
        base.Initialite(buttonType, tips);
    }

    protected override void OnCellDestroyed()
    {
        // Clears references to the scene objects so this component does not keep reaching them
        // after the cell is torn down; the listener fields are left as they are.
        content = null;
        closeBtn = null;
        titleTxt = null;
        list = null;
        grid = null;
        title1 = null;
        activityName = null;
        activityTime = null;
        activityDesc = null;
        title4 = null;
        award1 = null;
        award2 = null;
        award3 = null;
        award4 = null;
        award5 = null;
        beginGame = null;
        title5 = null;
        award11 = null;
        award21 = null;
        award31 = null;
        receiveBN = null;
        title41 = null;
        percent = null;
        rechargeBN = null;
        warning = null;
        award12 = null;
        award22 = null;
        award32 = null;
        award13 = null;
        award23 = null;
        award33 = null;
        award14 = null;
        award24 = null;
        award34 = null;
        award15 = null;
        award25 = null;
        award35 = null;
        award16 = null;
        award26 = null;
        award36 = null;
        rechargeBN1 = null;
        progress = null;
        title6 = null;

        // Called last, after this class has released its own references.
        base.OnCellDestroyed();
    }
}
