/*
 * Hut-prop purchase request whose result handling adds nothing to the base handler.
 */
using ProtoBuf;

    public class RpcActivitybuyhutprop : RpcActivitybuyhutpropBase
    {
        public RpcActivitybuyhutprop(int type):base(type)
        {

        }
		public override void resultHandler()
		{
            base.resultHandler();
		}
    }
