/*
 * Replaces Profile's recharge activity list with the server's list, then runs the base handler.
 */
using ProtoBuf;


	public class RpcActivitygetmultiinfo : RpcActivitygetmultiinfoBase
	{
		public RpcActivitygetmultiinfo()
		{
			
		}

		public override void resultHandler()
		{
			Profile.Instance.rechargeActivity = Data.CreateList<RechargeActivityData>(getInfoData.rechargeActivity);
			base.resultHandler();
		}
	}
