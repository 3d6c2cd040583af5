/// <summary>
/// After joining union battle, shows a tip, sets gvgJoin to 1 and redraws an open battle popup.
/// </summary>
public class RpcUniongvgjoin : RpcUniongvgjoinBase
{
	public RpcUniongvgjoin()
	{
	}

	public override void resultHandler()
	{
		UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("chaosjoncon"));
		Profile.Instance.userUnion.unions.gvgJoin = 1;
		if (ChaosgvgPopup.instance)
		{
			ChaosgvgPopup.instance.refresh();
		}
		base.resultHandler();
	}
}
