/*
 * Ship info request whose result handling only defers to the base handler.
 */
using ProtoBuf;

    public class RpcActivitygetshipinfo : RpcActivitygetshipinfoBase
    {
        public RpcActivitygetshipinfo(int aId) : base(aId)
        {
        }
		public override void resultHandler()
		{
            base.resultHandler();
        }
    }
