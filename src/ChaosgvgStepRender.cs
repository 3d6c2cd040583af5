/*
 * A step bar cell shows one step of the five-step timeline. Its data is the step number as a
 * string, which picks the label and decides whether the point and arrow are lit.
 */
using UnityEngine;

public class ChaosgvgStepRender : UITemplate
{
    public UISprite arrow;
    public UISprite arrowspt;
    public UILabel stepnameTxt;
    public UISprite steppoint;

    public ChaosgvgStepRender()
    {

    }

    protected override void Initialite()
    {
        base.Initialite();

        Transform tran = this.transform;
        arrow = ObjectUtil.Find<UISprite>("arrow", tran).GetComponent<UISprite>();
        arrowspt = ObjectUtil.Find<UISprite>("arrowspt", tran).GetComponent<UISprite>();
        stepnameTxt = ObjectUtil.Find<UILabel>("stepnameTxt", tran).GetComponent<UILabel>();
        steppoint = ObjectUtil.Find<UISprite>("steppoint", tran).GetComponent<UISprite>();
    }

    protected override void OnDataChange(object data)
    {
        base.OnDataChange(data);

        // int.Parse throws on anything that is not a numeric string; ChaosgvgPopup.refresh passes
        // "1" to "5".
        int step = int.Parse(data as string);

        stepnameTxt.text = Localization.Get("chaosgvgstep" + step);

        // Steps up to the current one show their point and arrow; for example, current step 3
        // lights steps 1, 2 and 3.
        if (step <= Profile.Instance.userUnion.getStep())
        {
            steppoint.gameObject.SetActive(true);
            arrow.gameObject.SetActive(true);
        }
        else
        {
            steppoint.gameObject.SetActive(false);
            arrow.gameObject.SetActive(false);
        }
         
        // The last step has nothing after it, so both arrows are hidden whatever the check above
        // decided.
        if (step == 5)
        {
            this.arrowspt.gameObject.SetActive(false);
            this.arrow.gameObject.SetActive(false);
        }
        
    }

}
