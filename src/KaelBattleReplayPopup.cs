/// <summary>
/// Modal replay popup that adds nothing to its base except clearing the static Instance on
/// Terminate; InitData ignores its argument.
/// </summary>
public class KaelBattleReplayPopup : BaseKaelBattleReplayPopup, IInitData<UnityEngine.Object>, IModal
{
    public static KaelBattleReplayPopup Instance;
    protected override void Initialite()
    {
        base.Initialite();
    }
    public void InitData(UnityEngine.Object datas)
    {
    }

    protected override void Terminate()
    {
        Instance = null;
        base.Terminate();
    }
}
