/// <summary>
/// Starts an arena fight against info; a failure clears the rpc time and reruns ArenaPanel's Begin
/// coroutine.
/// </summary>
public class RpcColosseumbeginfight : RpcColosseumbeginfightBase
{
    ColosseumListData info;
    public RpcColosseumbeginfight(ColosseumListData infot)
        : base(infot.uid)
    {
       info = infot;	
    }
    public override void resultHandler()
    {
		// ret is not checked: every reply counts a challenge and starts the battle.
		Profile.Instance.userColosseum.challengeTimes ++;
		Profile.Instance.userColosseum.challengeLastTime = TimeUtil.GetNowInt ();
		// Saved before Remove so the replacement entry from the reply keeps the old entry's type.
		int colosseumType = info.type;
		Profile.Instance.colosseumList.Remove(info);
		ColosseumListData colosseumListData = Data.CreateObject<ColosseumListData>(getInfoData.colosseumList);
		colosseumListData.type = colosseumType;
		Profile.Instance.colosseumList.Add(colosseumListData);
		MainGame.instance.StartCoroutine(BattleMain.Begin(UserFormationDataBase.TYPE_COLOSSEUM_ATTACK, colosseumListData));
		base.resultHandler();
    }

	public override void failHandler (string error)
	{
		Profile.Instance.userColosseum.colosseumRpcTime = 0;
		CoroutineUtil.Instance.StartCoroutine(ArenaPanel.instance.Begin());
		base.failHandler (error);
	}
}
