/*
 * Hut info request whose result handling only defers to the base handler.
 */
using ProtoBuf;

    public class RpcActivitygethutinfo : RpcActivitygethutinfoBase
    {
        public RpcActivitygethutinfo(int aId) : base(aId)
        {

        }
		public override void resultHandler()
		{
            base.resultHandler();
        }
    }
