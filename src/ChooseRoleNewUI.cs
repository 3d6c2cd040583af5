/*
 * Runs a three-slot carousel for choosing a starting character. The three renders rotate among a
 * centre slot and two side slots using iTween moves and scales, and the render that ends at depth
 * 30 becomes the pick written to the profile. Initialization draws a shift of -1, 0 or 1; a zero
 * shift skips tweening and goes straight to OnAnimationComplete. The complete flag lets only the
 * first completion callback of each shift do work, even though all three move tweens register one.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ChooseRoleNewUI : BaseChooseRoleNew {

    bool complete = false;
    /// <summary>
    /// Slot tables share one index: slot 0 is the centre (depth 30, scale 1, x 0), slot 1 sits at x
    /// 173 and slot 2 at x -173, both scaled down.
    /// </summary>
    int[] layerArr = {30,20,10};
    bool[] showGlurArr = {true, false, false };
    float[] scaleArr = { 1, 0.59104f, 0.59104f};
    float[] xArr = {0, 173, -173};
    UISprite sprite;
    List<ChooseRoleRender> list = new List<ChooseRoleRender>();
    /// <summary>
    /// Maps a render's index (0 to 2) to the id stored as zhugongId, so index 1 gives 11.
    /// </summary>
    int[] idArr = { 1, 11, 5 };

    protected override void Initialite()
    {
        base.Initialite();
        list.Add(role1);
        list.Add(role2);
        list.Add(role3);
        enterBtn.text = Localization.Get("loginbn");
        Util.setTextureAlpha (npc, "gvghero");
        UnityEngine.Random.seed = TimeUtil.GetNowInt ();
        // Range(0, 3) on ints yields 0, 1 or 2, so subtracting 1 gives a start shift of -1, 0 or
        // 1.
        int rand = UnityEngine.Random.Range (0, 3) - 1;
        switchSelected (rand);
        //特殊处理：日文圣诞
        sprite = ObjectUtil.Find<UISprite>("noneMask/bottomLeft/npc/Sprite", transform);
        // Shown only when the language type is 2, which matches Global.LANG_TYPE_JP.
        sprite.gameObject.SetActive (MainGame.instance.LanguageType == 2);
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        if (go == rightBTN.gameObject) {
            switchSelected ();
        } else if (go == leftBTN.gameObject) {
            switchSelected (-1);
        } else if (go == enterBtn.gameObject) {
            UIManager.Close(this);
            dataCache.Instance.closeLoginMusic();
			SDK.TryPartyTrack (8);
            // Passes the 1-based pick, the same 1 to 3 range that ChooseRoleUI passes as country.
            GuideManager.fireGuide (Profile.Instance.zhugongindex);
        }
        base.ButtonClickHandler(go);
    }


    // forward:-1向左走，0不触发，1向右走
    public void switchSelected (int forward = 1) {
        if (forward == 0) {
            OnAnimationComplete ();
            return;
        }
        complete = false;
        for (int i=0;i<list.Count;i++) {
            // Wraps the target slot around the three slots: with forward 1, i = 2 gives 3, which
            // becomes 0; with forward -1, i = 0 gives -1, which becomes 2.
            int toIndex = i + forward;
            if (toIndex == 3)
                toIndex = 0;
            if (toIndex == -1)
                toIndex = 2;

            UIWidget widget = list [i].GetComponent<UIWidget> ();
            // Every card is dimmed while it moves, and OnAnimationComplete raises only the centre
            // card back to alpha 1.
            widget.alpha = 0.5f;
            iTween.MoveTo(list[i].gameObject, iTween.Hash("position", new Vector3(xArr[toIndex],0,0), "time", 0.5f, "islocal", true, "easeType","easeInOutQuad",
            "oncomplete", (Action)OnAnimationComplete));
            iTween.ScaleTo(list[i].gameObject, iTween.Hash("scale", Vector3.one * scaleArr[toIndex], "time", 0.5f, "islocal", true, "easeType","easeInOutQuad"));
            Function.SetDepthObject(list[i].gameObject, layerArr[toIndex]);
            list[i].camp.SetActive(showGlurArr[i]);
        }
        //这个用深度的东西判断不是很严密，只有真正落位了，深度才是真的
        list.Sort(DepthCompareFunc);
    }

    /// <summary>
    /// Descending comparator: a lower depth on the first render returns 1 and sorts it later.
    /// </summary>
    public int DepthCompareFunc(ChooseRoleRender render1, ChooseRoleRender render2) {
        UIWidget widget1 = render1.GetComponent<UIWidget>();
        UIWidget widget2 = render2.GetComponent<UIWidget>();
        if (widget1.depth < widget2.depth) {
            return 1;
        } else if (widget1.depth > widget2.depth) {
            return -1;
        } else {
            return 0;
        }
    }

    void OnAnimationComplete()
    {
        if (!complete)
        {
            print("OnAnimationComplete");
            complete = true;
            foreach (ChooseRoleRender render in list) {
                UIWidget widget = render.GetComponent<UIWidget>();
                // Depth 30 is layerArr[0], the centre slot, so this render is the current choice.
                if (widget.depth == 30) {
                    widget.alpha = 1;
                    render.camp.SetActive(true);
                    // Stored 1-based, so render index 1 gives zhugongindex 2, and the talk text
                    // key becomes "chooseRole2".
                    Profile.Instance.zhugongindex = render.index+1;
                    Profile.Instance.zhugongId = idArr[render.index];
                    talkLabel.text = Localization.Get("chooseRole" + Profile.Instance.zhugongindex);
                } else {
                    widget.alpha = 0.5f;
                    render.camp.SetActive(false);
                }
            }
        }
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
