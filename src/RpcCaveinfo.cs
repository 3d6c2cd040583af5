/// <summary>
/// Rebuilds the profile's cave list from the reply, then fills open and close times and localized
/// openWeeks text for caves of type 201 and 202.
/// </summary>
public class RpcCaveinfo : RpcCaveinfoBase
{
    public RpcCaveinfo()
    {
    }

    public override void resultHandler()
    {
        Profile.Instance.userCaveList = new System.Collections.Generic.List<UserCaveData>();
        Profile.Instance.userCaveList = Data.CreateList<UserCaveData>(getInfoData.info);

        foreach (UserCaveData item in Profile.Instance.userCaveList)
        {
            // Caves of any other type keep whatever values the decoded record holds.
            switch(item.type)
            {
                case 201:
                    item.openTime = getInfoData.open201;
                    item.closeTime = getInfoData.close201;
                    item.openWeeks = Localization.Get("caveLevel1");
                    break;
                case 202:
                    item.openTime = getInfoData.open202;
                    item.closeTime = getInfoData.close202;
                    item.openWeeks = Localization.Get("caveLevel2");
                    break;
            }
        }
        // The base handler runs last, after the list is filled; ret is not checked here.
        base.resultHandler();
    }
}
