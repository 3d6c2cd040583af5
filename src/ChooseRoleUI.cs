/*
 * Offers three clickable characters, each with an actor render. Clicking one switches its render
 * to "run", moves the highlight object under it and stores the choice. Initialization wires all
 * three to one handler and preselects a random name. The enter button closes the panel and fires
 * the guide with the chosen country, or shows a popup while country is still 0.
 */
using UnityEngine;

public class ChooseRoleUI : BaseChooseRole {

    public static ChooseRoleUI instance;
    public int country = 0;

    private int selectedIndex;
    private string[] nameArr = { "caocao", "liubei", "sunquan" };
    /// <summary>
    /// Indexed by selectedIndex - 1: caocao (1) gives 1, liubei (2) gives 11 and sunquan (3) gives
    /// 5.
    /// </summary>
    private int[] idArr = { 1, 11, 5 };

    protected override void Initialite()
    {
        base.Initialite();
        enterBtn.text = Localization.Get("loginbn");
        caocaoRender.GetComponent<UIActorLoader>().data = "caocao";
        sunquanRender.GetComponent<UIActorLoader>().data = "sunquan";
        liubeiRender.GetComponent<UIActorLoader>().data = "liubei";
        UIEventListener.Get(liubei.gameObject).onClick = ButtonClickHandler;
        UIEventListener.Get(sunquan.gameObject).onClick = ButtonClickHandler;
        UIEventListener.Get(caocao.gameObject).onClick = ButtonClickHandler;
        // Range(0, 3) on ints yields 0 to 2, one entry of nameArr.
        int rand = Random.Range(0, 3);
        refresh(nameArr[rand]);
    }

    public void refresh (string pick) {
        // All three renders are reset to "stand" first, so only the chosen one runs.
        caocaoRender.SetDefaultAnim("stand");
        liubeiRender.SetDefaultAnim("stand");
        sunquanRender.SetDefaultAnim("stand");

        // Only "caocao" and "sunquan" are matched by name; any other string falls to the liubei
        // branch.
        if (pick == "caocao")
        {
            country = 1;
            caocaoRender.SetDefaultAnim("run");
            guang.gameObject.transform.parent = caocao.gameObject.transform;
            // A zero local position centres the highlight on its new parent.
            guang.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            print(guang.gameObject.transform.position.ToString());
            selectedIndex = 1;
        }
        else if (pick == "sunquan")
        {
            country = 3;
            sunquanRender.SetDefaultAnim("run");
            guang.gameObject.transform.parent = sunquan.gameObject.transform;
            guang.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            selectedIndex = 3;
        }
        else
        {
            country = 2;
            liubeiRender.SetDefaultAnim("run");
            guang.gameObject.transform.parent = liubei.gameObject.transform;
            guang.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            selectedIndex = 2;
        }
        Profile.Instance.zhugongindex = selectedIndex;
        Profile.Instance.zhugongId = idArr[selectedIndex - 1];
    }


    protected override void ButtonClickHandler(GameObject go) {
        base.ButtonClickHandler(go);
        if (go == enterBtn.gameObject) {
            // Initialite always calls refresh, which sets country to 1, 2 or 3, so the popup
            // branch shows only while country is still 0.
            if (country != 0) {
                UIManager.Close<ChooseRoleUI>();
                dataCache.Instance.closeLoginMusic();
                GuideManager.fireGuide(country);
            } else {
                PopUpUI pop = UIManager.Open<PopUpUI>();
                pop.gameObject.layer = LayerMask.NameToLayer("UIForward");
                pop.SetPopUI(PopUpUI.BTN_MODE.SURE, Localization.Get("chooseRoleNoCountry"));
            }
        } else {
            // Every click other than enter passes the clicked object's name as the pick.
            refresh(go.name);
        }
    }

    /// <summary>
    /// Destroys the three render components when present, then clears the static instance.
    /// </summary>
    protected override void Terminate()
    {
        if (caocaoRender != null)
        {
            Destroy(caocaoRender);
        }

        if (sunquanRender != null)
        {
            Destroy(sunquanRender);
        }

        if (liubeiRender != null)
        {
            Destroy(liubeiRender);
        }
        base.Terminate();
        instance = null;
    }
}
