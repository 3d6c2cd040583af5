/*
 * Loads the draw-card status and award pool from the reply into Profile, then runs the base
 * handler.
 */
using ProtoBuf;


	public class RpcActivitygetdrawinfo : RpcActivitygetdrawinfoBase
	{
		public RpcActivitygetdrawinfo (int aId):base(aId)
		{

		}

		public override void resultHandler()
		{
			Profile.Instance.drawCardStatus = Data.CreateObject<DrawActivityData>(getInfoData.drawActivity);
			Profile.Instance.InitDrawCardAward(getInfoData.drawActivityAward);
			base.resultHandler();
		}
	}
