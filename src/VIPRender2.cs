/*
 * Shows one VIP level's description: Initialite caches the desc label and OnDataChange fills it
 * from a VipInfoData, ignoring other data.
 */
using UnityEngine;
public class VIPRender2 : UITemplate {

	public UILabel desc;

	VipInfoData profile;

	protected override void Initialite ()
	{
		base.Initialite ();
		var transform =this.transform;
		desc = ObjectUtil.Find<UILabel>("desc",transform).GetComponent<UILabel>();
	}

	protected override void OnDataChange (object data)
	{
		base.OnDataChange (data);
		profile = data as VipInfoData;
		if(profile==null){
			return;
		}
		desc.text = profile.GetVipDesc ();
	}
}
