/*
 * Renders one chapter page: it loads the chapter's map texture and lays that chapter's challenges
 * for the panel's current tab onto it as markers. On each data change it hides the existing
 * markers, then a coroutine reuses or creates one CampaignRenderItem per challenge, one per frame,
 * and destroys any surplus. Marker positions come from an 80x40 grid scaled to the map size.
 * Assets are unloaded once pages have moved 4 or more chapter ids away from the last unload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CampaignRender : UITemplate
{
    private UITexture map;
    private ChallengeChapterInfoData profile;

    private Vector2 unitPos;
    private Coroutine itemsRoutine;
    /// <summary>
    /// Marker pool reused across data changes; entry i holds the marker for the i-th challenge.
    /// </summary>
    public List<GameObject> durtyChildren = new List<GameObject>();
    protected override void Initialite()
    {
        base.Initialite();

        Transform trans = transform;
        map = ObjectUtil.Find<UITexture>("map", trans).GetComponent<UITexture>();
        refreshbg();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);
        profile = data as ChallengeChapterInfoData;
        if (profile == null)
            return;
        if (CampaignPanel.Instance == null)
        {
            //CampaignUI有可能为空
            return;
        }
        // Example: with preunloadId -1 and chapter id 3, the difference is 4, so unused assets are
        // unloaded and 3 is recorded.
        if (Mathf.Abs(CampaignPanel.Instance.preunloadId - profile.id) >= 4)
        {
            Resources.UnloadUnusedAssets();
            CampaignPanel.Instance.preunloadId = profile.id;
        }
        map.mainTexture = Util.GetCampaignMap(profile.map);
        starState();
        // Stops any earlier fill so that two coroutines never write into the same pool.
        if (itemsRoutine != null)
            StopCoroutine(itemsRoutine);
        itemsRoutine = StartCoroutine(initItems());
    }

    void refreshbg()
    {
        float max = UIManager.mainheight - (0.15f * UIManager.mainheight);
        float rate = max / CampaignPanel.initHeight;
        float w = Mathf.Max(UIManager.mainwidth, (int)(CampaignPanel.initWidth * rate));
        map.width = (int)w;
        map.height = (int)max;
        // Example: a 1136x544 map gives units of 14.2 x 13.6, so grid point (40, 20) lands at
        // (568, 272).
        unitPos = getUnitPos();
    }

    IEnumerator initItems()
    {
        List<ChallengeInfoData> datas = profile.getChallengeInfoByType(CampaignPanel.Instance.tab);
        int i = 0;
        yield return new WaitForSeconds(0.02f);
        CampaignRenderItem renderItem;
        GameObject go;
        while (i < datas.Count)
        {
            ChallengeInfoData itm = datas[i];
            if (i >= durtyChildren.Count)
            {
                renderItem = Util.CreateInstance<CampaignRenderItem>("UI/CampaignRenderItem");
                renderItem.gameObject.SetActive(true);
                Util.AddChild(map.transform, renderItem.transform);
                go = renderItem.gameObject;
                durtyChildren.Add(go);
            }
            else
            {
                go = durtyChildren[i];
                renderItem = go.GetComponent<CampaignRenderItem>();
            }
            go.name = "cmp" + itm.id;
            go.transform.localPosition = new Vector3(unitPos.x * itm.GetPosition().x, unitPos.y * itm.GetPosition().y, 0);
            renderItem.SetData(itm);
            yield return new WaitForEndOfFrame();
            i++;
        }
        go = null;
        renderItem = null;
        // Trims the pool down to the challenges just placed, destroying the extra markers.
        if (durtyChildren.Count > i)
        {
            int len = i;
            while (i < durtyChildren.Count)
            {
                GameObject.Destroy(durtyChildren[i]);
                i++;
            }
            durtyChildren = durtyChildren.GetRange(0, len);
        }
    }

    void starState()
    {
        foreach (GameObject go in durtyChildren)
        {
            go.gameObject.SetActive(false);
        }
    }

    Vector2 getUnitPos()
    {
        return new Vector2(map.width / 80.0f, map.height / 40.0f);
    }

    protected override void Terminate()
    {
        if (map != null)
            Util.RemoveAllChild(map.transform);
        if (durtyChildren != null)
            durtyChildren.Clear();
        if (map != null && map.mainTexture != null)
        {
            Resources.UnloadAsset(map.mainTexture);
            map = null;
        }
        base.Terminate();
    }
}
