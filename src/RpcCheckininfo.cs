/// <summary>
/// On a success reply, replaces the profile's check-in data with a new object filled from the
/// reply's status.
/// </summary>
public class RpcCheckininfo : RpcCheckininfoBase
{
    public RpcCheckininfo()
    {
    }
    public override void resultHandler()
    {
        base.resultHandler();
        if (getInfoData.ret == 0)
        {
			Profile.Instance.userCheckin = new UserCheckinData ();
			Profile.Instance.userCheckin.SetData(getInfoData.status);

        }
    }
}
