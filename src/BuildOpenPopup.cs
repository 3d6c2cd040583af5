/*
 * Modal popup announcing a newly opened building function. refresh fills the title and description
 * from localization and static data. It also clones the given building into buildIcon and adds
 * ParticleShow depth handling to the clone and to uI_zhandoushengli_zhu. The OK button opens the
 * building through the MainCity passed to refresh, so refresh must run before OK is pressed.
 * Terminate destroys the clone and drops the MainCity reference.
 */
using UnityEngine;
using Spine.Unity;

public class BuildOpenPopup : BaseBuildOpenPopup, IModal
{

    private GameObject build;

    private MainCity Mc;

    /// <summary>
    /// Holds FUNCTYPE_CAVE until refresh replaces it with the shown building type.
    /// </summary>
    private int openid = Global.FUNCTYPE_CAVE;

    protected override void Initialite()
    {
        base.Initialite();
        okBN.text = Localization.Get("okBN");

    }

    public void refresh(int buildTypeId, GameObject go, MainCity m)
    {

        titleTxt.text = Localization.Get("systemId" + buildTypeId) + Localization.Get("buildopentitle");
        openid = buildTypeId;
        Mc = m;
        SystemOpenInfoData tmpInfo = StaticData.Instance.systemOpenDictionary[buildTypeId];
        descTxt.text = tmpInfo.desc;
        build = Instantiate(go) as GameObject;
        build.transform.parent = buildIcon;
        build.transform.localPosition = Vector3.zero;
        // The clone is scaled to 100 times the source, e.g. a source scale of 0.01 becomes 1, to
        // fit the UI layer.
        build.transform.localScale = go.transform.localScale * 100;
        build.transform.localRotation = Quaternion.identity;
        NGUITools.SetLayer(build, LayerMask.NameToLayer("UI"));
        // Only direct children are hidden; the clone's root stays visible.
        foreach (Transform trans in build.transform)
        {
            trans.gameObject.SetActive(false);
        }

        ParticleShow bld = build.AddComponent<ParticleShow>();
        bld.target = bg;
        bld.depth = 2;
        // Spine clones are flagged so ParticleShow treats them as skeletons.
        if(build.GetComponent<SkeletonAnimation>() != null)
            bld.isSpine = true;
        build.SetActive(true);

        ParticleShow nxxx = uI_zhandoushengli_zhu.gameObject.AddComponent<ParticleShow>();
        nxxx.target = bg;
        nxxx.depth = -1;
    }




    protected override void ButtonClickHandler(GameObject go)
    {



        // The building is opened with the stored id before the popup closes, and the parameterless
        // OPenBuild runs afterwards.
        if (go == okBN.gameObject)
        {
            Mc.OPenBuild(openid);
            UIManager.Close(this);
            Mc.OPenBuild();
        }
    }

    protected override void Terminate()
    {
        base.Terminate();
        // The clone belongs to this popup, so it is destroyed here rather than left under
        // buildIcon.
        if (build != null)
        {
            Destroy(build);
            build = null;
        }
        Mc = null;
    }


}
