using ProtoBuf;


	public class RpcActivitygetmultiinfo : RpcActivitygetmultiinfoBase
	{
		public RpcActivitygetmultiinfo()
		{
			
		}

		public override void resultHandler()
		{
			base.resultHandler();
		}
	}
