/*
 * Opening this panel loads the summoner rift status when no local record exists and marks the rift
 * as opened if needed. Its click handler closes the panel and opens either the Kael scene or level
 * choice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class KaelPanel : BaseKaelPanel, IPushPanel
{
    bool hasData = false;

    protected override void Initialite()
    {
        base.Initialite();

        if (Profile.Instance.userSummoner.id <= 0)
        {
            StartCoroutine(getInfo());
        }
        else
        {
            hasData = true;
        }

        if(Profile.Instance.userExtend.sRiftOpened == 0)
        {
            StartCoroutine(setOpened());
        }
    }

    IEnumerator setOpened()
    {
        yield return StartCoroutine(new RpcSummonerriftopened().execute());
    }

    IEnumerator getInfo()
    {
        yield return StartCoroutine(new RpcSummonerriftgetstatus().execute());
        // The value is re-read after the call returns. A click before then still sees false and
        // opens level choice.
        hasData = Profile.Instance.userSummoner.id > 0;
    }

    protected override void ButtonClickHandler(GameObject go)
    {
        base.ButtonClickHandler(go);
        UIManager.Close(this);

        if (hasData)
        {
            SummonerriftAwardInfoData info = Profile.Instance.userSummoner.GetStaticData();
            UIManager.OpenWith<KaelSceneUI, SummonerriftAwardInfoData>(info);
        }
        else
        {
            UIManager.Open<KaelLevelChoosePop>();
        }
       
    }
}
