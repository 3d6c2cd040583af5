/*
 * Refreshes the draw-card award pool. On success it deducts the fixed refresh price from cash and
 * reloads the pool from the reply. On failure it runs the base failure handling, then closes the
 * draw-card window if it is open.
 */
using ProtoBuf;

    public class RpcActivitypaydrawawardrefresh : RpcActivitypaydrawawardrefreshBase
    {
        public RpcActivitypaydrawawardrefresh(int aId):base(aId)
        {

        }
		public override void resultHandler()
		{
            Profile.Instance.user.AddCash(-DrawActivityDataBase.REFRESH_PRICE);
            Profile.Instance.InitDrawCardAward(getInfoData.drawActivityAward);
            base.resultHandler();
        }

		public override void failHandler(string error)
		{
            base.failHandler(error);
            if (ActivityDrawCardUI.Instance != null)
            {
                UIManager.Close(ActivityDrawCardUI.Instance);
            }
        }
    }
