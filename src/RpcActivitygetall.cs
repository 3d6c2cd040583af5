/*
 * Replaces Profile's activity config list with the server's list, then runs the base handler.
 */
using ProtoBuf;


	public class RpcActivitygetall : RpcActivitygetallBase
	{
		public RpcActivitygetall()
		{
			
		}

		public override void resultHandler()
		{
			Profile.Instance.userActivity = Data.CreateList<ActivityCfgData>(getInfoData.activity);
			base.resultHandler();
		}
	}
