/*
 * Manages floating battle numbers on its UIPanel. AddElem creates a HudNumber, Update advances
 * each one every frame and moves finished ones to a clear list, and clearAll destroys their
 * GameObjects. Finished numbers stay in the scene, hidden, until clearAll runs.
 */
using UnityEngine;
using System.Collections.Generic;

public class HudMgr : MonoBehaviour {
    private UIPanel mPanel;
    public UIAtlas atlas;
    private List<HudNumber> mElemList = new List<HudNumber>();
    private List<HudNumber> mclearElemList = new List<HudNumber>();

    public UIPanel panel
    {
        get
        {
            return mPanel;
        }
    }
	
	void Awake()
	{
		mPanel = GetComponent<UIPanel>();
	}
	
    void Update() { 
        foreach (HudNumber elem in mElemList) {
            elem.Update();
        }

        // The loop runs backward so that removing an entry doesn't shift the ones still to be
        // checked.
        for (int i = mElemList.Count - 1; i >= 0; --i) {
            if (mElemList[i].End) {
                mclearElemList.Add(mElemList[i]);
                mElemList.Remove(mElemList[i]);
            }
        }
    }

    public void clearAll()
    {
        foreach (HudNumber elem in mclearElemList) {
            UnityEngine.Object.Destroy(elem.mTrans.gameObject);
        }
        mclearElemList.Clear();
    }

    public void AddElem(int type, float value, GameObject owner)
    {
        HudNumber elem = new HudNumber(this, type, value, owner);
        mElemList.Add(elem);
    }

    void OnDestory()
    {
        mElemList.Clear();
    }
}
