/// <summary>
/// Replays a stored battle. If the reply carries a report, a fight report battle starts from it;
/// otherwise a tip says the report is missing.
/// </summary>
public class RpcUsergetreport : RpcUsergetreportBase
{
	public RpcUsergetreport(string reportId) : base(reportId)
	{
	}

	public override void resultHandler()
	{
		if (this.getInfoData.report != null)
		{
			MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationData.TYPE_FIHGTREPORT, Data.CreateObject<BattleReportData>(this.getInfoData.report), 0f));
		}
		else
		{
			UIManager.Open<PopTipUI>().SetPopUI(Localization.Get("funcreportnull"));
		}
		base.resultHandler();
	}
}
