/*
 * Holds one selectable character card and finds its child "camp" object before base initialization
 * runs.
 */
using UnityEngine;

public class ChooseRoleRender : UIBase {

    public GameObject camp;

    //0:曹操,1:刘备,2:孙权
    public int index;

    protected override void Initialite()
    {
        camp = ObjectUtil.Find("camp", gameObject);
        base.Initialite();
    }
	
}
