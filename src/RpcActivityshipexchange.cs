using ProtoBuf;

    /// <summary>
    /// The exchange reply carries only the status fields, so the base handling is all there is.
    /// </summary>
    public class RpcActivityshipexchange : RpcActivityshipexchangeBase
    {
        public RpcActivityshipexchange(int aId, string reward) : base(aId, reward)
        {
        }
		public override void resultHandler()
		{
            base.resultHandler();
        }
    }
