using System.Collections.Generic;

/// <summary>
/// Exchanges a cd key: an accepted code's items are added to the profile and listed in
/// ExchangeAwardUI; a refused one's text is shown by the base class.
/// </summary>
public class RpcCdkeyexchangecdkey : RpcCdkeyexchangecdkeyBase
{
	public RpcCdkeyexchangecdkey(string cdKey)
		: base(cdKey)
	{
	}
    public override void resultHandler()
    {
        List<ItemData> awards = Data.CreateList<ItemData>(getInfoData.item);
        new Award(awards).getAward();
        UIManager.Open<ExchangeAwardUI>().SetPopUI(awards);
        base.resultHandler();
    }
}
