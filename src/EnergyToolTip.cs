/*
 * Tooltip for the energy bar. Begin creates it under the given transform the first time, makes it
 * the active UITooltip and sets whether it shows. While shown, Update rewrites the text every
 * frame with the clock, the purchase count and the recovery times.
 */
using UnityEngine;

public class EnergyToolTip:UITooltip
{
	private UILabel Label;
	private bool tooltipshow;
		
	public static EnergyToolTip Begin (bool v, Transform pos, EnergyToolTip target)
	{
		EnergyToolTip ttip = target;
		if (ttip == null) {
			ttip = Util.CreateInstance<EnergyToolTip> ("UI/ToolTipEnergy");			
			Util.AddChild (pos, ttip.transform);
			ttip.gameObject.SetActive (true);
		}
		UITooltip.MInstance = ttip;
		ttip.refresh (v);				
		return ttip;
	}
		
	public void refresh (bool show)
	{			
		// Show(null) clears the text before the show flag changes. The label is looked up again on
		// each call and assigned as the tooltip's text target.
		UITooltip.Show (null);
		tooltipshow = show;
		Label = ObjectUtil.Find<UILabel> ("GameObject/Label", this.transform);		
		text = Label;			
	}	

	protected override void Update ()
	{
		base.Update ();		
		if (tooltipshow) {
			UserData ud = Profile.Instance.user;
			int curEnergy = ud.GetCurEnergy ();
			string timeTip = string.Format (Localization.Get ("energytips0"), TimeUtil.GetNow ().ToString ("HH:mm:ss"));
			string buyTip = string.Format (Localization.Get ("energytips1"), Profile.Instance.userExtend.energyPayTimes, ud.getVip ().strengthBuy, UserDataBase.RECOVERY_TIME / 60);
			string recoverTip = string.Empty;
			if (curEnergy < ud.energyMax) {
				// remain is the seconds until the next point: RECOVERY_TIME minus the time since
				// energyUgt, modulo RECOVERY_TIME. The time to full adds one RECOVERY_TIME per
				// further missing point. E.g. RECOVERY_TIME 300, 100 s elapsed and 3 points
				// missing give remain 200 and full 200 + 2*300 = 800.
				int remain = UserDataBase.RECOVERY_TIME - (TimeUtil.GetNowInt () - ud.energyUgt) % UserDataBase.RECOVERY_TIME;
				recoverTip = "\n" + string.Format (Localization.Get ("energytips2"), TimeUtil.FormatTime (remain, 1), TimeUtil.FormatTime (remain + (ud.energyMax - curEnergy - 1) * UserDataBase.RECOVERY_TIME, 1));
			}
			UITooltip.Show (timeTip + "\n" + buyTip + recoverTip);
		}
	}
}
